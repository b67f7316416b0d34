using System;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// The new value of a MaintenanceInputBox (its ValueChanged event). Written from its callers
    /// (HospitalElementAccount, RegionElementAccount).
    /// </summary>
    public class MaintenanceInputValueChangedEventArgs : EventArgs
    {
        public MaintenanceInputValueChangedEventArgs(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }
}
