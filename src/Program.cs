using System;
using System.Windows.Forms;

namespace SABLauncher
{
    static class Program
    {
        /// <summary>
        /// With a sab: link, launches it and runs while the window it opened is open. With no
        /// argument, opens the settings window.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var launcher = new Launcher();
            if (args.Length == 0)
            {
                Application.Run(new SettingsForm(launcher));
                return;
            }

            launcher.UiAction(() => launcher.HandleUri(new Uri(args[0])));
            if (Application.OpenForms.Count > 0)
            {
                Application.Run(Application.OpenForms[0]);
            }
        }
    }
}
