using SABLib;
using System.Threading.Tasks;

namespace SABLauncher.actions
{
    /// <summary>
    /// Hands the link's parameters, as a record, to the plugin for its connectionType. Runs at
    /// once, so an exception reaches the caller.
    /// </summary>
    class LaunchAction : LauncherAction
    {
        private readonly ILauncherPlugins plugins;

        public LaunchAction(ILauncherPlugins plugins)
        {
            this.plugins = plugins;
        }

        public Task Invoke(SABUri uri)
        {
            var record = new Record(uri.Parameters);
            plugins.Invoke(record.Get("connectionType"), record);
            return Task.CompletedTask;
        }
    }
}
