/*
 * A tray-capable audiobook player: a keyword search fills lstResult, choosing a result fills
 * lstPlayList with chapters, and choosing a chapter resolves a real media address through Url2Html
 * and hands it to the hidden Windows Media Player control. Selection changes chain together:
 * rebinding a list can select its first entry and raise the next handler. A one-second timer polls
 * the player state, refreshes labels and bars, enables or disables buttons through
 * SetControlsState and auto-advances to the next chapter. A second form for downloads is kept
 * docked to the right edge.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PlayInternetAudiobook
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// One instance created with the main form; each show-download click reuses it, and
        /// MainForm_Move keeps it against this form's right edge.
        /// </summary>
        DownForm downForm = new DownForm();

        #region 窗体事件

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            wmp.Visible = false;
            tbVolume.Value = 100;
            wmp.settings.volume = tbVolume.Value;
            // The timer's one-second interval comes from the designer; from here on it drives all
            // display updates and the volume.
            timerCheckPlayState.Start();
            notifyIcon.Text = "当前播放：无";

            foreach (string name in SoftConfig.tswName)
            {
                cboSearch.Items.Add(name);
            }
            // Setting the index raises cboSearch_SelectedIndexChanged, so the lists start bound to
            // the one blank placeholder entry.
            cboSearch.SelectedIndex = SoftConfig.index;

            lstResult.DisplayMember = "key";
            lstResult.ValueMember = "value";
            lstPlayList.DisplayMember = "key";
            lstPlayList.ValueMember = "value";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string keyword = txtSearch.Text;
            // The selection is stored before validation, so it is saved even when the search is
            // refused.
            SoftConfig.index = cboSearch.SelectedIndex;

            if (keyword == "")
            {
                MessageBox.Show("关键字不能为空！");
                return;
            }
            if (SoftConfig.index < 0)
            {
                MessageBox.Show("请选择一个搜索地址！");
                return;
            }
            Dictionary<string, string> dic = Url2Html.GetSearchResult(keyword);
            // A result with exactly one entry leaves lstResult as it was instead of rebinding it.
            if (dic.Count == 1)
            {
                return;
            }
            else
            {
                BindingSource bs = new BindingSource(dic, null);
                lstResult.DataSource = bs;
            }
        }

        private void lstResult_SelectedIndexChanged(object sender, EventArgs e)
        {   
            // The selected result's value is used as the address from which the chapter list is
            // built.
            Dictionary<string, string> dic = Url2Html.GetPlayList(lstResult.SelectedValue.ToString());//获取播放列表
            BindingSource bs = new BindingSource(dic, null);
            // Binding a new source can select its first chapter, which runs
            // lstPlayList_SelectedIndexChanged and may begin playback at once.
            lstPlayList.DataSource = bs;

        }

        private void lstPlayList_SelectedIndexChanged(object sender, EventArgs e)
        {
            string url_list = lstPlayList.SelectedValue.ToString();    
            // Returning here keeps the blank placeholder from cboSearch_SelectedIndexChanged from
            // reaching the player.
            if (url_list.Trim() == "")
            {
                return;
            }
            string playUrl = Url2Html.GetPlayInfo(url_list);//从播放日地址中获取真实的播放地址
            if (playUrl == "")
            {
                return;
            }
            wmp.URL = playUrl;
            // btnPlay_Click plays or pauses depending on the button text last set by
            // SetControlsState.
            btnPlay_Click(sender, e);

        }

        private void timerCheckPlayState_Tick(object sender, EventArgs e)
        {
            try
            {
                // Indexes match the numeric WMPPlayState values 0 to 12.
                string[] state = new string[13];
                state[0] = "未定义";
                state[1] = "停止";
                state[2] = "暂停";
                state[3] = "播放";
                state[4] = "快进";
                state[5] = "快退";
                state[6] = "正在缓冲";
                state[7] = "等待";
                state[8] = "媒体损坏";
                state[9] = "正在连接";
                state[10] = "准备就绪";
                state[11] = "重新链接";
                state[12] = "丢失";

                WMPLib.WMPPlayState playState = wmp.playState;
                // Called before the undefined check, so an undefined state still disables the
                // controls.
                SetControlsState((int)playState);
                if (playState == WMPLib.WMPPlayState.wmppsUndefined) return;

                double currentPos = wmp.Ctlcontrols.currentPosition;
                double duration = wmp.currentMedia.duration;
                lblPlayNow.Text = Url2Html.title;
                notifyIcon.Text = Url2Html.title;
                lblState.Text = "状态：" + state[(int)playState];
                lblPositionNow.Text = wmp.Ctlcontrols.currentPositionString;
                lblPositionAll.Text = wmp.currentMedia.durationString;
                // Maximum is set before Value so the truncated whole-second position stays within
                // range; tbProgress_Scroll uses the same seconds scale.
                tbProgress.Maximum = (int)duration;
                // Percent played, for example 30 s of a 120 s track gives 25.
                pbPlay.Value = (int)((currentPos / duration) * 100);
                pbDown.Value = wmp.network.downloadProgress;
                // tbVolume has no scroll handler, so volume changes take effect on the next tick.
                wmp.settings.volume = tbVolume.Value;
                tbProgress.Value = (int)currentPos;

                //自动播放下个
                if (currentPos >= (duration - 1) && playState == WMPLib.WMPPlayState.wmppsPlaying)
                {
                    lstPlayList.SelectedIndex = lstPlayList.SelectedIndex + 1;
                }

            }
            catch (Exception Exc)
            {
                // Any exception, such as a bar value out of range, ends this tick's updates; the
                // next tick tries again.
                Console.WriteLine(Exc.Message);
            }
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                // Hides the window to the tray; notifyIcon_MouseDoubleClick restores it.
                this.Hide();
                notifyIcon.ShowBalloonTip(0, "提示", "双击这里显示程序界面！", ToolTipIcon.Info); 
            }
        }

        #endregion

        #region --------- 按钮、菜单、列表框选择事件 --------

        private void cboSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // One blank entry serves as the placeholder; the same BindingSource is shared by both
            // lists.
            dic.Add(" "," ");
            BindingSource bs = new BindingSource(dic, null);
            lstResult.DataSource = bs;//清空搜索结果
            lstPlayList.DataSource = bs;//清空播放列表

        }

        private void tbProgress_Scroll(object sender, EventArgs e)
        {
            wmp.Ctlcontrols.currentPosition = tbProgress.Value;

        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (btnPlay.Text == "播放")
                wmp.Ctlcontrols.play();
            else
                wmp.Ctlcontrols.pause();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            wmp.Ctlcontrols.stop();
        }

        private void btnPre_Click(object sender, EventArgs e)
        {
            // Going back is allowed only from index 2 onward, matching the btnPre enabling in
            // SetControlsState.
            if (lstPlayList.SelectedIndex > 1)
                lstPlayList.SelectedIndex = lstPlayList.SelectedIndex - 1;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (lstPlayList.SelectedIndex < (lstPlayList.Items.Count - 1))
                lstPlayList.SelectedIndex = lstPlayList.SelectedIndex + 1;
        }

        #endregion

        #region 播放状态设置为播放时的按钮的可用状态
        private void SetControlsState(int state)
        {
            // Only stopped, paused and playing enable the controls; buffering, connecting and
            // every other state fall to the default and disable them all.
            switch (state)
            {
                case (int)WMPLib.WMPPlayState.wmppsStopped:  //处于停止状态状态时
                    btnPlay.Enabled = true;
                    btnPlay.Text = "播放";
                    btnStop.Enabled = false;
                    btnPre.Enabled = lstPlayList.SelectedIndex > 1;
                    btnNext.Enabled = lstPlayList.SelectedIndex < (lstPlayList.Items.Count - 1);
                    tbVolume.Enabled = true;
                    tbProgress.Enabled = true;
                    break;
                case (int)WMPLib.WMPPlayState.wmppsPaused:  //处于暂停状态状态时
                    btnPlay.Enabled = true;
                    btnPlay.Text = "播放";
                    btnStop.Enabled = true;
                    btnPre.Enabled = lstPlayList.SelectedIndex > 1;
                    btnNext.Enabled = lstPlayList.SelectedIndex < (lstPlayList.Items.Count - 1);
                    tbVolume.Enabled = true;
                    tbProgress.Enabled = true;
                    break;
                case (int)WMPLib.WMPPlayState.wmppsPlaying:
                    btnPlay.Enabled = true;
                    btnPlay.Text = "暂停";
                    btnStop.Enabled = true;
                    btnPre.Enabled = lstPlayList.SelectedIndex > 1;
                    btnNext.Enabled = lstPlayList.SelectedIndex < (lstPlayList.Items.Count - 1);
                    tbVolume.Enabled = true;
                    tbProgress.Enabled = true;
                    break;
                default:
                    btnPlay.Enabled = false;
                    btnStop.Enabled = false;
                    btnNext.Enabled = false;
                    btnPre.Enabled = false;
                    tbVolume.Enabled = false;
                    tbProgress.Enabled = false;
                    break;
            }
        }
        #endregion

 
        private void btnShowDown_Click(object sender, EventArgs e)
        {
            downForm.Show();
            int left = this.Location.X - downForm.Width;
            // For example, with this form at X=300 and downForm 400 wide, left is -100, so the
            // form moves to X=100.
            Point p = new Point(((left <= 0) ? 100 : left), this.Location.Y);
            this.Location = p;
            // Called explicitly because assigning an unchanged location does not raise Move.
            MainForm_Move(sender, e);

            Dictionary<string, string> dicDown = Url2Html.GetDownList(lstResult.SelectedValue.ToString());
            downForm.FillFileList(dicDown);
        }

        private void MainForm_Move(object sender, EventArgs e)
        {
            // Places downForm flush against this form's right edge at the same top; activating
            // this form last leaves it focused.
            Point p = new Point(this.Location.X + this.Size.Width, this.Location.Y);
            downForm.Location = p;
            downForm.Activate();
            this.Activate();
        }



        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result=MessageBox.Show("确认要退出本程序吗？", "提示", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                // Ends the message loop, which closes downForm as well; answering No cancels the
                // close.
                Application.ExitThread();
            }
            else
            {
                e.Cancel = true;
            }
        }

    }
}
