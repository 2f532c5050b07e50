/*
 * Describes one desktop size choice and turns it into pixels. Width and Height of (0,0) mean the
 * primary screen's full bounds. Two values both between 1 and 99 mean a share Width/Height of the
 * screen area, kept at the screen's aspect ratio. Anything else is a fixed pixel size. From maps a
 * stored size back to an entry of the list.
 */
using System;
using System.Linq;

namespace SABLauncher.plugins
{
    class DesktopSize
    {
        public DesktopSize(int width, int height, string label)
        {
            Label = label;
            Width = width;
            Height = height;
        }

        internal string Label { get; }
        internal int Width { get; }
        internal int Height { get; }

        public override string ToString()
        {
            return Label;
        }

        public bool IsFullScreen => Width == 0 && Height == 0;

        /// <summary>
        /// Both values must lie strictly between 0 and 100, so 640 x 480 and every larger entry
        /// count as fixed pixels, while 3 x 4 counts as a fraction.
        /// </summary>
        public bool IsProportional => Width > 0 && Height > 0 && Width < 100 && Height < 100;

        public System.Drawing.Size ComputedSize()
        {
            if (IsFullScreen)
            {
                System.Drawing.Rectangle r = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                return new System.Drawing.Size(r.Width, r.Height);
            }
            else if (IsProportional)
            {
                System.Drawing.Rectangle r = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                // Example for a 1920 x 1080 screen and the 3/4 entry: ratio 1.778, area 2,073,600,
                // proportion 4/3, height sqrt(2,073,600 / 2.370) ≈ 935.3, width ≈ 1662.8, giving
                // 1662 x 935, about three quarters of the area at the screen's shape.
                double ratio = 1.0 * r.Width / r.Height;
                double area = r.Width * r.Height;
                double proportion = (1.0 * Height / Width);
                double proportionalHeight = Math.Sqrt(area / (proportion * ratio));
                double proportionalWidth = proportionalHeight * ratio;
                // The casts truncate toward zero rather than round.
                return new System.Drawing.Size((int)proportionalWidth, (int)proportionalHeight);
            }
            return new System.Drawing.Size(Width, Height);
        }

        public static DesktopSize From(System.Drawing.Size size)
        {
            // Only an exact Width and Height match finds an entry; any other size falls back to
            // the first entry, so the order of desktopSizes matters.
            return desktopSizes.FirstOrDefault(ds => ds.Width == size.Width && ds.Height == size.Height) ?? desktopSizes[0];
        }

        public static DesktopSize[] desktopSizes = new DesktopSize[]
        {
            new DesktopSize(3, 4, "Automatic (3/4 of Screen area)"),
            new DesktopSize(1, 2, "Automatic (1/2 of Screen area)"),
            new DesktopSize(0, 0, "Full Screen"),
            new DesktopSize(640, 480, "640 x 480 (4:3)"),
            new DesktopSize(800, 600, "800 x 600 (4:3)"),
            new DesktopSize(1024, 768, "1024 x 768 (4:3)"),
            new DesktopSize(1152, 768, "1152 x 768  (3:2)"),
            new DesktopSize(1280, 800, "1280 x 800 (16:10)"),
            new DesktopSize(1280, 854, "1280 x 854 (3:2)"),
            new DesktopSize(1280, 960, "1280 x 960  (4:3)"),
            new DesktopSize(1280, 1024, "1280 x 1024 (5:4)"),
            new DesktopSize(1400, 1050, "1400 x 1050 (4:3)"),
            new DesktopSize(1440, 900, "1440 x 900 (16:10)"),
            new DesktopSize(1440, 960, "1440 x 960 (3:2)"),
            new DesktopSize(1600, 1200, "1600 x 1200 (4:3)"),
            new DesktopSize(1680, 1050, "1680 x 1050 (16:10)"),
            new DesktopSize(1920, 1200, "1920 x 1200 (16:10)"),
            new DesktopSize(2048, 1536, "2048 x 1536 (4:3)"),
            new DesktopSize(2560, 1440, "2560 x 1440 (16:9)"),
            new DesktopSize(2560, 1600, "2560 x 1600 (16:10)"),
        };
    }
}
