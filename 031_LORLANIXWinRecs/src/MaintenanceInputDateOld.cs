using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The older date input of the maintenance screens: a container whose editors
    /// cSetXceedControlsRecordState reaches through its Controls (its only caller).
    /// </summary>
    public class MaintenanceInputDateOld : UserControl
    {
    }
}
