using System;
using System.Collections.Generic;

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
}
