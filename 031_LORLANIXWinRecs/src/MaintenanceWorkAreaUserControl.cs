using System;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Base of the maintenance work areas that fMaintenance hosts through MaintenanceWorkArea.Build:
    /// it holds the IMaintenanceWorkAreaType events and flags and the On* methods that raise them.
    /// Written from the work areas that derive from it.
    /// </summary>
    public class MaintenanceWorkAreaUserControl : UserControl, IMaintenanceWorkAreaType
    {
        public event MaintenanceProgressUpdateMaximumEvent MaintenanceProgressUpdateMaximum;
        public event MaintenanceProgressUpdateValueEvent MaintenanceProgressUpdateValue;
        public event MaintenanceMessageShowEvent MaintenanceMessageShow;
        public event MaintenanceMessageHideEvent MaintenanceMessageHide;
        public event MaintenanceInputFocusEvent MaintenanceFieldFocus;
        public event EventHandler MaintenanceInterchangeChanged;

        public bool VisibleProgressBar { get; protected set; }
        public bool VisibleMessageView { get; protected set; }
        public bool VisibleStatusBar { get; protected set; }
        public bool IsUpdated { get; protected set; }

        public virtual void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings) { }

        public virtual bool ExecuteMenu(eMaintenanceMenu maintenanceMenu) => false;

        public virtual bool ExecuteAction(eMaintenanceAction maintenanceAction) => false;

        public virtual void KeepSettings() { }

        protected void OnMaintenanceProgressUpdateMaximum(int maximum) => MaintenanceProgressUpdateMaximum?.Invoke(maximum);

        protected void OnMaintenanceProgressUpdateValue(int value) => MaintenanceProgressUpdateValue?.Invoke(value);

        protected void OnMaintenanceMessageShow(string maintenanceInputControl, string messageKey, string messageText) => MaintenanceMessageShow?.Invoke(maintenanceInputControl, messageKey, messageText);

        protected void OnMaintenanceMessageShow(cMaintenanceMessage maintenanceMessage) => OnMaintenanceMessageShow(maintenanceMessage.ControlName, maintenanceMessage.MessageNumber, maintenanceMessage.MessageText);

        protected void OnMaintenanceMessageHide(string messageKey) => MaintenanceMessageHide?.Invoke(messageKey);

        protected void OnMaintenanceFieldFocus(MaintenanceInputBox maintenanceInputBox) => MaintenanceFieldFocus?.Invoke(maintenanceInputBox);

        protected void OnMaintenanceInterchangeChanged() => MaintenanceInterchangeChanged?.Invoke(this, EventArgs.Empty);
    }
}
