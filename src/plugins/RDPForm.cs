using System.Windows.Forms;
using AxMSTSCLib;

namespace SABLauncher.plugins
{
    /// <summary>
    /// Window hosting the Remote Desktop client, which fills it.
    /// </summary>
    public class RDPForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private AxMsRdpClient9NotSafeForScripting rdpClient;

        public RDPForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Port 0 means none was stored, so the client keeps its default. The desktop and the
        /// window's client area take the size chosen in the Remote Desktop settings.
        /// </summary>
        public void Connect(string host, int port, string username, string password)
        {
            rdpClient.Server = host;
            if (port != 0)
            {
                rdpClient.AdvancedSettings9.RDPPort = port;
            }
            rdpClient.UserName = username;
            rdpClient.AdvancedSettings9.ClearTextPassword = password;

            System.Drawing.Size size = DesktopSize.From(global::SABLauncher.Properties.RDP.Default.DesktopSize).ComputedSize();
            rdpClient.DesktopWidth = size.Width;
            rdpClient.DesktopHeight = size.Height;
            ClientSize = size;
            rdpClient.Connect();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rdpClient = new AxMsRdpClient9NotSafeForScripting();
            this.SuspendLayout();
            //
            // rdpClient
            //
            this.rdpClient.Dock = DockStyle.Fill;
            this.rdpClient.Name = "rdpClient";
            this.rdpClient.TabIndex = 0;
            //
            // RDPForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.rdpClient);
            this.Name = "RDPForm";
            this.ResumeLayout(false);
        }
    }
}
