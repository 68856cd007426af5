/*
 * Polls the cursor's screen position every 50 ms on a Windows Forms timer and raises
 * OnMouseActivity only when it differs from the last position seen. Start records the current
 * position before polling begins, and Stop pauses the polling.
 */
namespace QRCodeTools
{
    /// <summary>
    /// 鼠标钩子：启动后轮询鼠标的屏幕坐标，移动时触发 <see cref="OnMouseActivity"/>
    /// （按键 None、滚轮 0），不依赖 Windows 的全局钩子
    /// </summary>
    public class MouseHook
    {
        /// <summary>
        /// 鼠标活动事件，坐标为屏幕坐标
        /// </summary>
        public event MouseEventHandler OnMouseActivity;
        private readonly System.Windows.Forms.Timer timer = new() { Interval = 50 };
        private Point lastPos;

        public MouseHook()
        {
            timer.Tick += Timer_Tick;
        }
        /// <summary>
        /// 开始监听
        /// </summary>
        public void Start()
        {
            // Records the position at Start so the first tick does not report movement that
            // happened while polling was stopped.
            lastPos = Control.MousePosition;
            timer.Start();
        }
        /// <summary>
        /// 停止监听
        /// </summary>
        public void Stop()
        {
            timer.Stop();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            Point pos = Control.MousePosition;
            if (pos == lastPos) return;
            lastPos = pos;
            OnMouseActivity?.Invoke(this, new MouseEventArgs(MouseButtons.None, 0, pos.X, pos.Y, 0));
        }
    }
}
