/*
 * Stand-in for the clipboard members that MainForm calls, compiled only when not building on
 * Windows: Mono's X11 clipboard drops image targets, so GetImage reads the PNG image on the X
 * clipboard through xclip (null when there is none); SetDataObject hands on to
 * System.Windows.Forms.Clipboard.
 */
using System.Diagnostics;
using System.IO;

namespace QRCodeTools
{
    public static class Clipboard
    {
        public static Image GetImage()
        {
            var info = new ProcessStartInfo("xclip", "-selection clipboard -t image/png -o")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using Process xclip = Process.Start(info);
            var png = new MemoryStream();
            Task read = xclip.StandardOutput.BaseStream.CopyToAsync(png);
            // This program may own the clipboard itself: it answers xclip only while it handles events.
            while (!xclip.WaitForExit(10)) Application.DoEvents();
            read.Wait();
            if (xclip.ExitCode != 0 || png.Length == 0) return null;
            png.Position = 0;
            // xclip's own selection answers every target with its data, which may be text.
            try { return Image.FromStream(png); }
            catch (ArgumentException) { return null; }
        }

        public static void SetDataObject(object data, bool copy)
        {
            System.Windows.Forms.Clipboard.SetDataObject(data, copy);
        }
    }
}
