/*
 * Enables or disables the editable controls in a collection, walking panels, group boxes and
 * MaintenanceInputDateOld containers recursively. Maintenance input, grid and interchange controls
 * get the state through their own EnableControl, while Xceed text boxes, combo boxes, check boxes,
 * buttons and DataGridViews get Enabled set directly plus a back colour. Controls of any other
 * type are skipped. A control named wbtnProfileLinks ends up enabled whatever the state.
 */
using System.Drawing;
using System.Windows.Forms;
using Xceed.Editors;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// This class displays user input boxes for the maintenance module that is loaded.
    /// </summary>
    internal static class cSetXceedControlsRecordState
    {
        /// <summary>
        /// This method sets all the control to enable or readonly according to an individual's
        /// manager rights (which option's have been set up for that manager).
        /// </summary>
        /// <param name="controls"></param>
        /// <param name="state"></param>
        public static void Execute(Control.ControlCollection controls, bool state)
        {
            foreach (Control ctrl in controls)
            {
                   
                    // Only the first matching type test in this chain applies to each control.
                    if (ctrl is MaintenanceInputBox)
                    {
                        ((MaintenanceInputBox)ctrl).EnableControl(state);
                    }
                    else if (ctrl is MaintenanceMultipleGrid)
                    {
                        ((MaintenanceMultipleGrid)ctrl).EnableControl(state);
                    }
                    else if (ctrl is MaintenanceInterchange)
                    {
                        ((MaintenanceInterchange)ctrl).EnableControl(state);
                    }
                    else if (ctrl is Panel)
                    {
                        // Recursing here reaches controls nested at any depth inside panels.
                        Execute(ctrl.Controls, state);
                    }
                    else if ( (ctrl is WinTextBox || ctrl is WinComboBox|| ctrl is WinCheckBox || ctrl is WinButton || ctrl is DataGridView))
                    {

                        ctrl.Enabled = state;

                        // Check boxes keep their back colour; other controls turn ControlLight
                        // when state is false and Window when true, so a disabled text box shows
                        // grey.
                        if (!state && !(ctrl is WinCheckBox))
                        {
                            ctrl.BackColor = System.Drawing.SystemColors.ControlLight;
                        }
                        else if (!(ctrl is WinCheckBox))
                        {
                            ctrl.BackColor = System.Drawing.SystemColors.Window;
                        }

                    }
                    else if (ctrl is MaintenanceInputDateOld)
                    {
                        Execute(ctrl.Controls, state);
                    }
                    else if (ctrl is GroupBox)
                    {
                        Execute(ctrl.Controls, state);
                    }
                    // This runs after the type branches, so the profile links button is re-enabled
                    // even when state is false.
                    if (ctrl.Name == "wbtnProfileLinks")
                    {
                        ctrl.Enabled = true;
                    }
                }
            



        }
    }
}
