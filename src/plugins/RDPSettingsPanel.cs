using System.Windows.Forms;

namespace SABLauncher.plugins
{
    /// <summary>
    /// Settings page for the Remote Desktop size. A stored size that is not in the list shows the
    /// first entry.
    /// </summary>
    public class RDPSettingsPanel : UserControl, ISettingsPanel
    {
        private System.ComponentModel.IContainer components = null;
        private ComboBox desktopSize;
        private Label label1;

        public RDPSettingsPanel()
        {
            InitializeComponent();
            // Set after InitializeComponent, because the drop-down only exists from then on.
            desktopSize.Items.AddRange(DesktopSize.desktopSizes);
            desktopSize.SelectedItem = DesktopSize.From(global::SABLauncher.Properties.RDP.Default.DesktopSize);
        }

        public UserControl Control => this;

        /// <summary>
        /// Stores the chosen entry's Width and Height, then persists the settings.
        /// </summary>
        public void Save()
        {
            var size = (DesktopSize)desktopSize.SelectedItem;
            global::SABLauncher.Properties.RDP.Default.DesktopSize = new System.Drawing.Size(size.Width, size.Height);
            global::SABLauncher.Properties.RDP.Default.Save();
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
            this.desktopSize = new ComboBox();
            this.label1 = new Label();
            this.SuspendLayout();
            //
            // desktopSize
            //
            this.desktopSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.desktopSize.Location = new System.Drawing.Point(67, 41);
            this.desktopSize.Name = "desktopSize";
            this.desktopSize.Size = new System.Drawing.Size(344, 21);
            this.desktopSize.TabIndex = 0;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(67, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Desktop size:";
            //
            // RDPSettingsPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.desktopSize);
            this.Name = "RDPSettingsPanel";
            this.Size = new System.Drawing.Size(577, 179);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
