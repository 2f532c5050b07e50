/*
 * Exported plugin for the mstsc connection type. It opens an RDPForm titled with the record's
 * address, shows it, and asks it to connect with the parsed host, port, user name and password.
 * Errors surface through ILauncher.UiAction.
 */
using System;
using AxMSTSCLib;
using MSTSCLib;

namespace SABLauncher.plugins
{
    [System.ComponentModel.Composition.Export(typeof(ILauncherPlugin))]
    class RDPLauncher : ILauncherPlugin
    {
        public string Name => "Remote Desktop Launcher Plugin";

        private RDPForm OpenRDP()
        {
            return new RDPForm();
        }

        public void Invoke(ILauncher launcher, string connectionType, IRecord record)
        {
            launcher.UiAction(() =>
            {
                var rdp = OpenRDP();

                string hostAndPort, username, password;
                LauncherUtils.GetCredentials(record, out hostAndPort, out username, out password);
                // The title uses the unparsed address, so srv:3390 gives the title "srv:3390 -
                // RDP".
                rdp.Text = hostAndPort + " - RDP";

                string host;
                int port;
                // When the address has no colon, port is 0, and it is passed to Connect as such.
                LauncherUtils.ParseHostAndPort(hostAndPort, out host, out port);
                rdp.Show();
                rdp.Connect(
                    host,
                    port,
                    username,
                    password
                );
            });
        }

        public bool Supports(string connectionType)
        {
            return connectionType.Equals("mstsc");
        }

        public void PopulateSettings(ISettingsForm settings)
        {
            settings.Add("Remote Desktop", new RDPSettingsPanel());
        }
    }
}
