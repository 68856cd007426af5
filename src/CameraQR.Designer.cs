namespace QRCodeTools
{
    partial class CameraQR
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.PicVideo = new System.Windows.Forms.PictureBox();
            this.cbScanning = new System.Windows.Forms.CheckBox();
            this.cbSelect = new System.Windows.Forms.ComboBox();
            this.lbSelect = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.PicVideo)).BeginInit();
            this.SuspendLayout();
            // 
            // PicVideo
            // 
            this.PicVideo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PicVideo.Location = new System.Drawing.Point(0, 62);
            this.PicVideo.Margin = new System.Windows.Forms.Padding(0);
            this.PicVideo.Name = "PicVideo";
            this.PicVideo.Size = new System.Drawing.Size(799, 527);
            this.PicVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicVideo.TabIndex = 0;
            this.PicVideo.TabStop = false;
            // 
            // cbScanning
            // 
            this.cbScanning.AutoSize = true;
            this.cbScanning.Location = new System.Drawing.Point(429, 14);
            this.cbScanning.Name = "cbScanning";
            this.cbScanning.Size = new System.Drawing.Size(108, 28);
            this.cbScanning.TabIndex = 2;
            this.cbScanning.Text = "连续扫码";
            this.cbScanning.UseVisualStyleBackColor = true;
            this.cbScanning.CheckedChanged += new System.EventHandler(this.cbScanning_CheckedChanged);
            // 
            // cbSelect
            // 
            this.cbSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSelect.FormattingEnabled = true;
            this.cbSelect.Location = new System.Drawing.Point(136, 12);
            this.cbSelect.Name = "cbSelect";
            this.cbSelect.Size = new System.Drawing.Size(251, 32);
            this.cbSelect.TabIndex = 3;
            // 
            // lbSelect
            // 
            this.lbSelect.AutoSize = true;
            this.lbSelect.Location = new System.Drawing.Point(12, 16);
            this.lbSelect.Name = "lbSelect";
            this.lbSelect.Size = new System.Drawing.Size(118, 24);
            this.lbSelect.TabIndex = 4;
            this.lbSelect.Text = "摄像头选择：";
            // 
            // CameraQR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(800, 591);
            this.Controls.Add(this.lbSelect);
            this.Controls.Add(this.cbSelect);
            this.Controls.Add(this.cbScanning);
            this.Controls.Add(this.PicVideo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "CameraQR";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CameraQR";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraQR_FormClosing);
            this.Load += new System.EventHandler(this.CameraQR_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PicVideo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox PicVideo;
        private System.Windows.Forms.CheckBox cbScanning;
        public System.Windows.Forms.ComboBox cbSelect;
        private System.Windows.Forms.Label lbSelect;
    }
}
