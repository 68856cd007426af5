namespace QRCodeTools
{
    /// <summary>
    /// 扫码设置
    /// </summary>
    public class ScanSet
    {
        /// <summary>
        /// 是否连续识别
        /// </summary>
        public Boolean Always = false;
        /// <summary>
        /// 两次识别耗时（默认5秒）
        /// </summary>
        public int Interval = 5000;
        /// <summary>
        /// 摄像头索引
        /// </summary>
        public int UseCameraIndex = 0;
    }
}
