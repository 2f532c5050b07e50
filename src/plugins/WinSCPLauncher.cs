/*
 * Exported plugin for scp, sftp, ftps and ftp that starts WinSCP with one session URL built from
 * the record's credentials and address, then brings its window to the front. The executable is
 * looked up the same way as for PuTTY, and failures are reported through ILauncher.UiAction.
 */
using SABLauncher.plugins;
using System;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using SABLauncher.Properties;

namespace SABLauncher.plugins
{
    [Export(typeof(ILauncherPlugin))]
    class WinSCPLauncher : ILauncherPlugin
    {
        [DllImport("USER32.DLL")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        public string WinscpExePath { get; set; }

        public string Name => "WinSCP Launcher Plugin";

        public void Invoke(ILauncher launcher, string connectionType, IRecord record)
        {
            launcher.UiAction(() =>
            {
                string hostAndPort, username, password;
                LauncherUtils.GetCredentials(record, out hostAndPort, out username, out password);
                
                String winscpPath = GetWinSCPPath();
                string args = QuoteArgument($"{connectionType}://{Uri.EscapeDataString(username ?? string.Empty)}:{Uri.EscapeDataString(password ?? string.Empty)}@{hostAndPort}");
                using (var process = Process.Start(winscpPath, args))
                {
                    // Waiting for input idle gives the process time to create the main window
                    // whose handle is passed on next.
                    process.WaitForInputIdle();
                    SetForegroundWindow(process.MainWindowHandle);
                }
            });
        }

        private static string QuoteArgument(string value)
        {
            string escaped = Regex.Replace(value ?? string.Empty, @"(\\*)""", @"$1$1\""");
            escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
            return "\"" + escaped + "\"";
        }

        private String GetWinSCPPath()
        {
            // A non-empty saved setting wins. Otherwise Program Files is checked, and the Program
            // Files (x86) path is returned even if that file does not exist.
            this.WinscpExePath = global::SABLauncher.Properties.WinSCP.Default.WinscpExe;
            if(this.WinscpExePath != null && this.WinscpExePath.Length > 0)
            {
                return this.WinscpExePath;
            }

            String winpgdir = Environment.GetEnvironmentVariable("ProgramFiles");
            String path = "\\WinSCP\\winscp.exe";
            if (File.Exists(winpgdir + path))
            {
                return winpgdir + path;
            }
            winpgdir = Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            return winpgdir + path;
        }

        public bool Supports(string connectionType)
        {
            return connectionType.Equals("scp") || connectionType.Equals("sftp") || connectionType.Equals("ftps") || connectionType.Equals("ftp");
        }

        public void PopulateSettings(ISettingsForm settings)
        {
            settings.Add("WinSCP", new WinSCPSettingsPanel());
        }
    }
}
