namespace PlayInternetAudiobook
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lstPlayList = new System.Windows.Forms.ListBox();
            this.lblPlayNow = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.timerCheckPlayState = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cboSearch = new System.Windows.Forms.ComboBox();
            this.tbProgress = new System.Windows.Forms.TrackBar();
            this.pbPlay = new System.Windows.Forms.ProgressBar();
            this.pbDown = new System.Windows.Forms.ProgressBar();
            this.tbVolume = new System.Windows.Forms.TrackBar();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnPre = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblPositionNow = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.lblPositionAll = new System.Windows.Forms.Label();
            this.grpControl = new System.Windows.Forms.GroupBox();
            this.grpVolume = new System.Windows.Forms.GroupBox();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.lblState = new System.Windows.Forms.Label();
            this.grpProgress = new System.Windows.Forms.GroupBox();
            this.lstResult = new System.Windows.Forms.ListBox();
            this.wmp = new AxWMPLib.AxWindowsMediaPlayer();
            this.btnShowDown = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tbProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVolume)).BeginInit();
            this.grpControl.SuspendLayout();
            this.grpVolume.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.grpProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wmp)).BeginInit();
            this.SuspendLayout();
            // 
            // lstPlayList
            // 
            this.lstPlayList.ItemHeight = 12;
            this.lstPlayList.Location = new System.Drawing.Point(12, 61);
            this.lstPlayList.Name = "lstPlayList";
            this.lstPlayList.Size = new System.Drawing.Size(67, 268);
            this.lstPlayList.TabIndex = 0;
            this.lstPlayList.TabStop = false;
            this.lstPlayList.SelectedIndexChanged += new System.EventHandler(this.lstPlayList_SelectedIndexChanged);
            // 
            // lblPlayNow
            // 
            this.lblPlayNow.AutoEllipsis = true;
            this.lblPlayNow.Location = new System.Drawing.Point(13, 17);
            this.lblPlayNow.Name = "lblPlayNow";
            this.lblPlayNow.Size = new System.Drawing.Size(280, 15);
            this.lblPlayNow.TabIndex = 9;
            this.lblPlayNow.Text = "当前播放：无";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "关 键 字：";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(87, 12);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(150, 21);
            this.txtSearch.TabIndex = 11;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(370, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 12;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "搜索结果：";
            // 
            // timerCheckPlayState
            // 
            this.timerCheckPlayState.Interval = 1000;
            this.timerCheckPlayState.Tick += new System.EventHandler(this.timerCheckPlayState_Tick);
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // cboSearch
            // 
            this.cboSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSearch.FormattingEnabled = true;
            this.cboSearch.Location = new System.Drawing.Point(243, 12);
            this.cboSearch.Name = "cboSearch";
            this.cboSearch.Size = new System.Drawing.Size(121, 20);
            this.cboSearch.TabIndex = 15;
            this.cboSearch.TabStop = false;
            this.cboSearch.SelectedIndexChanged += new System.EventHandler(this.cboSearch_SelectedIndexChanged);
            // 
            // tbProgress
            // 
            this.tbProgress.AutoSize = false;
            this.tbProgress.Location = new System.Drawing.Point(2, 49);
            this.tbProgress.Maximum = 100;
            this.tbProgress.Name = "tbProgress";
            this.tbProgress.Size = new System.Drawing.Size(353, 25);
            this.tbProgress.TabIndex = 16;
            this.tbProgress.TabStop = false;
            this.tbProgress.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbProgress.Scroll += new System.EventHandler(this.tbProgress_Scroll);
            // 
            // pbPlay
            // 
            this.pbPlay.ForeColor = System.Drawing.Color.Blue;
            this.pbPlay.Location = new System.Drawing.Point(15, 36);
            this.pbPlay.Name = "pbPlay";
            this.pbPlay.Size = new System.Drawing.Size(330, 10);
            this.pbPlay.TabIndex = 17;
            // 
            // pbDown
            // 
            this.pbDown.ForeColor = System.Drawing.Color.Red;
            this.pbDown.Location = new System.Drawing.Point(15, 20);
            this.pbDown.Name = "pbDown";
            this.pbDown.Size = new System.Drawing.Size(330, 10);
            this.pbDown.TabIndex = 18;
            // 
            // tbVolume
            // 
            this.tbVolume.AutoSize = false;
            this.tbVolume.Location = new System.Drawing.Point(11, 12);
            this.tbVolume.Maximum = 100;
            this.tbVolume.Name = "tbVolume";
            this.tbVolume.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbVolume.Size = new System.Drawing.Size(25, 100);
            this.tbVolume.TabIndex = 19;
            this.tbVolume.TabStop = false;
            this.tbVolume.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(15, 19);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(65, 23);
            this.btnPlay.TabIndex = 20;
            this.btnPlay.TabStop = false;
            this.btnPlay.Text = "播放";
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(86, 19);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(65, 23);
            this.btnStop.TabIndex = 21;
            this.btnStop.TabStop = false;
            this.btnStop.Text = "停止";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPre
            // 
            this.btnPre.Location = new System.Drawing.Point(157, 19);
            this.btnPre.Name = "btnPre";
            this.btnPre.Size = new System.Drawing.Size(65, 23);
            this.btnPre.TabIndex = 22;
            this.btnPre.TabStop = false;
            this.btnPre.Text = "上个";
            this.btnPre.UseVisualStyleBackColor = true;
            this.btnPre.Click += new System.EventHandler(this.btnPre_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(228, 19);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(65, 23);
            this.btnNext.TabIndex = 23;
            this.btnNext.TabStop = false;
            this.btnNext.Text = "下个";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblPositionNow
            // 
            this.lblPositionNow.AutoSize = true;
            this.lblPositionNow.Location = new System.Drawing.Point(200, 33);
            this.lblPositionNow.Name = "lblPositionNow";
            this.lblPositionNow.Size = new System.Drawing.Size(35, 12);
            this.lblPositionNow.TabIndex = 27;
            this.lblPositionNow.Text = "00:00";
            // 
            // lblLine
            // 
            this.lblLine.AutoSize = true;
            this.lblLine.Location = new System.Drawing.Point(241, 33);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(11, 12);
            this.lblLine.TabIndex = 28;
            this.lblLine.Text = "/";
            // 
            // lblPositionAll
            // 
            this.lblPositionAll.AutoSize = true;
            this.lblPositionAll.Location = new System.Drawing.Point(258, 33);
            this.lblPositionAll.Name = "lblPositionAll";
            this.lblPositionAll.Size = new System.Drawing.Size(35, 12);
            this.lblPositionAll.TabIndex = 29;
            this.lblPositionAll.Text = "99:99";
            // 
            // grpControl
            // 
            this.grpControl.Controls.Add(this.btnPlay);
            this.grpControl.Controls.Add(this.btnStop);
            this.grpControl.Controls.Add(this.btnPre);
            this.grpControl.Controls.Add(this.btnNext);
            this.grpControl.Location = new System.Drawing.Point(87, 182);
            this.grpControl.Name = "grpControl";
            this.grpControl.Size = new System.Drawing.Size(307, 55);
            this.grpControl.TabIndex = 30;
            this.grpControl.TabStop = false;
            this.grpControl.Text = "播放控制";
            // 
            // grpVolume
            // 
            this.grpVolume.Controls.Add(this.tbVolume);
            this.grpVolume.Location = new System.Drawing.Point(400, 121);
            this.grpVolume.Name = "grpVolume";
            this.grpVolume.Size = new System.Drawing.Size(45, 116);
            this.grpVolume.TabIndex = 31;
            this.grpVolume.TabStop = false;
            this.grpVolume.Text = "音量";
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.lblState);
            this.grpInfo.Controls.Add(this.lblPlayNow);
            this.grpInfo.Controls.Add(this.lblPositionNow);
            this.grpInfo.Controls.Add(this.lblLine);
            this.grpInfo.Controls.Add(this.lblPositionAll);
            this.grpInfo.Location = new System.Drawing.Point(87, 121);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(307, 55);
            this.grpInfo.TabIndex = 32;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "播放信息";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(13, 33);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(77, 12);
            this.lblState.TabIndex = 31;
            this.lblState.Text = "播放状态：无";
            // 
            // grpProgress
            // 
            this.grpProgress.Controls.Add(this.pbDown);
            this.grpProgress.Controls.Add(this.pbPlay);
            this.grpProgress.Controls.Add(this.tbProgress);
            this.grpProgress.Location = new System.Drawing.Point(87, 243);
            this.grpProgress.Name = "grpProgress";
            this.grpProgress.Size = new System.Drawing.Size(358, 80);
            this.grpProgress.TabIndex = 33;
            this.grpProgress.TabStop = false;
            this.grpProgress.Text = "进度控制";
            // 
            // lstResult
            // 
            this.lstResult.FormattingEnabled = true;
            this.lstResult.ItemHeight = 12;
            this.lstResult.Location = new System.Drawing.Point(87, 39);
            this.lstResult.Name = "lstResult";
            this.lstResult.Size = new System.Drawing.Size(318, 76);
            this.lstResult.TabIndex = 34;
            this.lstResult.TabStop = false;
            this.lstResult.SelectedIndexChanged += new System.EventHandler(this.lstResult_SelectedIndexChanged);
            // 
            // wmp
            // 
            this.wmp.Enabled = true;
            this.wmp.Location = new System.Drawing.Point(439, 321);
            this.wmp.Margin = new System.Windows.Forms.Padding(1);
            this.wmp.Name = "wmp";
            this.wmp.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("wmp.OcxState")));
            this.wmp.Size = new System.Drawing.Size(10, 10);
            this.wmp.TabIndex = 35;
            // 
            // btnShowDown
            // 
            this.btnShowDown.Location = new System.Drawing.Point(410, 39);
            this.btnShowDown.Name = "btnShowDown";
            this.btnShowDown.Size = new System.Drawing.Size(35, 76);
            this.btnShowDown.TabIndex = 36;
            this.btnShowDown.TabStop = false;
            this.btnShowDown.Text = "解析下载";
            this.btnShowDown.UseVisualStyleBackColor = true;
            this.btnShowDown.Click += new System.EventHandler(this.btnShowDown_Click);
            // 
            // MainForm
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(459, 341);
            this.Controls.Add(this.btnShowDown);
            this.Controls.Add(this.wmp);
            this.Controls.Add(this.lstResult);
            this.Controls.Add(this.grpProgress);
            this.Controls.Add(this.grpInfo);
            this.Controls.Add(this.grpVolume);
            this.Controls.Add(this.grpControl);
            this.Controls.Add(this.cboSearch);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lstPlayList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "解析我听评书网播放目录";
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.Move += new System.EventHandler(this.MainForm_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVolume)).EndInit();
            this.grpControl.ResumeLayout(false);
            this.grpVolume.ResumeLayout(false);
            this.grpInfo.ResumeLayout(false);
            this.grpInfo.PerformLayout();
            this.grpProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wmp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lstPlayList;
        private System.Windows.Forms.Label lblPlayNow;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Timer timerCheckPlayState;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ComboBox cboSearch;
        private System.Windows.Forms.TrackBar tbProgress;
        private System.Windows.Forms.ProgressBar pbPlay;
        private System.Windows.Forms.ProgressBar pbDown;
        private System.Windows.Forms.TrackBar tbVolume;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnPre;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblPositionNow;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label lblPositionAll;
        private System.Windows.Forms.GroupBox grpControl;
        private System.Windows.Forms.GroupBox grpVolume;
        private System.Windows.Forms.GroupBox grpInfo;
        private System.Windows.Forms.GroupBox grpProgress;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ListBox lstResult;
        private AxWMPLib.AxWindowsMediaPlayer wmp;
        private System.Windows.Forms.Button btnShowDown;
    }
}
