/*
 * Draws the whole source image, scaled with bicubic interpolation, onto a new bitmap of the
 * requested size. The aspect ratio is not kept, so a 400x200 image compressed to 100x100 is
 * squeezed four times horizontally but only twice vertically.
 */
using System.Drawing.Drawing2D;

namespace QRCodeTools
{
    /// <summary>
    /// 将图片进行裁剪 缩放
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// 压缩原图（亦可裁剪部分再压缩）
        /// </summary>
        /// <param name="iSource">原图</param>
        /// <param name="toWidth">欲出图宽</param>
        /// <param name="toHeight">欲出图高</param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Interoperability", "CA1416:验证平台兼容性", Justification = "<挂起>")]
        public static Image CompressImage(this Image iSource, int toWidth, int toHeight)
        {
            Bitmap iResult = new(toWidth, toHeight);
            using Graphics g = Graphics.FromImage(iResult);
            // The WhiteSmoke fill shows through wherever the source is transparent.
            g.Clear(Color.WhiteSmoke);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(iSource,
                new Rectangle(0, 0, toWidth, toHeight),
                0, 0,
                iSource.Width,
                iSource.Height,
                GraphicsUnit.Pixel);
            // The caller owns the new bitmap and must dispose it; the source is left untouched.
            return iResult;
        }
    }
}
