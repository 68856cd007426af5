/*
 * Stand-in for the package ZXing.Windows.Compatibility, which the registry does not serve: its two
 * classes that QRCodeHelper uses hand on to ZXing.Net's own net48 classes of the same names.
 */
namespace ZXing.Windows.Compatibility
{
    public class BitmapLuminanceSource : ZXing.BitmapLuminanceSource
    {
        public BitmapLuminanceSource(Bitmap bitmap) : base(bitmap)
        {
        }
    }

    public class BarcodeReader : ZXing.BarcodeReader
    {
    }
}
