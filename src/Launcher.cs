using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows.Forms;
using SABLauncher.actions;
using SABLib;

namespace SABLauncher
{
    interface ILauncher
    {
        /// <summary>
        /// Plugins do all their work inside the action passed here.
        /// </summary>
        void UiAction(Action action);

        IEnumerable<ILauncherPlugin> Plugins { get; }
    }

    /// <summary>
    /// Implementations are exported through MEF under this contract.
    /// </summary>
    interface ILauncherPlugin
    {
        String Name { get; }

        bool Supports(String connectionType);

        void Invoke(ILauncher launcher, string connectionType, IRecord record);

        void PopulateSettings(ISettingsForm settings);
    }

    /// <summary>
    /// Holds the plugins exported in this assembly and hands a sab: link to the one that supports
    /// its connection type.
    /// </summary>
    class Launcher : ILauncher, ILauncherPlugins, IUriHandler
    {
        public Launcher()
        {
            new CompositionContainer(new AssemblyCatalog(typeof(Launcher).Assembly)).ComposeParts(this);
        }

        [ImportMany]
        public IEnumerable<ILauncherPlugin> Plugins { get; private set; }

        /// <summary>
        /// An exception from the action is shown to the user with its message.
        /// </summary>
        public void UiAction(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "SAB Launcher", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void Invoke(string connectionType, IRecord record)
        {
            var plugin = Plugins.FirstOrDefault(p => connectionType != null && p.Supports(connectionType));
            if (plugin == null)
            {
                throw new SABMisconfiguredExeption($"Unsupported connection type: {connectionType}");
            }
            plugin.Invoke(this, connectionType, record);
        }

        /// <summary>
        /// Only sab://launch links are handled; any other link is left alone and gives false.
        /// </summary>
        public bool HandleUri(Uri uri)
        {
            var sabUri = new SABUri(uri);
            if (uri.Scheme != "sab" || sabUri.Action != "launch")
            {
                return false;
            }
            new LaunchAction(this).Invoke(sabUri);
            return true;
        }
    }
}
