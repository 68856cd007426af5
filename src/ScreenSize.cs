using System.Drawing;
namespace QRCodeTools
{
    /// <summary>
    /// 屏幕分辨率
    /// </summary>
    public class ScreenSize
    {
        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// 实际宽高
        /// </summary>
        public Rectangle RawBounds { get; set; }

        /// <summary>
        /// 抓屏区域
        /// </summary>
        public Rectangle Bounds { get; set; }
    }
}
