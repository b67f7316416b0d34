/*
 * Event data for update notifications. A handler sets ProceedWithInstallUpdate to say whether to
 * install.
 */
using System;

namespace LORLANIX.DynamicLoad
{
    public class UpdateAvailableEventArgs:EventArgs
    {
        public bool ProceedWithInstallUpdate { get; set; }
    }

    public class UpdateInstalledEventArgs : EventArgs
    {
        
    }
}
