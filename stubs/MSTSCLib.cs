// Stand-in for the Remote Desktop ActiveX client (the AxMSTSCLib and MSTSCLib interop), which is a
// Windows COM control and can't be had off Windows. It holds only the members RDPForm uses and
// connects to nothing: it paints the server, port, user name and desktop size it was handed.
using System.Drawing;
using System.Windows.Forms;

namespace MSTSCLib
{
    public class IMsRdpClientAdvancedSettings8
    {
        public int RDPPort { get; set; } = 3389;

        public string ClearTextPassword { get; set; }
    }
}

namespace AxMSTSCLib
{
    public class AxMsRdpClient9NotSafeForScripting : Control
    {
        public string Server { get; set; }

        public string UserName { get; set; }

        public int DesktopWidth { get; set; }

        public int DesktopHeight { get; set; }

        public MSTSCLib.IMsRdpClientAdvancedSettings8 AdvancedSettings9 { get; } = new MSTSCLib.IMsRdpClientAdvancedSettings8();

        public void Connect()
        {
            Text = $"Server: {Server}\nPort: {AdvancedSettings9.RDPPort}\nUser name: {UserName}\nDesktop size: {DesktopWidth} x {DesktopHeight}";
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString(Text, Font, Brushes.Black, 10, 10);
        }
    }
}
