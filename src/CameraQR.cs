/*
 * Shows a live USB camera preview in a PictureBox, while a background thread repeatedly pulls
 * frames and passes each one to the OnCameraCapture callback. The caller must set BtnCameraQR
 * before the form loads: Load disables it, opens the camera at ScanSet.UseCameraIndex and starts
 * the thread, and FormClosing re-enables it. CameraLock keeps frame grabbing, camera switching and
 * release from overlapping, and OpenSettingEvent parks the loop during a switch. The shared
 * ScanSet object is written directly by the checkbox and the camera list.
 */
using Cameras;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace QRCodeTools
{
    /// <summary>
    /// 
    /// 二维码识别窗口
    /// 
    /// \n 最新用法 V1.2.0
    /// </summary>
    public partial class CameraQR : Form
    {
        public delegate void RefreshPic(Bitmap map);
        /// <summary>
        /// 摄像头获取线程
        /// </summary>
        private Thread CameraThread;
        /// <summary>
        /// 摄像头帧获取
        /// </summary>
        private UsbCamera cam;
        /// <summary>
        /// 获取到的位图
        /// </summary>
        private Bitmap CurrBmp;
        /// <summary>
        /// 自定义图像显示委托
        /// </summary>
        public Action<Bitmap> OnCameraCapture;
        /// <summary>
        /// 线程暂停锁
        /// </summary>
        private ManualResetEvent OpenSettingEvent = new ManualResetEvent(true);
        /// <summary>
        /// 摄像头占用锁，取帧与切换、释放摄像头互斥
        /// </summary>
        private readonly object CameraLock = new object();
        /// <summary>
        /// 是否仍然扫描
        /// </summary>
        public bool Scanning = true;
        /// <summary>
        /// 扫码设置引用
        /// </summary>
        public ScanSet _scanSet;
        /// <summary>
        /// 关联控件的引用
        /// </summary>
        public Control BtnCameraQR;

        public CameraQR(string[] cameras, ScanSet scanSet)
        {
            InitializeComponent();
            _scanSet = scanSet;
            cbScanning.Checked = _scanSet.Always;
            cbSelect.Items.AddRange(cameras);
            // This index is set before the handler below is attached, so it opens no second
            // camera; it must be -1 or a valid index into cameras, or the ComboBox throws.
            cbSelect.SelectedIndex = scanSet.UseCameraIndex;
            cbSelect.SelectedIndexChanged += CbSelect_SelectedIndexChanged;
            // Milliseconds of sleep between frames: 1000 / 41 gives about 24 frames per second,
            // not counting capture time.
            int UpdateFrame = 41;
            CameraThread = new Thread(() =>
            {
                while (Scanning)
                {
                    lock (CameraLock)
                    {
                        // Checked again inside the lock because FormClosing clears Scanning and
                        // then takes the lock to release the camera; after that, GetBitmap must
                        // not run.
                        if (!Scanning) break;
                        CurrBmp = cam.GetBitmap();
                    }
                    // Runs on the capture thread, outside the lock, so a handler that touches
                    // controls has to marshal to the UI thread itself.
                    OnCameraCapture?.Invoke(CurrBmp);
                    Thread.Sleep(UpdateFrame);
                    // Blocks here while a camera switch holds the event reset, then resumes with
                    // the new camera.
                    OpenSettingEvent.WaitOne();
                }
            })
            { IsBackground = true };
        }

        /// <summary>
        /// 需要在加载后再开启视频显示，否则无法正常显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CameraQR_Load(object sender, EventArgs e)
        {
            // Throws if BtnCameraQR was not assigned; it stays disabled until FormClosing.
            BtnCameraQR.Enabled = false;
            cam = new UsbCamera(_scanSet.UseCameraIndex, PicVideo.ClientSize);
            cam.SetPreviewControl(PicVideo.Handle, PicVideo.ClientSize);
            cam.Start();
            // If Scanning was already false, the thread is never started and a red message is
            // drawn into a bitmap the size of PicVideo.
            if (!Scanning)
            {
                StringFormat format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                Bitmap bitmap = new Bitmap(PicVideo.Width, PicVideo.Height);
                Graphics g = Graphics.FromImage(bitmap);
                Font font = new Font(SystemFonts.DefaultFont.FontFamily, 15f, FontStyle.Regular);
                Rectangle rectangle = new Rectangle(Point.Empty, PicVideo.Size);
                g.DrawString("尚未发现可用摄像头，请安装后重新打开本窗口", font, Brushes.Red, rectangle, format);
                font.Dispose();
                g.Dispose();
                PicVideo.Image = bitmap;
            }else
                CameraThread.Start();
        }

        /// <summary>
        /// 结束窗口同时停用摄像头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CameraQR_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the flag first makes the loop exit at its next check; the lock waits for
            // any GetBitmap in progress before Release.
            Scanning = false;
            lock (CameraLock)
                cam.Release();
            BtnCameraQR.Enabled = true;
        }

        /// <summary>
        /// 持续扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbScanning_CheckedChanged(object sender, EventArgs e)
        {
            // Written straight into the shared ScanSet, so the caller sees the change at once.
            _scanSet.Always = cbScanning.Checked;
        }
        /// <summary>
        /// 切换摄像头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            _scanSet.UseCameraIndex = cbSelect.SelectedIndex;
            // Reset before the lock, so that after its current frame the loop parks at WaitOne
            // until Set below; the lock covers a grab already in progress.
            OpenSettingEvent.Reset();
            lock (CameraLock)
            {
                //destory
                cam.Stop();
                cam?.Release();
                //recreate
                cam = new UsbCamera(_scanSet.UseCameraIndex, PicVideo.ClientSize);
                cam.SetPreviewControl(PicVideo.Handle, PicVideo.ClientSize);
                cam.Start();
            }
            OpenSettingEvent.Set();
            // The title shows the name of the camera now in use.
            Text = $"摄像头-{cbSelect.SelectedItem}";
        }
    }
}
