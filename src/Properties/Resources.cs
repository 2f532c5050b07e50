namespace SABLauncher.Properties
{
    /// <summary>
    /// Pictures embedded in the program. EXE_32.png is a blank placeholder for the executable icon.
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap EXE_32 =>
            new System.Drawing.Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("SABLauncher.Properties.EXE_32.png"));
    }
}
