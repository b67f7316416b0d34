using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The Actions menu: the record commands (Find [F4], New [F5], Edit [F6], Save [F7], Cancel [F8],
    /// Delete [F9], Verify [F11]) on the dock window manager's active module, through the record
    /// action classes. Nothing happens while no module window is active.
    /// </summary>
    public partial class fWinRecs
    {
        private IModule ActiveModule
        {
            get { return cDockWindowManager.GetInstance().ActiveModule; }
        }

        /// <summary>
        /// The find window; the chosen record is loaded into the active module, or opened in a module
        /// window of its own module.
        /// </summary>
        private void FindRecord()
        {
            IModule module = this.ActiveModule;
            if (module == null) { return; }
            cSearchResult searchResult = cRecordFind.Execute(this.CoreController, module);
            if (searchResult == null) { return; }
            eModuleID moduleID = searchResult.ModuleID;
            long recordKey = searchResult.RecordKey;
            searchResult.Dispose();
            if (recordKey <= 0) { return; }
            if (moduleID == module.ModuleElement.ModuleID) { cRecordFill.Execute(this.CoreController, module, recordKey); }
            else { this.OpenModule(moduleID, recordKey); }
        }

        /// <summary>
        /// A new record; a module whose records belong to a chart asks for the chart first.
        /// </summary>
        private void NewRecord()
        {
            cRecordNew.Execute(this.CoreController, this.ActiveModule, true);
        }

        private void EditRecord()
        {
            cRecordEdit.Execute(this.ActiveModule, eShowMessageStatus.Yes);
        }

        /// <summary>
        /// As the save prompt does: the record is verified at the save level first, and a required
        /// value missing (system or EMT) stops the save. As the profile screens' save does, the module's
        /// messages are marked stale first, so only this check's results count.
        /// </summary>
        private void SaveRecord()
        {
            IModule module = this.ActiveModule;
            if (module == null) { return; }
            module.Messages.MakeFreshMessagesStale();
            IVerifyType verifyType = cRecordVerify.Execute(module, eVerifyLevel.Save, eShowMessageStatus.Yes);
            if (eVerifyType.Error == verifyType.VerifyTypeSystem || eVerifyType.Error == verifyType.VerifyTypeEMT)
            {
                cInvalidRequiredFields.Execute();
                return;
            }
            cRecordSave.Execute(module);
        }

        private void CancelRecord()
        {
            cRecordCancel.Execute(this.ActiveModule);
        }

        private void DeleteRecord()
        {
            cRecordDelete.Execute(this.ActiveModule);
        }

        /// <summary>
        /// As the profile screens do: the module's messages are marked stale first, so a message whose rule
        /// now passes leaves the message list and only this check's results count as fresh.
        /// </summary>
        private void VerifyRecord()
        {
            this.ActiveModule?.Messages.MakeFreshMessagesStale();
            cRecordVerify.Execute(this.ActiveModule, eVerifyLevel.Full, eShowMessageStatus.Yes);
        }

        #region menu and key events

        private void mnuActionsFind_Click(object sender, SmartItemClickEventArgs e) => this.FindRecord();
        private void mnuActionsNew_Click(object sender, SmartItemClickEventArgs e) => this.NewRecord();
        private void mnuActionsEdit_Click(object sender, SmartItemClickEventArgs e) => this.EditRecord();
        private void mnuActionsSave_Click(object sender, SmartItemClickEventArgs e) => this.SaveRecord();
        private void mnuActionsCancel_Click(object sender, SmartItemClickEventArgs e) => this.CancelRecord();
        private void mnuActionsDelete_Click(object sender, SmartItemClickEventArgs e) => this.DeleteRecord();
        private void mnuActionsVerify_Click(object sender, SmartItemClickEventArgs e) => this.VerifyRecord();

        /// <summary>
        /// The Actions keys; other keys pass through untouched.
        /// </summary>
        private void fWinRecs_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F4: this.FindRecord(); break;
                case Keys.F5: this.NewRecord(); break;
                case Keys.F6: this.EditRecord(); break;
                case Keys.F7: this.SaveRecord(); break;
                case Keys.F8: this.CancelRecord(); break;
                case Keys.F9: this.DeleteRecord(); break;
                case Keys.F11: this.VerifyRecord(); break;
                default: return;
            }
            e.Handled = true;
        }

        #endregion
    }
}
