/*
 * A borderless, topmost form that snapshots the monitor under the mouse and shows that snapshot as
 * a full-monitor backdrop beneath a selection overlay. Show starts a global mouse hook, and each
 * plain mouse move re-checks which monitor the cursor is on. Only a change of monitor moves the
 * form there, captures the screen, raises OnScreenCapture with the full-size image and displays a
 * resized copy, with the form kept invisible for 100 ms. Deactivation, the cancel button or
 * Escape, a right click and a user close all end in EndCapture, which hides the form rather than
 * closing it.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QRCodeTools
{
    /// <summary>
    /// 屏幕捕获窗口，依赖于 <see cref="MainForm"/> 类启动
    /// </summary>
    public partial class ScreenCaptureForm : Form
    {
        /// <summary>
        /// 当前捕获的屏幕图像
        /// </summary>
        protected Bitmap CurrScreenImage;
        /// <summary>
        /// 上一次屏幕所在的尺寸
        /// </summary>
        protected ScreenSize PreMouseInScreen = null;
        /// <summary>
        /// 结束捕获事件
        /// </summary>
        public event EventHandler OnEndCapture;
        /// <summary>
        /// 鼠标捕获事件
        /// </summary>
        public event Action<Bitmap> OnScreenCapture;
        /// <summary>
        /// 鼠标钩子
        /// </summary>
        protected MouseHook MouseHook = new MouseHook();
        /// <summary>
        /// 构造
        /// </summary>
        public ScreenCaptureForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 失去焦点时不做额外处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }
        /// <summary>
        /// 激活状态失效时触发截图结束
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // Switching to another window ends the capture just as cancelling does.
            EndCapture();
        }
        /// <summary>
        /// 启动截取窗口，根据鼠标位置捕获屏幕快照
        /// </summary>
        public new void Show()
        {
            base.Show();
            // The hook runs from here until EndCapture stops it, so each Show is paired with an
            // EndCapture.
            this.MouseHook.Start();
            // Captures at once without waiting for a move; PreMouseInScreen is null after
            // EndCapture, so this call always recaptures.
            ResetScreenCaptureByMousePos(Control.MousePosition);
        }
        /// <summary>
        /// 窗口加载时，鼠标事件监听启动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenCaptureForm_Load(object sender, EventArgs e)
        {
            // Load runs only on the first show, so the handler is attached once although the hook
            // is started and stopped many times.
            this.MouseHook.OnMouseActivity += MouseHook_OnMouseActivity;
        }/// <summary>
         /// 实时刷新捕获的屏幕图像
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
        void MouseHook_OnMouseActivity(object sender, MouseEventArgs e)
        {
            // Clicks and wheel events are ignored; only movement with no button pressed triggers
            // the check.
            if (e.Button != MouseButtons.None || e.Delta != 0)
            {
                return;
            }

            ResetScreenCaptureByMousePos(e.Location);
        }

        /// <summary>
        /// 根据鼠标位置重新捕获当前屏幕
        /// </summary>
        protected void ResetScreenCaptureByMousePos(Point mousePos)
        {
            //资源销毁或置空时将不再加载
            if (this.Disposing || this.IsDisposed)
                return;

            // A null result means the point lies on no known screen, and nothing changes.
            var sc = ScreenHelper.PosInScreen(mousePos);
            if (sc == null)
                return;

            // Comparing device names means moving within one monitor does nothing; only crossing
            // to another monitor, or the first call after a reset to null, recaptures.
            if (PreMouseInScreen == null || PreMouseInScreen.DeviceName != sc.DeviceName)
            {
                //清空选框
                ClearSelection();
                //记录上次屏幕信息
                PreMouseInScreen = sc;
                //设置窗口为不可见
                this.Opacity = 0;
                PerformLayout();
                this.SuspendLayout();
                //根据所在的屏幕，设置窗口捕获范围到当前屏幕
                this.Left = sc.RawBounds.X;
                this.Top = sc.RawBounds.Y;
                this.Width = sc.RawBounds.Width;
                this.Height = sc.RawBounds.Height;
                //截图更新
                CurrScreenImage?.Dispose();
                // The previous snapshot was disposed just above; the new one matches the monitor's
                // full pixel size.
                CurrScreenImage = new Bitmap(sc.RawBounds.Width, sc.RawBounds.Height);
                using (Graphics g = Graphics.FromImage(CurrScreenImage))
                {
                    g.Clear(Color.Black);
                    // Opacity was set to 0 above, so the form's old image does not show up in this
                    // copy.
                    g.CopyFromScreen(sc.RawBounds.Location, Point.Empty, CurrScreenImage.Size);
                }
                // Subscribers get the full-size snapshot, which this form disposes on the next
                // monitor change.
                OnScreenCapture?.Invoke(CurrScreenImage);
                // The displayed image is a separate copy resized to the form, so the old one is
                // disposed here apart from CurrScreenImage.
                ScreenCaptureImage.Image?.Dispose();
                ScreenCaptureImage.Image = ImageHelper.CompressImage(CurrScreenImage, Width, Height);
                this.ResumeLayout();
                // After 100 ms the continuation runs on a pool thread and makes the form visible
                // again.
                Task.Delay(100).ContinueWith(RestoreOpacity);
            }
        }

        private void ScreenCaptureForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //只拦截用户关闭，程序退出或系统关机时照常关闭
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            // Cancelling keeps the form object alive, so Show can be called on it again.
            e.Cancel = true;
            EndCapture();
        }
        /// <summary>
        /// 清空选框
        /// </summary>
        private void ClearSelection()
        {
            // Removes every child of the overlay; Controls.Clear does not dispose them.
            SelectPanel.Controls.Clear();
        }

        /// <summary>
        /// 延迟结束后恢复窗口透明度
        /// </summary>
        /// <param name="task"></param>
        private void RestoreOpacity(Task task)
        {
            //资源销毁或置空时将不再加载
            if (this.Disposing || this.IsDisposed)
                return;
            // Invoke is needed because the delay's continuation runs off the UI thread.
            this.Invoke(new Action(RestoreFormOpacity));
        }
        /// <summary>
        /// 恢复窗口激活状态的透明度
        /// </summary>
        private void RestoreFormOpacity()
        {
            this.Opacity = 1;
        }
        /// <summary>
        /// 结束捕获，设置不可见并清空选框
        /// </summary>
        public void EndCapture(bool triggerEvent = true)
        {
            ClearSelection();
            // With this cleared, the next Show recaptures even if the mouse is still on the same
            // monitor.
            PreMouseInScreen = null;
            this.MouseHook.Stop();
            this.Hide();
            // Passing false hides the form without notifying OnEndCapture listeners.
            if (triggerEvent)
            {
                OnEndCapture?.Invoke(this, EventArgs.Empty);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            EndCapture();
        }

        private void ScreenCaptureForm_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Close raises FormClosing as a user close, which cancels it and calls EndCapture.
                Close();
            }
        }
    }
}
