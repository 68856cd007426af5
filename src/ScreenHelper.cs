/*
 * Gives each attached monitor's physical pixel bounds alongside the bounds Windows Forms reports,
 * so that a point in raw pixels can be mapped to its monitor. GetScreenRawBounds asks the display
 * driver through EnumDisplaySettings for the mode's pixel size, then scales the logical origin by
 * the ratio of raw to logical width. The list is built once, when the class is first initialised,
 * so later monitor or scaling changes are not picked up. PosInScreen searches that cached list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QRCodeTools
{
    public static class ScreenHelper
    {
        [DllImport("user32.dll")]
        public static extern bool SetProcessDPIAware();
        [DllImport("user32.dll")]
        private static extern bool EnumDisplaySettings(string deviceName, int modeNum, ref DevMode devMode);
        /// <summary>
        /// Snapshot taken during type initialisation; every later call to AllScreenSizes returns
        /// this same list instance.
        /// </summary>
        private static readonly List<ScreenSize> screenSizes = Screen.AllScreens.Select(e => new ScreenSize()
        {
            DeviceName = e.DeviceName,
            Bounds = e.Bounds,
            RawBounds = GetScreenRawBounds(e)
        }).ToList();

        public static List<ScreenSize> AllScreenSizes => screenSizes;

        public static Size GetScreenRawResolution(Screen screen)
        {
            var devMode = new DevMode();
            // Starts at mode -1 (the current settings) and, while the call fails, moves on to mode
            // indexes 0, 1, … for at most 10 tries in all; if every try fails, the width and
            // height stay 0.
            for (int modeNum = -1, i = 0; EnumDisplaySettings(screen.DeviceName, modeNum, ref devMode) is false && 10 > i; modeNum++, i++) ;
            return new Size(devMode.PelsWidth, devMode.PelsHeight);
        }

        public static Rectangle GetScreenRawBounds(Screen screen)
        {
            var devMode = new DevMode();
            int modeNum, i;
            for (modeNum = -1, i = 0; EnumDisplaySettings(screen.DeviceName, modeNum, ref devMode) is false && 10 > i; modeNum++, i++) ;
            // Only the width ratio is used, for both axes: with a raw width of 2880 and a logical
            // width of 1920 the factor is 1.5, so a logical X of 1920 becomes a raw X of 2880.
            var dpiFactor = (double)devMode.PelsWidth / screen.Bounds.Width;
            return new Rectangle((int)(screen.Bounds.X * dpiFactor), (int)(screen.Bounds.Y * dpiFactor), devMode.PelsWidth, devMode.PelsHeight);
        }

        public static ScreenSize PosInScreen(System.Drawing.Point pos)
        {
            // The point must be in raw pixels, because it is tested against RawBounds; it returns
            // the default value when no screen contains it.
            return AllScreenSizes.FirstOrDefault(e => e.RawBounds.Contains(pos));
        }

        /// <summary>
        /// Managed mirror of the ANSI display-mode record that EnumDisplaySettings fills; only
        /// PelsWidth and PelsHeight are read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct DevMode
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string DeviceName;
            public short SpecVersion;
            public short DriverVersion;
            public short Size;
            public short DriverExtra;
            public int Fields;
            public short Orientation;
            public short PaperSize;
            public short PaperLength;
            public short PaperWidth;
            public short Scale;
            public short Copies;
            public short DefaultSource;
            public short PrintQuality;
            public short Color;
            public short Duplex;
            public short YResolution;
            public short TTOption;
            public short Collate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string FormName;
            public short LogPixels;
            public short BitsPerPel;
            public int PelsWidth;
            public int PelsHeight;
            public int DisplayFlags;
            public int DisplayFrequency;
            public int ICMMethod;
            public int ICMIntent;
            public int MediaType;
            public int DitherType;
            public int Reserved1;
            public int Reserved2;
            public int PanningWidth;
            public int PanningHeight;
        }
    }
}
