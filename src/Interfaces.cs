/*
 * Contracts shared by the launcher and its plugins: handling an incoming link, adding a labelled
 * settings panel, running an action for a SABUri, dispatching a record by connection type, and
 * reading record values by key, with GetOr taking a fallback.
 */
using SABLib;
using SABLauncher.plugins;
using System.Windows.Forms;

namespace SABLauncher
{
    public interface IUriHandler
    {
        bool HandleUri(System.Uri uri);
    }

    interface ISettingsForm
    {
        void Add(string menuLabel, ISettingsPanel panel);
    }

    interface LauncherAction
    {
        System.Threading.Tasks.Task Invoke(SABUri uri);
    }

    interface ILauncherPlugins
    {
        void Invoke(string connectionType, IRecord record);
    }

    public interface IRecord
    {
        string Get(string key);
        string GetOr(string key, string defaultValue);
    }
}

namespace SABLauncher.plugins
{
    public interface ISettingsPanel
    {
        UserControl Control { get; }
        void Save();
    }
}
