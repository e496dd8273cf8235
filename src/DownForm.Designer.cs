namespace PlayInternetAudiobook
{
    partial class DownForm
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
            this.lstDownList = new System.Windows.Forms.ListBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.pbDown = new System.Windows.Forms.ProgressBar();
            this.lblDownInfo = new System.Windows.Forms.Label();
            this.timerDown = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lstDownList
            // 
            this.lstDownList.ItemHeight = 12;
            this.lstDownList.Location = new System.Drawing.Point(12, 12);
            this.lstDownList.Name = "lstDownList";
            this.lstDownList.Size = new System.Drawing.Size(176, 244);
            this.lstDownList.TabIndex = 0;
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(12, 262);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(176, 23);
            this.btnDown.TabIndex = 1;
            this.btnDown.Text = "下载";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // pbDown
            // 
            this.pbDown.ForeColor = System.Drawing.Color.Red;
            this.pbDown.Location = new System.Drawing.Point(12, 291);
            this.pbDown.Name = "pbDown";
            this.pbDown.Size = new System.Drawing.Size(176, 10);
            this.pbDown.TabIndex = 2;
            // 
            // lblDownInfo
            // 
            this.lblDownInfo.AutoEllipsis = true;
            this.lblDownInfo.Location = new System.Drawing.Point(12, 307);
            this.lblDownInfo.Name = "lblDownInfo";
            this.lblDownInfo.Size = new System.Drawing.Size(176, 24);
            this.lblDownInfo.TabIndex = 3;
            this.lblDownInfo.Text = "下载状态：无";
            // 
            // timerDown
            // 
            this.timerDown.Interval = 1000;
            this.timerDown.Tick += new System.EventHandler(this.timerDown_Tick);
            // 
            // DownForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(200, 341);
            this.Controls.Add(this.lblDownInfo);
            this.Controls.Add(this.pbDown);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.lstDownList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "下载";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lstDownList;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.ProgressBar pbDown;
        private System.Windows.Forms.Label lblDownInfo;
        private System.Windows.Forms.Timer timerDown;
    }
}
