namespace TSControl
{
    partial class TSTrackBar
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TrackPictureBox = new System.Windows.Forms.PictureBox();
            this.BarPictureBox = new System.Windows.Forms.PictureBox();
            this.VerbarPictureBox = new System.Windows.Forms.PictureBox();
            this.CheckTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.TrackPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerbarPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // TrackPictureBox
            // 
            this.TrackPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.TrackPictureBox.Location = new System.Drawing.Point(0, 16);
            this.TrackPictureBox.Name = "TrackPictureBox";
            this.TrackPictureBox.Size = new System.Drawing.Size(651, 68);
            this.TrackPictureBox.TabIndex = 0;
            this.TrackPictureBox.TabStop = false;
            this.TrackPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrackPictureBox_MouseDown);
            this.TrackPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrackPictureBox_MouseUp);
            // 
            // BarPictureBox
            // 
            this.BarPictureBox.Location = new System.Drawing.Point(119, 90);
            this.BarPictureBox.Name = "BarPictureBox";
            this.BarPictureBox.Size = new System.Drawing.Size(100, 50);
            this.BarPictureBox.TabIndex = 2;
            this.BarPictureBox.TabStop = false;
            this.BarPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BarPictureBox_MouseDown);
            this.BarPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BarPictureBox_MouseUp);
            // 
            // VerbarPictureBox
            // 
            this.VerbarPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.VerbarPictureBox.Location = new System.Drawing.Point(337, 3);
            this.VerbarPictureBox.Name = "VerbarPictureBox";
            this.VerbarPictureBox.Size = new System.Drawing.Size(13, 130);
            this.VerbarPictureBox.TabIndex = 3;
            this.VerbarPictureBox.TabStop = false;
            this.VerbarPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VerbarPictureBox_MouseDown);
            this.VerbarPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VerbarPictureBox_MouseUp);
            // 
            // CheckTimer
            // 
            this.CheckTimer.Enabled = true;
            this.CheckTimer.Interval = 10;
            this.CheckTimer.Tick += new System.EventHandler(this.CheckTimer_Tick);
            // 
            // TSTrackBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.Controls.Add(this.VerbarPictureBox);
            this.Controls.Add(this.BarPictureBox);
            this.Controls.Add(this.TrackPictureBox);
            this.Name = "TSTrackBar";
            this.Size = new System.Drawing.Size(654, 136);
            this.Load += new System.EventHandler(this.TSTrackBar_Load);
            this.SizeChanged += new System.EventHandler(this.TSTrackBar_SizeChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TSTrackBar_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.TrackPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerbarPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox TrackPictureBox;
        private System.Windows.Forms.PictureBox BarPictureBox;
        private System.Windows.Forms.PictureBox VerbarPictureBox;
        private System.Windows.Forms.Timer CheckTimer;




    }
}
