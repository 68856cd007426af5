namespace QRCodeTools
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer? components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Tab_QRCodeParse = new System.Windows.Forms.TabPage();
            this.LLBHome = new System.Windows.Forms.LinkLabel();
            this.CBAutoCopyTxt = new System.Windows.Forms.CheckBox();
            this.BtnCopyTxt = new System.Windows.Forms.Button();
            this.BtnCameraQR = new System.Windows.Forms.Button();
            this.BtnParseClipboardQRCode = new System.Windows.Forms.Button();
            this.TxtQRCodeParseResult = new System.Windows.Forms.TextBox();
            this.BtnParseScreenQRCode = new System.Windows.Forms.Button();
            this.Tab_Help = new System.Windows.Forms.TabPage();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.Tab_QRCodeParse.SuspendLayout();
            this.Tab_Help.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.Tab_QRCodeParse);
            this.tabControl1.Controls.Add(this.Tab_Help);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(967, 724);
            this.tabControl1.TabIndex = 0;
            // 
            // Tab_QRCodeParse
            // 
            this.Tab_QRCodeParse.Controls.Add(this.LLBHome);
            this.Tab_QRCodeParse.Controls.Add(this.CBAutoCopyTxt);
            this.Tab_QRCodeParse.Controls.Add(this.BtnCopyTxt);
            this.Tab_QRCodeParse.Controls.Add(this.BtnCameraQR);
            this.Tab_QRCodeParse.Controls.Add(this.BtnParseClipboardQRCode);
            this.Tab_QRCodeParse.Controls.Add(this.TxtQRCodeParseResult);
            this.Tab_QRCodeParse.Controls.Add(this.BtnParseScreenQRCode);
            this.Tab_QRCodeParse.Location = new System.Drawing.Point(4, 33);
            this.Tab_QRCodeParse.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Tab_QRCodeParse.Name = "Tab_QRCodeParse";
            this.Tab_QRCodeParse.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Tab_QRCodeParse.Size = new System.Drawing.Size(959, 687);
            this.Tab_QRCodeParse.TabIndex = 0;
            this.Tab_QRCodeParse.Text = "二维码解析/解码";
            this.Tab_QRCodeParse.UseVisualStyleBackColor = true;
            // 
            // LLBHome
            // 
            this.LLBHome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LLBHome.AutoSize = true;
            this.LLBHome.Location = new System.Drawing.Point(887, 20);
            this.LLBHome.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LLBHome.Name = "LLBHome";
            this.LLBHome.Size = new System.Drawing.Size(46, 24);
            this.LLBHome.TabIndex = 10;
            this.LLBHome.TabStop = true;
            this.LLBHome.Text = "关于";
            this.LLBHome.Click += new System.EventHandler(this.LLBHome_Click);
            // 
            // CBAutoCopyTxt
            // 
            this.CBAutoCopyTxt.AutoSize = true;
            this.CBAutoCopyTxt.Location = new System.Drawing.Point(138, 20);
            this.CBAutoCopyTxt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CBAutoCopyTxt.Name = "CBAutoCopyTxt";
            this.CBAutoCopyTxt.Size = new System.Drawing.Size(108, 28);
            this.CBAutoCopyTxt.TabIndex = 9;
            this.CBAutoCopyTxt.Text = "自动复制";
            this.CBAutoCopyTxt.UseVisualStyleBackColor = true;
            // 
            // BtnCopyTxt
            // 
            this.BtnCopyTxt.Location = new System.Drawing.Point(15, 8);
            this.BtnCopyTxt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnCopyTxt.Name = "BtnCopyTxt";
            this.BtnCopyTxt.Size = new System.Drawing.Size(115, 48);
            this.BtnCopyTxt.TabIndex = 8;
            this.BtnCopyTxt.Text = "复制文本";
            this.BtnCopyTxt.UseVisualStyleBackColor = true;
            this.BtnCopyTxt.Click += new System.EventHandler(this.BtnCopyTxt_Click);
            // 
            // BtnCameraQR
            // 
            this.BtnCameraQR.Location = new System.Drawing.Point(672, 8);
            this.BtnCameraQR.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.BtnCameraQR.Name = "BtnCameraQR";
            this.BtnCameraQR.Size = new System.Drawing.Size(196, 48);
            this.BtnCameraQR.TabIndex = 7;
            this.BtnCameraQR.Text = "解析摄像中二维码";
            this.BtnCameraQR.UseVisualStyleBackColor = true;
            this.BtnCameraQR.Click += new System.EventHandler(this.BtnCameraQR_Click);
            // 
            // BtnParseClipboardQRCode
            // 
            this.BtnParseClipboardQRCode.Location = new System.Drawing.Point(467, 8);
            this.BtnParseClipboardQRCode.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.BtnParseClipboardQRCode.Name = "BtnParseClipboardQRCode";
            this.BtnParseClipboardQRCode.Size = new System.Drawing.Size(196, 48);
            this.BtnParseClipboardQRCode.TabIndex = 6;
            this.BtnParseClipboardQRCode.Text = "解析剪贴板中二维码";
            this.BtnParseClipboardQRCode.UseVisualStyleBackColor = true;
            this.BtnParseClipboardQRCode.Click += new System.EventHandler(this.BtnParseClipboardQRCode_Click);
            // 
            // TxtQRCodeParseResult
            // 
            this.TxtQRCodeParseResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtQRCodeParseResult.Location = new System.Drawing.Point(15, 68);
            this.TxtQRCodeParseResult.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TxtQRCodeParseResult.Multiline = true;
            this.TxtQRCodeParseResult.Name = "TxtQRCodeParseResult";
            this.TxtQRCodeParseResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TxtQRCodeParseResult.Size = new System.Drawing.Size(919, 603);
            this.TxtQRCodeParseResult.TabIndex = 5;
            // 
            // BtnParseScreenQRCode
            // 
            this.BtnParseScreenQRCode.Location = new System.Drawing.Point(260, 8);
            this.BtnParseScreenQRCode.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.BtnParseScreenQRCode.Name = "BtnParseScreenQRCode";
            this.BtnParseScreenQRCode.Size = new System.Drawing.Size(196, 48);
            this.BtnParseScreenQRCode.TabIndex = 4;
            this.BtnParseScreenQRCode.Text = "解析屏幕上的二维码";
            this.BtnParseScreenQRCode.UseVisualStyleBackColor = true;
            this.BtnParseScreenQRCode.Click += new System.EventHandler(this.BtnParseScreenQRCode_Click);
            // 
            // Tab_Help
            // 
            this.Tab_Help.Controls.Add(this.textBox1);
            this.Tab_Help.Location = new System.Drawing.Point(4, 33);
            this.Tab_Help.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Tab_Help.Name = "Tab_Help";
            this.Tab_Help.Padding = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Tab_Help.Size = new System.Drawing.Size(959, 687);
            this.Tab_Help.TabIndex = 1;
            this.Tab_Help.Text = "说明";
            this.Tab_Help.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(5, 6);
            this.textBox1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(949, 675);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "本工具支持命令行参数,快速启动对应功能\r\nps:参数不区分大小写\r\n\r\n-ScreenParse   识别屏幕二维码\r\n(缩写:-sp)\r\n\r\n-ClipboardParse   识别剪贴板二维码\r\n(缩写:-cp)";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(967, 724);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电脑屏幕摄像头二维码扫描";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.Tab_QRCodeParse.ResumeLayout(false);
            this.Tab_QRCodeParse.PerformLayout();
            this.Tab_Help.ResumeLayout(false);
            this.Tab_Help.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage Tab_QRCodeParse;
        private System.Windows.Forms.Button BtnParseScreenQRCode;
        private System.Windows.Forms.TextBox TxtQRCodeParseResult;
        private System.Windows.Forms.Button BtnParseClipboardQRCode;
        private System.Windows.Forms.TabPage Tab_Help;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.CheckBox CBAutoCopyTxt;
        private System.Windows.Forms.Button BtnCopyTxt;
        private System.Windows.Forms.LinkLabel LLBHome;
        public System.Windows.Forms.Button BtnCameraQR;
    }
}
