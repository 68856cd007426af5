/*
 * Main window that gathers decoded QR text from three sources, the screen, the clipboard and a
 * webcam, and shows it in one text box. Command-line switches are registered with the handler
 * manager first. The constructor stores a non-empty argument array and hides the window, and Load
 * later runs the handlers that match. Screen scanning hands control to a ScreenCaptureForm
 * overlay, and its capture and end events come back to the handlers attached in the constructor.
 * Webcam frames arrive through a CameraQR window's callback.
 */
using Cameras;
using QRCodeTools.Utils;
using System.Media;
using ZXing;
using ZXing.Common;

namespace QRCodeTools
{
    public partial class MainForm : Form
    {
        public MainForm(String[] args)
        {
            // Each switch and its short form map to a parameterless wrapper, so the manager can
            // call a scan without event arguments.
            this.cmdParamsHandlerMgr.RegCmd(this.BtnParseScreenQRCode_Click, this, "-ScreenParse", "-sp");
            this.cmdParamsHandlerMgr.RegCmd(this.BtnParseClipboardQRCode_Click, this, "-ClipboardParse", "-cp");


            this.InitializeComponent();
            screenCaptureForm.OnScreenCapture += this.MainForm_OnScreenCapture;
            screenCaptureForm.OnEndCapture += this.MainForm_OnEndCapture;
            // With no arguments nothing happens and the window opens normally; otherwise it starts
            // hidden, and the arguments wait for Load.
            this.SetArgs(args);
        }
        void HideWindow()
        {
            this.ShowInTaskbar = false;
            this.WindowState = FormWindowState.Minimized;
            this.Hide();
        }
        /// <summary>
        /// This restores the taskbar entry and the window state only; it never calls Show itself.
        /// </summary>
        void RestoreWindow()
        {
            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Normal;
        }
        void SetArgs(String[]? args)
        {
            // A null or empty array leaves args null, so TriggerArgs and ClearArgs do nothing.
            if (args == null || args.Length == 0) return;
            HideWindow();
            this.args = args;
        }
        void TriggerArgs()
        {
            if (this.args != null)
            {
                // When no registered switch matched, the hidden window is restored so the user is
                // not left without a visible form.
                if (!this.cmdParamsHandlerMgr.TriggerHandlers(this.args))
                {
                    this.RestoreWindow();
                }
            }
        }
        /// <summary>
        /// The window is restored only when args is set, which happens only for a switch launch;
        /// later calls just keep args null.
        /// </summary>
        void ClearArgs()
        {
            if (this.args != null)
            {
                this.RestoreWindow();
            }
            this.args = null;
        }
        private String[]? args = null;
        private ScreenCaptureForm screenCaptureForm = new();
        private CmdParamsHandlerMgr cmdParamsHandlerMgr = new();
        void BtnParseScreenQRCode_Click()
        {
            BtnParseScreenQRCode_Click(this.BtnParseScreenQRCode, EventArgs.Empty);
        }
        /// <summary>
        /// 解析剪贴板二维码
        /// </summary>
        void BtnParseClipboardQRCode_Click()
        {
            // Clipboard parsing finishes synchronously, so a switch launch can restore the window
            // and drop args at once.
            BtnParseClipboardQRCode_Click(this.BtnParseClipboardQRCode, EventArgs.Empty);
            this.ClearArgs();
        }
        /// <summary>
        /// 解析二维码
        /// </summary>
        private void BtnParseScreenQRCode_Click(object sender, EventArgs e)
        {
            // Opacity 0 keeps the main window invisible while the overlay is up;
            // MainForm_OnEndCapture sets it back to 1.
            this.Opacity = 0;
            this.screenCaptureForm.Show();
        }
        private void MainForm_OnEndCapture(object sender, EventArgs e)
        {
            this.Opacity = 1;
            this.ClearArgs();
        }
        /// <summary>
        /// A relative file name is resolved against the process's current directory.
        /// </summary>
        private System.Media.SoundPlayer sndPlayer = new SoundPlayer("Scan.wav");
        /// <summary>
        /// 解析二维码图片
        /// </summary>
        private void MainForm_OnScreenCapture(System.Drawing.Bitmap imgQr)
        {
            Result[]? results = QRCodeHelper.ParseQRCode(imgQr);
            // Null means nothing decoded, so no sound is played and the overlay is left as it is.
            if (results == null) return;
            sndPlayer.Play();
            if (results.Length == 1)
            {
                this.SelectRectangle_Selected(results[0]);
                return;
            }
            // With several codes, each one gets a clickable red frame on the overlay, and the user
            // picks one.
            foreach (Result r in results)
            {
                float x = r.ResultPoints[0].X,
                    y = r.ResultPoints[0].Y;
                float x2 = r.ResultPoints[1].X,
                    y2 = r.ResultPoints[1].Y;
                double opLen = Math.Sqrt(Math.Abs(x - x2) * Math.Abs(x - x2)
                    + Math.Abs(y - y2) * Math.Abs(y - y2));
                // The margin is opLen * 0.4 / 1.4, about 2/7 of opLen. Example: points (100,240)
                // and (100,100) give opLen 140, 白边距 40, 二维码边距 220, and left and top 60.
                double 白边距 = opLen * 0.4 / (2 * 0.7);
                double 二维码边距 = opLen + 2 * 白边距;
                double 左 = Math.Round(x2 - 白边距),
                    上 = Math.Round(y2 - 白边距);

                int w = (int)二维码边距,
                    left = (int)左,
                    top = (int)上;
                SelectRectangle<Result> selectRectangle = new(r)
                {
                    BorderColor = Color.Red,
                    BorderSize = 3,
                    BackColor = Color.Transparent,
                };
                // The border is added on both sides; in the example this gives 220 + 3 * 2 = 226.
                selectRectangle.Width = selectRectangle.Height = w + selectRectangle.BorderSize * 2;
                selectRectangle.Left = left;
                selectRectangle.Top = top;
                selectRectangle.Selected += this.SelectRectangle_Selected;
                this.screenCaptureForm.SelectPanel.Controls.Add(selectRectangle);
            }
        }
        private ScanSet scanSet = new();
        private String[] cameraResult = Array.Empty<String>();

