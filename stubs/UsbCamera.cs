/*
 * Stand-in for the webcam class Cameras.UsbCamera (a device these machines lack). Its cameras are
 * the image files in the folder named by the environment variable USBCAMERA_DIR, in name order,
 * each named by its file name; every frame is a new copy of the camera's picture, and the preview
 * draws that picture in the control behind the handle. Without the folder there is no camera.
 */
using System.IO;

namespace Cameras
{
    public class UsbCamera
    {
        private static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg", ".bmp", ".gif" };
        private readonly byte[] picture;
        private Control preview;
        private Size previewSize;

        public static string[] FindDevices()
        {
            return FindFiles().Select(Path.GetFileName).ToArray();
        }

        private static string[] FindFiles()
        {
            string dir = Environment.GetEnvironmentVariable("USBCAMERA_DIR");
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir)) return Array.Empty<string>();
            return Directory.GetFiles(dir)
                .Where(f => ImageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => f, StringComparer.Ordinal)
                .ToArray();
        }

        public UsbCamera(int cameraIndex, Size size)
        {
            picture = File.ReadAllBytes(FindFiles()[cameraIndex]);
        }

        public void SetPreviewControl(IntPtr handle, Size size)
        {
            preview = Control.FromHandle(handle);
            previewSize = size;
        }

        public void Start()
        {
            if (preview == null) return;
            preview.Paint += Preview_Paint;
            preview.Invalidate();
        }

        public void Stop()
        {
            if (preview == null) return;
            preview.Paint -= Preview_Paint;
            preview.Invalidate();
        }

        public void Release()
        {
            Stop();
            preview = null;
        }

        public Bitmap GetBitmap()
        {
            using var stream = new MemoryStream(picture);
            using var image = Image.FromStream(stream);
            return new Bitmap(image);
        }

        private void Preview_Paint(object sender, PaintEventArgs e)
        {
            using Bitmap frame = GetBitmap();
            e.Graphics.DrawImage(frame, new Rectangle(Point.Empty, previewSize));
        }
    }
}
