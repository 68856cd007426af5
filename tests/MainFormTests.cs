/*
 * Drives MainForm through its controls. Each test opens the form on the shared UI thread that Ui
 * provides and touches controls only through Ui.Run. Tests that finish later are awaited with
 * Ui.WaitFor. Screen tests show a picture of QR codes on the real screen. Clipboard and camera
 * tests feed images through xclip and through image files in the folder that USBCAMERA_DIR names.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using QRCodeTools.Utils;
using ZXing;

namespace QRCodeTools.Tests
{
    /// <summary>
    /// xUnit creates a new instance for every test and disposes it afterwards, so each test ends
    /// with all open forms closed.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        public void Dispose() => Ui.CloseAll();

        static MainForm Open(params string[] args) => Ui.Run(() =>
        {
            var form = new MainForm(args);
            form.Show();
            return form;
        });

        static string Text(MainForm form) => Ui.Run(() => Ui.Find<TextBox>(form, "TxtQRCodeParseResult").Text);

        static void Click(MainForm form, string button) => Ui.Run(() => Ui.Find<Button>(form, button).PerformClick());

        /// <summary>Shows the image at (20, 20), away from the main window in the middle of the screen.</summary>
        static void ShowOnScreen(Bitmap image)
        {
            Ui.Run(() =>
            {
                // A borderless, manually placed window puts the image's top-left pixel at (20,
                // 20), so a code drawn at (20 + 310 * i, 20) inside it lands at (40 + 310 * i, 40)
                // on the screen.
                var picture = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Location = new Point(20, 20), ClientSize = image.Size };
                picture.Controls.Add(new PictureBox { Image = image, Dock = DockStyle.Fill });
                picture.Show();
            });
            // Gives the window time to be mapped and painted before a screen capture reads those
            // pixels.
            Thread.Sleep(500);
        }

        [Fact]
        public void StartsWithTwoTabsAndFourButtons()
        {
            MainForm form = Open();
            Assert.Equal("电脑屏幕摄像头二维码扫描", Ui.Run(() => form.Text));
            Assert.Equal(new[] { "二维码解析/解码", "说明" }, Ui.Run(() => Ui.Find<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray()));
            // Counts only buttons placed directly on the tab page, not those nested in other
            // containers.
            Assert.Equal(4, Ui.Run(() => Ui.Find<TabPage>(form, "Tab_QRCodeParse").Controls.OfType<Button>().Count()));
        }

        /// <summary>
        /// Mono maps a new overlay elsewhere first, and X carries its unpainted pixels along when it
        /// moves onto the screen, so only later captures lie where the screen shows them.
        /// </summary>
        static ScreenCaptureForm PlaceOverlay(MainForm form)
        {
            Click(form, "BtnParseScreenQRCode");
            // Single also asserts that exactly one overlay is open. Later assertions read this
            // same instance after the second click.
            ScreenCaptureForm overlay = Ui.Run(() => Application.OpenForms.OfType<ScreenCaptureForm>().Single());
            Ui.Run(() => overlay.EndCapture());
            return overlay;
        }

        [Fact]
        public void ScreenScan_OneCodeShowsItsTextAndEndsTheOverlay()
        {
            MainForm form = Open();
            ScreenCaptureForm overlay = PlaceOverlay(form);
            ShowOnScreen(Ui.QRImage("screen-one"));
            // With auto-copy checked, the scanned text is also expected on the clipboard, as
            // checked below.
            Ui.Run(() => Ui.Find<CheckBox>(form, "CBAutoCopyTxt").Checked = true);
            Click(form, "BtnParseScreenQRCode");
            // WaitFor polls every 50 ms and fails after 15 seconds without a match.
            Ui.WaitFor(() => Text(form) == "screen-one");
            Assert.False(Ui.Run(() => overlay.Visible));
            Assert.Equal("screen-one", Ui.FromClipboard());
        }

        [Fact]
        public void ScreenScan_SeveralCodesGetAFrameAroundEachAndTheClickedOneIsShown()
        {
            MainForm form = Open();
            ScreenCaptureForm overlay = PlaceOverlay(form);
            ShowOnScreen(Ui.QRImage("code-A", "code-B"));
            Click(form, "BtnParseScreenQRCode");
            // With two codes, the overlay stays up and is expected to hold one selection frame per
            // code.
            var frames = Ui.Run(() => overlay.SelectPanel.Controls.OfType<SelectRectangle<Result>>().ToArray());
            Assert.Equal(2, frames.Length);
            // The codes lie at (40, 40) and (350, 40) on the screen, 210 px wide; each frame holds
            // one with at most two modules to spare.
            SelectRectangle<Result> FrameAround(int x)
            {
                var code = new Rectangle(x, 40, 210, 210);
                // Inflating by 20 px on each side allows two 10 px modules of slack. Single fails
                // unless exactly one frame fits each code.
                return frames.Single(f => Ui.Run(() => f.Bounds.Contains(code) && Rectangle.Inflate(code, 20, 20).Contains(f.Bounds)));
            }
            // Called only for its assertion: Single throws if no frame, or more than one,
            // surrounds the first code.
            FrameAround(40);
            Ui.Run(() => FrameAround(350).Controls.OfType<Button>().Single().PerformClick());
            Assert.Equal("code-B", Text(form));
            Assert.False(Ui.Run(() => overlay.Visible));
        }

        [Fact]
        public void ClipboardScan_SeveralCodesAreNumbered()
        {
            Ui.ToClipboard(Ui.QRImage("code-A", "code-B"));
            MainForm form = Open();
            Click(form, "BtnParseClipboardQRCode");
            // Each code gets a numbered header line starting at 1, then its text, then a blank
            // line, all separated by CRLF.
            Assert.Equal("第1个二维码:\r\ncode-A\r\n\r\n第2个二维码:\r\ncode-B\r\n\r\n", Text(form));
        }

        [Fact]
        public void CameraScan_OneShotClosesTheWindowAndAppendsTheCode()
        {
            // A single picture gives a single camera, named 0.png.
            UseCameras(Ui.QRImage("camera-one"));
            MainForm form = Open();
            Ui.Run(() => form.BtnCameraQR.PerformClick());
            // In one-shot mode the code is appended with CRLF, the camera window closes and the
            // button is enabled again.
            Ui.WaitFor(() => Text(form) == "camera-one\r\n" && !Application.OpenForms.OfType<CameraQR>().Any() && form.BtnCameraQR.Enabled);
        }

        [Fact]
        public void CameraScan_ContinuousAppendsOnlyCodesNotInThePreviousFrame()
        {
            // Camera 0 shows no code, camera 1 shows code-A, and camera 2 shows code-A and code-B.
            UseCameras(Ui.QRImage(), Ui.QRImage("code-A"), Ui.QRImage("code-A", "code-B"));
            MainForm form = Open();
            Ui.Run(() => form.BtnCameraQR.PerformClick());
            CameraQR camera = Ui.Run(() => Application.OpenForms.OfType<CameraQR>().Single());
            Ui.Run(() => Ui.Find<CheckBox>(camera, "cbScanning").Checked = true);
            Ui.Run(() => camera.cbSelect.SelectedIndex = 1);
            Ui.WaitFor(() => Text(form) == "code-A\r\n");
            // Only code-B is new relative to camera 1's frame, so it alone should be appended.
            Ui.Run(() => camera.cbSelect.SelectedIndex = 2);
            Ui.WaitFor(() => Text(form) == "code-A\r\ncode-B\r\n");
            // Waits through many more frames of the same picture to show that repeated codes are
            // not appended again.
            Thread.Sleep(1000);
            Assert.Equal("code-A\r\ncode-B\r\n", Text(form));
        }

        static void UseCameras(params Bitmap[] pictures)
        {
            string dir = Ui.NewFolder();
            // Files are named by index so that ordinal name order matches array order. This holds
            // only up to ten pictures, because "10.png" sorts before "2.png".
            for (int i = 0; i < pictures.Length; i++) pictures[i].Save(Path.Combine(dir, i + ".png"));
            Environment.SetEnvironmentVariable("USBCAMERA_DIR", dir);
        }

        [Fact]
        public void CopyPutsTheTextOnTheClipboard()
        {
            MainForm form = Open();
            Ui.Run(() => Ui.Find<TextBox>(form, "TxtQRCodeParseResult").Text = "copied text");
            Click(form, "BtnCopyTxt");
            Assert.Equal("copied text", Ui.FromClipboard());
        }

        [Fact]
        public void ClipboardSwitchScansAtStartAndBringsTheWindowBack()
        {
            Ui.ToClipboard(Ui.QRImage("switch-one"));
            // The padding and upper case check that the switch is trimmed and matched in any case.
            MainForm form = Open(" -CP ");
            Assert.Equal("switch-one", Text(form));
            Assert.Equal(FormWindowState.Normal, Ui.Run(() => form.WindowState));
            Assert.True(Ui.Run(() => form.ShowInTaskbar));
        }

        [Fact]
        public void AboutOpensTheBlogWithExplorer()
        {
            string dir = Ui.NewFolder();
            string explorer = Path.Combine(dir, "explorer.exe"), opened = Path.Combine(dir, "opened");
            // The fake explorer.exe is a shell script that writes its arguments to the file
            // "opened". Putting its folder first on PATH makes it shadow any other explorer.exe.
            File.WriteAllText(explorer, "#!/bin/sh\necho \"$*\" > " + opened + "\n");
            Process.Start("chmod", "+x " + explorer).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
            MainForm form = Open();
            LinkLabel about = Ui.Find<LinkLabel>(form, "LLBHome");
            // OnClick is protected, so reflection raises the link's click without mouse input.
            Ui.Run(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(about, new object[] { EventArgs.Empty }));
            // echo ends its output with a newline, which the expected content includes.
            Ui.WaitFor(() => File.Exists(opened) && File.ReadAllText(opened) == "https://blog.example/\n");
        }

        [Fact]
        public void Switches_MatchInAnyCaseAndOnlyTheFirstMatchRuns()
        {
            var mgr = new CmdParamsHandlerMgr();
            var calls = new List<string>();
            mgr.RegCmd(() => calls.Add("screen"), Ui.Host, "-ScreenParse", "-sp");
            mgr.RegCmd(() => calls.Add("clipboard"), Ui.Host, "-ClipboardParse", "-cp");
            // Returns false when no argument matches any registered name.
            Assert.False(mgr.TriggerHandlers(new[] { "-unknown" }));
            Assert.True(mgr.TriggerHandlers(new[] { "-x", " -SCREENPARSE ", "-cp" }));
            // Only the first matching argument runs its handler, so the later "-cp" adds nothing.
            Assert.Equal(new[] { "screen" }, calls);
        }
    }
}
