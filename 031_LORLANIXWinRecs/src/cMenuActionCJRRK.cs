/*
 * Provides the Actions menu for the CurrentCJRRK module: a single "Link CJRR Record to Abstract"
 * entry whose click saves the record if needed, checks the FK50 fields that linking uses, and
 * opens fCJRRAbstractList modally. The list's RecordID decides what happens next: a negative ID
 * stops, zero clears three link fields and saves after verification, and a positive ID is built
 * into a cLaunchCJRR whose Changed flag decides whether the visit link window opens. GetMenu must
 * run before clicks or Dispose have any items to act on; Dispose unhooks the handler and nulls
 * Module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using System;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;

namespace LORLANIX.WinRecs
{
    internal class cMenuActionCJRRK : IDisposable
    {
        #region Classes
        /// <summary>
        /// Parent item returned by GetMenu; it stays null until then and is replaced by a new item
        /// on every call.
        /// </summary>
        private SmartItem mnuActions;
        /// <summary>
        /// The child entry carrying the click handler; its Visible value is copied to the parent.
        /// </summary>
        private SmartItem mnuLinkAbstract;
        #endregion
        #region Constructors

        /// <summary>
        /// Stores the references only; menu items are created later by GetMenu, and a null module
        /// is caught by the click handler rather than here.
        /// </summary>
        public cMenuActionCJRRK(ICoreController coreController, IModule module)
        {
            CoreController = coreController;
            Module = module;
        }

        #endregion
        #region Destructor

        ~cMenuActionCJRRK()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        #endregion
        #region properties
        #region CoreController

        /// <summary>
        /// Used to construct fCJRRAbstractList, while the permission check goes through
        /// Module.CoreController.
        /// </summary>
        private ICoreController CoreController { get; set; }

        #endregion
        #region Module

        /// <summary>
        /// Nulled by Dispose, so any later click returns at the handler's first check.
        /// </summary>
        private IModule Module { get; set; }

        #endregion
        #endregion
        #region public methods

        /// <summary>
        /// Creates fresh items on each call and returns the parent; cMenuCJRRK adds the result to
        /// its menu bar.
        /// </summary>
        public SmartItem GetMenu()
        {
            BuildMenu();
            return mnuActions;
        }

        private void BuildMenu()
        {
            this.mnuActions = new MainMenuItem();
            this.mnuLinkAbstract = new MenuItem();

            this.mnuActions.Items.AddRange(new SmartItem[] {
            this.mnuLinkAbstract});
            this.mnuActions.Name = "mnuActions";
            this.mnuActions.Text = "Actions";

            this.mnuLinkAbstract.Name = "mnuLinkAbstract";
            this.mnuLinkAbstract.Text = "Link CJRR Record to Abstract";
            this.mnuLinkAbstract.Click += new SmartItemClickEventHandler(this.mnuLinkAbstract_Click);

            // The whole Actions menu is hidden whenever its single entry is hidden.
            this.mnuActions.Visible = this.mnuLinkAbstract.Visible;
        }

        private void mnuLinkAbstract_Click(object sender, EventArgs e)
        {
            // Silent exit; the null test must stay first to guard the dereferences after it,
            // followed by the Idle state and an Edit access of No for CurrentCJRRK.
            if (Module == null ||
                Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle ||
                Module.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCJRRK][eOperation.Edit] == eOperationAccess.No)
            {
                return;
            }

            // New or edited records must be saved before linking; No ends the click without
            // changes.
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.New ||
                Module.ModuleElement.RecordElement.RecordState == eRecordState.Edit)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Before the CJRR can be linked to an abstract the record must be saved. Do you wish to save this record?") == eMessageResponse.NO)
                {
                    return;
                }

                cRecordSave.Execute(Module);
            }

            // Not an else, so this test sees the state left by any save above; unsaved changes on
            // a Read record (IsUpdateValue) lead to a silent switch into edit and a save.
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Read)
            {
                if (Module.IsUpdateValue)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "Before the CJRR can be linked to an abstract the record must be saved. Changes were made to the record, but you are not currently in edit mode. Would you like to save anyway?") == eMessageResponse.NO)
                    {
                        return;
                    }

                    cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
                    cRecordSave.Execute(Module);
                }
            }

            // A chart number of 0 after ParseLong is a hard stop, because the same value is what
            // the abstract list receives below.
            if (cCommonMethods.ParseLong(Module.Fields["FK50121"].FieldElements[1][eFieldValueKey.System]) == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "The CJRR to Abstract linking requires the Chart Number field to syncronize");
                return;
            }

            // make sure that enough fields are entered to do the link before opening linking List
            if (cCommonMethods.ParseLong(Module.Fields["FK50017"].FieldElements[1][eFieldValueKey.System]) == 0 ||
                !cCommonMethods.IsDate(Module.Fields["FK50018"].FieldElements[1][eFieldValueKey.System]) ||
                !cCommonMethods.IsTime(Module.Fields["FK50019"].FieldElements[1][eFieldValueKey.System]) ||
                cCommonMethods.ParseLong(Module.Fields["FK50124"].FieldElements[1][eFieldValueKey.System]) == 0 ||
                cCommonMethods.ParseLong(Module.Fields["FK50123"].FieldElements[1][eFieldValueKey.System]) == 0)
            {
                // Missing values here only warn: with Yes, for example, an invalid admit date
                // still lets the list open.
                if (cShowMessageWindow.Execute(eMessageType.Question, "The CJRR to Abstract linking uses the fields: Abstract Institution Number, Admit Date, Admit Time, Type of Replacement, and Side(location). One (or more) of these values has not been entered, this could impact the systems ability to syncronize. Would you like to proceed anyway?") == eMessageResponse.NO)
                    return;
            }

            // The modal dialog must close before RecordID is read.
            fCJRRAbstractList LinkList = new fCJRRAbstractList(CoreController, cCommonMethods.ParseLong(Module.Fields["FK50121"].FieldElements[1][eFieldValueKey.System]));
            LinkList.ShowDialog();

            long selectedRecID = LinkList.RecordID;

            // Tested before zero so that only positive IDs continue to the linking step.
            if (selectedRecID < 0) //person quit
                return;

            if (selectedRecID == 0) //sync was cleared
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "The CJRR to Abstract link will be cleared. Would you like to proceed?") == eMessageResponse.NO)
                    return;

                // Zeroing happens before cRecordEdit, then a full verify runs without showing
                // messages.
                Module.Fields["FK50014"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK50015"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK50016"].FieldElements[1][eFieldValueKey.System] = "0";

                cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
                IVerifyType verify = cRecordVerify.Execute(Module, eVerifyLevel.Full, eShowMessageStatus.Skip);

                // Either error type skips the save and shows the required-fields notice, leaving
                // the zeroed fields unsaved in the module.
                if (verify.VerifyTypeSystem == eVerifyType.Error ||
                    verify.VerifyTypeEMT == eVerifyType.Error)
                {
                    cInvalidRequiredFields.Execute();
                    return;
                }

                cRecordSave.Execute(Module);
                return;
            }

            cLaunchCJRR cjrr = new cLaunchCJRR();

            // The information message needs both a false Build and an invalid intervention, and
            // showing it does not return, so the Changed check below still runs.
            if (!cjrr.Build(selectedRecID, Module.ModuleDataAccess.RecordKey) && !cjrr.ValidInterventionCJRR)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "The abstract visit selected can not be linked because it does not have valid CJRR intervention code");
            }

            // The visit link window opens only when cjrr reports a change.
            if (cjrr.Changed)
                cShowCJRRVisitLinkWindow.Execute(Module, cjrr);
        }

        #endregion
        #region IDisposable members

        /// <summary>
        /// Dispose method for objects that are being exposed to consumers. Implements the IDisposable pattern. With this pattern,
        /// one implementation serves both the disposer and finalization code paths.
        /// </summary>
        public void Dispose()
        {
            // Dispose of the contained resources
            Dispose(disposing: true);
            // Dispose can be invoked multiple times, so tell the Runtime that the Finalizer method need not be called.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Guards Dispose(bool) so that repeated calls do nothing.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Release managed and unmanaged resources
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            // The finalizer path skips this block and only sets the flag.
            if (disposing)
            {
                // Dispose of the contained resources
                Module = null;

                // Unhooks and disposes the child before its parent; the null checks handle
                // disposal without a prior GetMenu.
                if (mnuLinkAbstract != null)
                {
                    // Unregister the event handler
                    mnuLinkAbstract.Click -= new SmartItemClickEventHandler(mnuLinkAbstract_Click);
                    // Dispose of the SmartUI control resource
                    mnuLinkAbstract.Dispose();
                }

                if (mnuActions != null)
                {
                    // Dispose of the SmartUI control resource
                    mnuActions.Dispose();
                }
            }
            disposed = true;
        }

        #endregion
    }
}
