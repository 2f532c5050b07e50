/*
 * Exception thrown by Launcher.Invoke when no plugin supports the given connection type.
 */
using SABLib;
using System;

namespace SABLauncher.actions
{
    class SABMisconfiguredExeption: Exception
    {
        public SABMisconfiguredExeption(string message): base(message)
        {

        }
    }
}
