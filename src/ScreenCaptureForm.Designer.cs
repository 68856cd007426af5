namespace QRCodeTools
{
    partial class ScreenCaptureForm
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
            this.components = new System.ComponentModel.Container();
            this.ScreenCaptureImage = new System.Windows.Forms.PictureBox();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SelectPanel = new QRCodeTools.BorderRectangle(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ScreenCaptureImage)).BeginInit();
            this.SuspendLayout();
            // 
            // ScreenCaptureImage
            // 
            this.ScreenCaptureImage.BackColor = System.Drawing.Color.White;
            this.ScreenCaptureImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScreenCaptureImage.Location = new System.Drawing.Point(0, 0);
            this.ScreenCaptureImage.Name = "ScreenCaptureImage";
            this.ScreenCaptureImage.Size = new System.Drawing.Size(775, 458);
            this.ScreenCaptureImage.TabIndex = 0;
            this.ScreenCaptureImage.TabStop = false;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(695, 5);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 27);
            this.BtnCancel.TabIndex = 0;
            this.BtnCancel.Text = "取 消";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // SelectPanel
            // 
            this.SelectPanel.BackColor = System.Drawing.Color.Transparent;
            this.SelectPanel.BorderColor = System.Drawing.Color.DarkRed;
            this.SelectPanel.BorderSize = 2;
            this.SelectPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectPanel.Location = new System.Drawing.Point(0, 0);
            this.SelectPanel.Margin = new System.Windows.Forms.Padding(0);
            this.SelectPanel.Name = "SelectPanel";
            this.SelectPanel.Size = new System.Drawing.Size(775, 458);
            this.SelectPanel.TabIndex = 1;
            // 
            // ScreenCaptureForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(775, 458);
            this.ControlBox = false;
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.SelectPanel);
            this.Controls.Add(this.ScreenCaptureImage);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScreenCaptureForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ScreenCaptureForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScreenCaptureForm_FormClosing);
            this.Load += new System.EventHandler(this.ScreenCaptureForm_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ScreenCaptureForm_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.ScreenCaptureImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.PictureBox ScreenCaptureImage;
        public BorderRectangle SelectPanel;
        private System.Windows.Forms.Button BtnCancel;
    }
}
