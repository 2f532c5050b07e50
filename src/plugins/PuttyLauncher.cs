/*
 * Exported plugin for the ssh connection type. It starts PuTTY with the record's host, optional
 * port, user name and password on its command line, then brings the new window to the front. All
 * work runs inside ILauncher.UiAction, so a failure such as a missing executable or an unparsable
 * port is shown in a message box rather than thrown to the caller.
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
    class PuttyLauncher : ILauncherPlugin
    {
        [DllImport("USER32.DLL")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);


        public string PuttyExePath { get; set; }

        public string Name => "PuTTY SSH Launcher Plugin";

        public void Invoke(ILauncher launcher, string connectionType, IRecord record)
        {
            launcher.UiAction(() =>
            {
                string hostAndPort, username, password;
                LauncherUtils.GetCredentials(record, out hostAndPort, out username, out password);

                String puttyPath = GetPuttyPath();
                string host;
                int port;
                LauncherUtils.ParseHostAndPort(hostAndPort, out host, out port);
                string args;
                // Port 0 is what ParseHostAndPort returns when the address has no colon, and in
                // that case -P is left out.
                if (port == 0) {
                    args = $"-ssh {QuoteArgument(host)} -l {QuoteArgument(username)} -pw {QuoteArgument(password)}";
                }
                else
                {
                    args = $"-ssh {QuoteArgument(host)} -P {port} -l {QuoteArgument(username)} -pw {QuoteArgument(password)}";
                }

                using (var process = Process.Start(puttyPath, args))
                {
                    // The main window handle is read only after the process is idle for input,
                    // since the window may not exist straight after start.
                    process.WaitForInputIdle();
                    SetForegroundWindow(process.MainWindowHandle);
                }
            });
        }

        private static string QuoteArgument(string value)
        {
            // Follows the usual Windows command-line quoting. Backslashes before a quote are
            // doubled and the quote is escaped, so a"b becomes "a\"b". Trailing backslashes are
            // doubled, so x\ becomes "x\\" and does not escape the closing quote. Null becomes an
            // empty quoted argument.
            string escaped = Regex.Replace(value ?? string.Empty, @"(\\*)""", @"$1$1\""");
            escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
            return "\"" + escaped + "\"";
        }

        private String GetPuttyPath()
        {
            this.PuttyExePath = global::SABLauncher.Properties.PuTTY.Default.PuttyExe;
            // A non-empty saved setting wins. Otherwise the Program Files location is checked, and
            // the Program Files (x86) path is returned without checking that the file exists.
            if(this.PuttyExePath != null && this.PuttyExePath.Length > 0)
            {
                return this.PuttyExePath;
            }
            
            String winpgdir = Environment.GetEnvironmentVariable("ProgramFiles");
            String path = "\\PuTTY\\putty.exe";
            if (File.Exists(winpgdir + path))
            {
                return winpgdir + path;
            }
            winpgdir = Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            return winpgdir + path;
        }

        public bool Supports(string connectionType)
        {
            // Launcher.Invoke filters out a null connection type before calling this.
            return connectionType.Equals("ssh");
        }

        public void PopulateSettings(ISettingsForm settings)
        {
            settings.Add("PuTTY", new PuttySettingsPanel());
        }
    }
}
