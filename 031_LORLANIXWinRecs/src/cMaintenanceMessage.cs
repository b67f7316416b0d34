namespace LORLANIX.WinRecs
{
    /// <summary>
    /// One validation message of a maintenance work area: the input control it belongs to, its
    /// number (the key MaintenanceMessageHide removes it by) and its text; ShowMessage says whether
    /// the check failed. Written from its callers (cSharedValidateMessages and the work areas).
    /// </summary>
    public class cMaintenanceMessage
    {
        public cMaintenanceMessage(string controlName, string messageNumber, string messageText)
        {
            this.ControlName = controlName;
            this.MessageNumber = messageNumber;
            this.MessageText = messageText;
        }

        public string ControlName { get; set; }
        public string MessageNumber { get; set; }
        public string MessageText { get; set; }
        public bool ShowMessage { get; set; }
    }
}
