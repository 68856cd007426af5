/*
 * Test helpers: one UI thread with a message loop for all forms, as Application.Run gives the
 * program; QR images drawn with ZXing; images put on the X clipboard with xclip.
 */
using System.Diagnostics;
using System.IO;
using ZXing;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QRCodeTools.Tests
{
    static class Ui
    {
        public static readonly Control Host = Start();

        static Control Start()
        {
            // MainForm plays Scan.wav from the current folder, as the program's start does.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Control host = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                host = new Control();
                host.CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return host;
        }

        public static T Run<T>(Func<T> f) => (T)Host.Invoke(f);

        public static void Run(Action a) => Host.Invoke(a);

        public static T Find<T>(Control parent, string name) where T : Control => (T)Run(() => parent.Controls.Find(name, true)[0]);

        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!Run(condition))
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(50);
            }
        }

        public static void CloseAll() => Run(() => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close()));

        /// <summary>QR codes of 21 modules of 10 px, side by side at x = 20 + 310 * i, y = 20, on white.</summary>
        public static Bitmap QRImage(params string[] texts)
        {
            var writer = new BarcodeWriter { Format = BarcodeFormat.QR_CODE, Options = { Width = 210, Height = 210, Margin = 0 } };
            var image = new Bitmap(310 * texts.Length + 20, 250);
            using Graphics g = Graphics.FromImage(image);
            g.Clear(Color.White);
            for (int i = 0; i < texts.Length; i++) g.DrawImage(writer.Write(texts[i]), 20 + 310 * i, 20);
            return image;
        }

        public static string NewFolder() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public static void ToClipboard(Bitmap image)
        {
            string file = Path.GetTempFileName();
            image.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            Process.Start("xclip", "-selection clipboard -t image/png -i " + file).WaitForExit();
        }

        public static string FromClipboard()
        {
            var info = new ProcessStartInfo("xclip", "-selection clipboard -o") { UseShellExecute = false, RedirectStandardOutput = true };
            using Process xclip = Process.Start(info);
            return xclip.StandardOutput.ReadToEnd();
        }
    }
}
