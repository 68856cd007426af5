/*
 * Decodes every barcode ZXing can find in a bitmap, by wrapping the pixels in a luminance source
 * for the default reader. It turns an empty result into null, so callers need to check only for
 * null.
 */
using System.Drawing;
using ZXing.Windows.Compatibility;

namespace QRCodeTools.Utils
{
    public static class QRCodeHelper
    {


        /// <summary>
        /// 解析二维码
        /// </summary>
        /// <param name="image">要解析的二维码图像</param>
        /// <returns>识别到的二维码内容，未识别到时为 null</returns>
        public static ZXing.Result[] ParseQRCode(Bitmap image)
        {
            ZXing.LuminanceSource source = new BitmapLuminanceSource(image);
            ZXing.IBarcodeReader reader = new BarcodeReader();
            ZXing.Result[] result = reader.DecodeMultiple(source);

            if (result == null || result.Length == 0)
            {
                return null;
            }

            return result;
        }
    }
}