        /// <summary>
        /// Ends the capture and shows the chosen text. Auto-copy runs only when the box is ticked
        /// and the text is non-empty, and passing true keeps the data on the clipboard after the
        /// program exits.
        /// </summary>
        void SelectRectangle_Selected(Result r)
        {
            this.screenCaptureForm.EndCapture(true);
            this.TxtQRCodeParseResult.Text = r.Text;
            if (this.CBAutoCopyTxt.Checked && r.Text.Length > 0)
            {
                Clipboard.SetDataObject(this.TxtQRCodeParseResult.Text, true);
            }
        }
        /// <summary>
        /// 解析二维码
        /// </summary>
        private void BtnParseClipboardQRCode_Click(object sender, EventArgs e)
        {
            using Image? img = Clipboard.GetImage();
            if (img is null)
            {
                this.TxtQRCodeParseResult.Text = "<剪贴板中没图片!>";
                return;
            }
            using Bitmap bitmap = new Bitmap(img);
            Result[]? results = QRCodeHelper.ParseQRCode(bitmap);
            if (results is null)
            {
                this.TxtQRCodeParseResult.Text = "<没解析到二维码!>";
                return;
            }
            // One code is shown as plain text; several get numbered headers with a blank line
            // between them.
            if (results.Length == 1)
            {
                this.TxtQRCodeParseResult.Text = results[0].Text;
                return;
            }
            this.TxtQRCodeParseResult.Clear();
            for (int i = 0; i < results.Length; i++)
            {
                this.TxtQRCodeParseResult.AppendText("第" + (i + 1) + "个二维码:\r\n");
                this.TxtQRCodeParseResult.AppendText(results[i].Text + "\r\n\r\n");
            }
        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Runs the switches stored by the constructor.
            this.TriggerArgs();
        }
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The overlay is created with this form, so it is disposed here.
            screenCaptureForm.Dispose();
        }
        private void BtnCameraQR_Click(object sender, EventArgs e)
        {
            String[] cameras = UsbCamera.FindDevices();
            if (cameras.Length == 0)
            {
                MessageBox.Show("您的电脑中尚未安装摄像头！", "未安装摄像头", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CameraQR cameraQR = new CameraQR(cameras, this.scanSet);
            cameraQR.BtnCameraQR = this.BtnCameraQR;
            cameraQR.OnCameraCapture += (img) =>
            {
                var results = QRCodeHelper.ParseQRCode(img);
                if (results == null)
                {
                    // A frame with no code pauses the caller for one second before returning.
                    Thread.Sleep(1000);
                    return;
                }
                var strs = results.Select(a => a.Text).ToArray();
                String[]? needWrite;
                if (this.scanSet.Always)
                {
                    // The difference must be taken before cameraResult is replaced. Example: a
                    // previous frame of {A} and a current frame of {A,B} write only B, and
                    // repeating {A,B} writes nothing.
                    needWrite = strs.Except(this.cameraResult).ToArray();
                    //!!!必须先异常掉，后赋值。再输出
                    this.cameraResult = strs;
                    if (needWrite is null || !needWrite.Any())
                    {
                        return;
                    }
                }
                else
                {
                    needWrite = strs;
                }
                // Runs on the camera window's thread. In one-shot mode the first hit stops
                // scanning and closes the window.
                cameraQR.Invoke(() =>
                {
                    if (!this.scanSet.Always)
                    {
                        cameraQR.Scanning = false;
                        cameraQR.Close();
                    }
                    foreach (String str in needWrite)
                    {
                        this.TxtQRCodeParseResult.AppendText(str + "\r\n");
                    }
                });
                this.sndPlayer.Play();
            };
            cameraQR.Show();
        }
        private void BtnCopyTxt_Click(object sender, EventArgs e)
        {
            if (this.TxtQRCodeParseResult.TextLength > 0)
            {
                Clipboard.SetDataObject(this.TxtQRCodeParseResult.Text, true);
            }
        }
        private void LLBHome_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", "https://blog.example/");
        }
    }
}
