/*
 * Lists an audiobook's episodes as title-to-download-page pairs and downloads one MP3 at a time.
 * The button turns the selected page into an MP3 address and starts a DownFile into
 * SoftConfig.downPath. A one-second timer then polls that download until IsDown goes false and
 * re-enables the button. Closing by the user only hides the form, so it can be shown again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PlayInternetAudiobook
{
    public partial class DownForm : Form
    {
        //当前下载，一次只下载一个文件
        DownFile downFile = null;

        public DownForm()
        {
            InitializeComponent();
            // Each bound item is a dictionary entry, so the list shows its title and SelectedValue
            // gives its download-page link.
            lstDownList.DisplayMember = "key";
            lstDownList.ValueMember = "value";
        }

        /// <summary>
        /// 填充下载列表
        /// </summary>
        /// <param name="dic">链接表（节目标题,下载网页链接）</param>
        public void FillFileList(Dictionary<string, string> dic)
        {
            BindingSource bs = new BindingSource(dic, null);
            lstDownList.DataSource = bs;
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            // A click while a download is still running does nothing.
            if (downFile != null && downFile.IsDown)
            {
                return;
            }
            string url_down = lstDownList.SelectedValue.ToString();
            if (url_down.Trim() == "")
            {
                return;
            }
            string mp3Url = Url2Html.GetDownInfo(url_down);//从下载网页中获取MP3地址
            if (mp3Url == "")
            {
                return;
            }
            downFile = new DownFile(mp3Url, SoftConfig.downPath);
            btnDown.Enabled = false;
            timerDown.Start();
        }

        private void timerDown_Tick(object sender, EventArgs e)
        {
            // Progress text is shown while running; once IsDown is false, Finish picks the
            // completed or failed message.
            pbDown.Value = downFile.DownProgress;
            lblDownInfo.Text = "已下载：" + downFile.DownBytes + "/" + downFile.TotalBytes + "字节";
            if (!downFile.IsDown)
            {
                timerDown.Stop();
                btnDown.Enabled = true;
                lblDownInfo.Text = (downFile.Finish ? "下载完成：" : "下载失败：") + downFile.DownBytes + "字节";
            }
        }

        private void DownForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //关闭时只隐藏，主窗体可以再次显示本窗体
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
