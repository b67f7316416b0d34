/*
 * Builds the Actions drop-down for one assessment module and runs its four commands against that
 * module's open record. BuildMenu picks which items to attach from the module's ModuleID, and
 * always appends the re-set update status item last. GetMenu must be called before any item or
 * Click wiring exists. Each click handler returns when no record is loaded (Idle). It also stops
 * with a message when field FK203504 holds "27089", which the messages describe as submitted.
 * Changing the assessment type saves the current record, opens a module of the chosen type filled
 * from the same record key, copies type-specific fields across, and closes the original module.
 */
using System;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Holds the items it creates and the controller and module they act on. Dispose drops both
    /// references, so a handler that still runs afterwards sees a null Module and returns at once.
    /// </summary>
    class cMenuActionCCRS : IDisposable
    {
        /// <summary>
        /// Each BuildMenu call assigns these afresh. mnuAction is the top-level item the others go
        /// under. An item whose module-ID test fails in BuildMenu is still created but never
        /// attached.
        /// </summary>
        Xceed.SmartUI.SmartItem mnuAction;
        Xceed.SmartUI.SmartItem mnuChgAssessType;
        Xceed.SmartUI.SmartItem mnuChgAssessLink;
        Xceed.SmartUI.SmartItem mnuReSetSaveStatus;
        Xceed.SmartUI.SmartItem mnuDefaultAssessment;

        private ICoreController CoreController { get; set; }

        private IModule Module { get; set; }

        /// <summary>
        /// Set at the end of Dispose(bool), so a repeated call returns without doing anything.
        /// </summary>
        private bool disposed = false;

        public cMenuActionCCRS(ICoreController coreController, IModule module)
        {
            CoreController = coreController;
            Module = module;
        }

        /// <summary>
        /// Runs only when Dispose was never called, since Dispose suppresses finalization. Passing
        /// false leaves the menu items alone and only sets the flag.
        /// </summary>
        ~cMenuActionCCRS()
        {
            Dispose(false);
        }

        /// <summary>
        /// Each call builds a new set of items and overwrites the fields that point to them, then
        /// returns the new top-level item.
        /// </summary>
        public Xceed.SmartUI.SmartItem GetMenu()
        {
            BuildMenu();
            return mnuAction;
        }

        /// <summary>
        /// Menu order follows the AddRange calls: change type, change link, default values, then
        /// re-set update status. The first three each appear only for certain module IDs.
        /// </summary>
        private void BuildMenu()
        {
            mnuAction = new MainMenuItem();
            mnuChgAssessType = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            mnuChgAssessLink = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            mnuReSetSaveStatus = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            mnuDefaultAssessment = new Xceed.SmartUI.Controls.MenuBar.MenuItem();

            // 
            // mnuAction
            // 
            mnuAction.Name = "mnuAction";
            mnuAction.Text = "Actions";
            // 
            // mnuReSetSaveStatus
            // 
            mnuReSetSaveStatus.Name = "mnuReSetSaveStatus";
            mnuReSetSaveStatus.Text = " Re-set Record Update Status ";
            // Configured here but added only after the conditional items, so it always ends the
            // menu whatever the module ID is.
            mnuReSetSaveStatus.Click += new Xceed.SmartUI.SmartItemClickEventHandler(mnuReSetSaveStatus_Click);
            mnuReSetSaveStatus.Visible = true;

            // Change assessment type
            if ((eModuleID)Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_09
                || (eModuleID)Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_17
                || (eModuleID)Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_05)
            {
                // 
                // mnuChgAssessment
                // 
                mnuChgAssessType.Name = "mnuChgAssessType";
                // Only CurrentCCRS_09, _17 and _05 get this item, the same three IDs
                // mnuChgAssessType_Click can switch to. The text comes from the string resource
                // table, not a literal.
                mnuChgAssessType.Text = Module.CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ChangeAssessType];
                mnuChgAssessType.Click += new Xceed.SmartUI.SmartItemClickEventHandler(mnuChgAssessType_Click);
                mnuChgAssessType.Visible = true;

                mnuAction.Items.AddRange(new SmartItem[] { mnuChgAssessType });
            }

            // Change Link
            if ((eModuleID)Module.ModuleElement.ModuleID != eModuleID.CurrentCCRS_0A)
            {
                // 
                // mnuChgAssessLink
                // 
                mnuChgAssessLink.Name = "mnuChgAssessLink";
                // Every module except CurrentCCRS_0A gets the link item.
                mnuChgAssessLink.Text = Module.CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ChangeAssessLink];
                mnuChgAssessLink.Click += new Xceed.SmartUI.SmartItemClickEventHandler(mnuChgAssessLink_Click);
                mnuChgAssessLink.Visible = true;

                mnuAction.Items.AddRange(new SmartItem[] { mnuChgAssessLink });
            }

            // Default Assessment
            if ((eModuleID)Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_01
                || (eModuleID)Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_09
                || (eModuleID)Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_17
                || (eModuleID)Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_05)
            {
                // 
                // mnuDefaultAssessment
                // 
                mnuDefaultAssessment.Name = "mnuDefaultAssessment";
                // CurrentCCRS_01 gets this item in addition to the three types that can change
                // type. For example, a _01 module shows change link and default values but not
                // change type.
                mnuDefaultAssessment.Text = "Default Values From Previous Assessment";
                mnuDefaultAssessment.Click += new Xceed.SmartUI.SmartItemClickEventHandler(mnuDefaultAssessment_Click);
                mnuDefaultAssessment.Visible = true;

                mnuAction.Items.AddRange(new SmartItem[] { mnuDefaultAssessment });
            }

            // Re-set renction status
            mnuAction.Items.AddRange(new SmartItem[] { mnuReSetSaveStatus });

            mnuAction.Visible = true;
        }

        /// <summary>
        /// Moves the open record to another assessment module. The user picks a type, and the
        /// original record is saved with new type codes. A module of that type is then created and
        /// filled from the same record key, fields are copied across, and the original is closed.
        /// Edit and auto-save profile settings are off during the move. They are restored on the
        /// fill-failure path and on the success path.
        /// </summary>
        private void mnuChgAssessType_Click(object sender, EventArgs e)
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;

            // Index 1 with the System key is the stored value every handler in this class compares
            // against.
            if (Module.Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27089")
            {
                cShowMessageWindow.Execute(eMessageType.Information, "This record has been submitted, the assessment type can not be changed");
                return;
            }

            // Captured before anything changes. preModuleID picks which fields to copy in the
            // second switch, and the key is needed to fill the new module after the old record is
            // saved.
            eModuleID preModuleID = Module.ModuleElement.ModuleID;
            long originalRecordKey = Module.ModuleDataAccess.RecordKey;

            eModuleID newModuleID = eModuleID.None;
            fSelectAssessmentCCRS f = new fSelectAssessmentCCRS(Module);
            // ShowDialog blocks until the form closes, then its ModuleID picks the branch. Any
            // value other than the three cases returns before any field is written.
            f.ShowDialog();
            switch (f.ModuleID)
            {
                case eModuleID.CurrentCCRS_09:
                    newModuleID = eModuleID.CurrentCCRS_09;
                    // Writes the new module ID number into FK200003 and a code into FK200102 on
                    // the original record, ahead of the save further down.
                    Module.Fields["FK200003"].FieldElements[1][eFieldValueKey.System] = ((int)eModuleID.CurrentCCRS_09).ToString();
                    Module.Fields["FK200102"].FieldElements[1][eFieldValueKey.System] = "26002";

                    break;

                case eModuleID.CurrentCCRS_17:
                    // Check previous assessment
                    if (!cCheckPreviousFullCCRS.Execute(Module))
                    {
                        // Moving to _17 needs cCheckPreviousFullCCRS to pass. On failure the
                        // handler returns before writing either field.
                        cShowMessageWindow.Execute(eMessageType.Information, "The assessment type can not be changed to type 03 without a previously submitted type 01 or 02");
                        return;
                    }

                    newModuleID = eModuleID.CurrentCCRS_17;
                    Module.Fields["FK200003"].FieldElements[1][eFieldValueKey.System] = ((int)eModuleID.CurrentCCRS_17).ToString();
                    Module.Fields["FK200102"].FieldElements[1][eFieldValueKey.System] = "26002";

                    break;

                case eModuleID.CurrentCCRS_05:
                    newModuleID = eModuleID.CurrentCCRS_05;
                    Module.Fields["FK200003"].FieldElements[1][eFieldValueKey.System] = ((int)eModuleID.CurrentCCRS_05).ToString();
                    // _05 differs from the other two targets only in its FK200102 code, "26003"
                    // instead of "26002".
                    Module.Fields["FK200102"].FieldElements[1][eFieldValueKey.System] = "26003";

                    break;

                default:
                    return;
            }

            // Disable edit or save
            String recordEditSetting = CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.EditRecord);
            String enableAutoSave = CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.EnableAutoSave);

            // Switched off before the edit and save calls below. They come back only in the two
            // restore blocks, so any early return added between here and there must restore them
            // as well.
            CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User, eProfileElement.EditRecord, false.ToString());
            CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User, eProfileElement.EnableAutoSave, false.ToString());

            // The record is put into edit state with messages skipped and then saved, so the type
            // codes written above are stored before the new module is filled from the same key.
            cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
            cRecordSave.Execute(Module);

            // Remove record menu item for only the original assessment module
            Module.RemoveRecordMenuItem();


            // The new module is created for the chosen ID and its tool window is shown before any
            // record is filled into it.
            IModule newModule = cModuleCreate.Execute(CoreController, newModuleID);
            cDockWindowManager.GetInstance().ShowModuleToolWindow(newModule);

            // If filling from the original key fails, only the two profile settings are restored.
            // The handler then stops without closing the original module.
            if (!cRecordFill.Execute(CoreController, newModule, originalRecordKey))
            {
                CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User, eProfileElement.EditRecord, recordEditSetting);
                CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User, eProfileElement.EnableAutoSave, enableAutoSave);
                return;
            }

            // Only the three IDs accepted by the first switch reach this point, so this switch
            // needs no default case.
            switch (f.ModuleID)
            {
                case eModuleID.CurrentCCRS_09:
                    // Accomplishment and late response
                    newModule.Fields["FK200151"].FieldElements[1][eFieldValueKey.System] = "26044";

                    // Moving from _05 to _09 copies eight fields from the original module into the
                    // new one through SetDifferentFieldKeyCCRS, using preModuleID. The _17 case
                    // below copies the same eight.
                    if (preModuleID == eModuleID.CurrentCCRS_05)
                    {
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK201517"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK201515"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200268"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200269"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200270"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200271"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200272"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200273"]);
                    }

                    break;

                case eModuleID.CurrentCCRS_17:
                    // Accomplishment and late response
                    newModule.Fields["FK200151"].FieldElements[1][eFieldValueKey.System] = "26045";

                    // Same eight source fields as the _09 branch, copied only when the record came
                    // from _05.
                    if (preModuleID == eModuleID.CurrentCCRS_05)
                    {
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK201517"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK201515"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200268"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200269"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200270"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200271"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200272"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200273"]);
                    }

                    break;

                case eModuleID.CurrentCCRS_05:
                    // Screening Completed
                    newModule.Fields["FK200158"].FieldElements[1][eFieldValueKey.System] = "26047";

                    // Coming from _09 or _17, a different set of eight source fields is copied,
                    // the counterparts of the set used in the other two branches.
                    if (preModuleID == eModuleID.CurrentCCRS_09 || preModuleID == eModuleID.CurrentCCRS_17)
                    {
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK201514"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK201516"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200262"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200263"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200264"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200265"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200266"]);
                        cCommonMethods.SetDifferentFieldKeyCCRS(newModule, preModuleID, Module.Fields["FK200267"]);
                    }

                    break;
            }

            // Close old record since we have a new one to work with
            cRecordClose.Execute(Module);

            // Verify and save the new module
            cRecordVerify.Execute(newModule, eVerifyLevel.Full, eShowMessageStatus.Skip);
            // Verification runs at full level with messages skipped. The new module is then put in
            // edit state and saved, after the old record has been closed.
            cRecordEdit.Execute(newModule, eShowMessageStatus.Skip);
            cRecordSave.Execute(newModule);

            // Restore 
            CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User, eProfileElement.EditRecord, recordEditSetting);
            CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User, eProfileElement.EnableAutoSave, enableAutoSave);

            // Close old module
            cDockWindowManager.GetInstance().CloseModuleToolWindow(Module);

            // Show message
            cShowMessageWindow.Execute(eMessageType.Information, "The assessment type has been changed");
        }

        /// <summary>
        /// Relinks the current assessment through fLinkAssessmentCCRS. cPromptSaveRecordChanges
        /// must return true first, or nothing happens. A LinkID above zero afterwards reloads the
        /// same record key and confirms the change; zero or less leaves the record as it was.
        /// </summary>
        private void mnuChgAssessLink_Click(object sender, EventArgs e)
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;

            if (Module.Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27089")
            {
                cShowMessageWindow.Execute(eMessageType.Information, "This record has been submitted, the assessment link can not be changed");
                return;
            }

            if (!cPromptSaveRecordChanges.Execute(Module))
                return;

            fLinkAssessmentCCRS f = new fLinkAssessmentCCRS(Module);
            f.ShowDialog();

            if (f.LinkID > 0)
            {
                cRecordLoad.Execute(Module, Module.ModuleDataAccess.RecordKey);
                cShowMessageWindow.Execute(eMessageType.Information, "The assessment link has been changed");
            }
        }

        /// <summary>
        /// Also returns for New records, unlike the type-change and default handlers.
        /// cReSetRecordSaveStatusSystem receives only the record key, not the module.
        /// </summary>
        private void mnuReSetSaveStatus_Click(object sender, EventArgs e)
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || Module.ModuleElement.RecordElement.RecordState == eRecordState.New)
                return;

            if (Module.Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27089")
            {
                cShowMessageWindow.Execute(eMessageType.Information, "This record has been submitted, the update status can not be changed");
                return;
            }

            // Only an explicit NO cancels; any other response goes on to the re-set.
            if (cShowMessageWindow.Execute(eMessageType.Question, "This will set the record update status to accept changes made via Interface. Do you wish to continue? ") == eMessageResponse.NO)
                return;

            cReSetRecordSaveStatusSystem.Execute(Module.ModuleDataAccess.RecordKey);
            cShowMessageWindow.Execute(eMessageType.Information, "The record update status has been changed");
        }

        /// <summary>
        /// Fills the current assessment from a previous one. That record's key is parsed with
        /// ParseLong from field FK200006 and passed to cDefaultAssessmentCCRS with the flag "Y".
        /// </summary>
        private void mnuDefaultAssessment_Click(object sender, EventArgs e)
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;

            if (Module.Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27089")
            {
                cShowMessageWindow.Execute(eMessageType.Information, "This record has been submitted, the assessment can no longer be defaulted");
                return;
            }

            // Default current assessment from the previous one
            cDefaultAssessmentCCRS.Execute(Module, cCommonMethods.ParseLong(Module.Fields["FK200006"].FieldElements[1][eFieldValueKey.System]), "Y");

            // Shown straight after the call, with no check of its outcome in between.
            cShowMessageWindow.Execute(eMessageType.Information, "The current assessment has been updated with the defaults from the previous assessment");
        }

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true, clears the controller and module references and disposes the menu
        /// items. From the finalizer, only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed == true)
            {
                return;
            }

            if (disposing)
            {
                CoreController = null;
                Module = null;

                if (mnuAction != null)
                {
                    mnuAction.Dispose();
                }

                if (mnuChgAssessType != null)
                {
                    // Removing with a new delegate instance works because delegates compare equal
                    // by target and method. This detaches the handler added in BuildMenu.
                    mnuChgAssessType.Click -= new Xceed.SmartUI.SmartItemClickEventHandler(mnuChgAssessType_Click);
                    mnuChgAssessType.Dispose();
                }

                if (mnuChgAssessLink != null)
                {
                    mnuChgAssessLink.Click -= new Xceed.SmartUI.SmartItemClickEventHandler(mnuChgAssessLink_Click);
                    mnuChgAssessLink.Dispose();
                }
            }

            disposed = true;
        }

        #endregion
    }
}
