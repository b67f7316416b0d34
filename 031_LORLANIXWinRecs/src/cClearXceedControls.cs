using System.Windows.Forms;
using Xceed.Editors;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Empties the input controls of a maintenance work area before it is filled or a new record
    /// starts; the counterpart of cSetXceedControlsRecordState and searched the same way (panels and
    /// group boxes recursively). The interchange list and the multiple grids are not touched: the
    /// work areas clear those on their own. Written from its callers.
    /// </summary>
    internal static class cClearXceedControls
    {
        public static void Execute(Control.ControlCollection controls)
        {
            foreach (Control ctrl in controls)
            {
                if (ctrl is MaintenanceInputBox)
                {
                    ((MaintenanceInputBox)ctrl).InputText = "";
                }
                else if (ctrl is WinCheckBox)
                {
                    ((WinCheckBox)ctrl).Checked = false;
                }
                else if (ctrl is WinTextBox)
                {
                    ctrl.Text = "";
                }
                else if (ctrl is Panel || ctrl is GroupBox)
                {
                    Execute(ctrl.Controls);
                }
            }
        }
    }
}
