/*
 * Settings panel for the WinSCP path. The constructor shows the saved value, Browse replaces it
 * with a chosen .exe file, and the setting changes only once Save stores and persists it.
 */
using SABLauncher.plugins;
using System;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using SABLauncher.Properties;

namespace SABLauncher.plugins
{
    public class WinSCPSettingsPanel : UserControl, ISettingsPanel
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox winscpExe;
        private Button browseWinscpExe;
        private Label label1;
        private TextBox textBox1;
        private PictureBox pictureBox1;

        public WinSCPSettingsPanel()
        {
            // Must come first, since it creates the winscpExe box that the next line fills.
            InitializeComponent();
            winscpExe.Text = global::SABLauncher.Properties.WinSCP.Default.WinscpExe;
        }

        public UserControl Control => this;

        public void Save()
        {
            // An empty value is saved as is and makes WinSCPLauncher fall back to looking in the
            // Program Files folders.
            global::SABLauncher.Properties.WinSCP.Default.WinscpExe = winscpExe.Text;
            global::SABLauncher.Properties.WinSCP.Default.Save();
        }

        private void BrowseWinscpExe_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog
            {
                InitialDirectory = Environment.GetEnvironmentVariable("ProgramFiles(x86)"),
                Filter = "Executable files (*.exe)|*.exe",
                FilterIndex = 1,
                RestoreDirectory = true
            })
            {
                // Cancelling leaves the current text as it was.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    winscpExe.Text = openFileDialog.FileName;
                }
            }
        }

        private void WinSCPSettingsPanel_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the same layout as the PuTTY panel: icon, label, path box with Browse button, and
        /// read-only help text, with the Click and Load handlers wired.
        /// </summary>
        private void InitializeComponent()
        {
            this.winscpExe = new TextBox();
            this.browseWinscpExe = new Button();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            //
            // winscpExe
            //
            this.winscpExe.Location = new System.Drawing.Point(67, 41);
            this.winscpExe.Name = "winscpExe";
            this.winscpExe.Size = new System.Drawing.Size(344, 20);
            this.winscpExe.TabIndex = 0;
            //
            // browseWinscpExe
            //
            this.browseWinscpExe.Location = new System.Drawing.Point(404, 40);
            this.browseWinscpExe.Name = "browseWinscpExe";
            this.browseWinscpExe.Size = new System.Drawing.Size(75, 20);
            this.browseWinscpExe.TabIndex = 1;
            this.browseWinscpExe.Text = "Browse";
            this.browseWinscpExe.UseVisualStyleBackColor = true;
            this.browseWinscpExe.Click += new EventHandler(this.BrowseWinscpExe_Click);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(67, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "WinSCP executable path:";
            //
            // textBox1
            //
            this.textBox1.Location = new System.Drawing.Point(70, 67);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(412, 78);
            this.textBox1.TabIndex = 4;
            this.textBox1.Text = "When no path is provided, winscp.exe from C:\\Program Files (x86)\\WinSCP\\ or\r\n C:\\Program Files\\WinSCP\\ will be used if available.";
            //
            // pictureBox1
            //
            this.pictureBox1.Image = Resources.EXE_32;
            this.pictureBox1.Location = new System.Drawing.Point(23, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(38, 39);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            //
            // WinSCPSettingsPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.browseWinscpExe);
            this.Controls.Add(this.winscpExe);
            this.Name = "WinSCPSettingsPanel";
            this.Size = new System.Drawing.Size(584, 179);
            this.Load += new EventHandler(this.WinSCPSettingsPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
