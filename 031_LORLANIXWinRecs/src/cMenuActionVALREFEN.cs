/*
 * Builds the Actions menu for VALREFEN modules and runs its commands. GetMenu calls BuildMenu,
 * which creates fresh items, picks which ones to add from the module's ModuleID, and wires each
 * item's Click to a handler in this class. The roster search handler finds a record and opens it
 * in a module window. The other three handlers check the Module given to the constructor first:
 * its record state, then the system value of field FK102404. Only then do they call a helper
 * command and report through cShowMessageWindow. Dispose unhooks the roster search and change link
 * handlers, disposes the items and drops the controller and module references.
 */
using System;
using Xceed.SmartUI.Controls.MenuBar;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.Tools;
using LORLANIX.Utility;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Represents the action menu for VALREFEN module
    /// </summary>
    internal class cMenuActionVALREFEN : IDisposable
    {
        /// <summary>
        /// Root item that GetMenu returns; the other four fields hold the children it may receive.
        /// </summary>
        private SmartItem mnuAction;
        private SmartItem mnuRosterListSearch;
        private SmartItem mnuChgAssessLink;
        private SmartItem mnuReSetSaveStatus;
        private SmartItem mnuDefaultAssessment;

        /// <summary>
        /// Constructor for cMenuActionVALREFEN 
        /// </summary>
        /// <param name="coreController">ICoreController</param>
        /// <param name="module">IModule</param>        
        public cMenuActionVALREFEN(ICoreController coreController, IModule module) 
        {
            // The roster search handler is the only user of CoreController; BuildMenu reads its
            // strings through Module.CoreController instead.
            CoreController = coreController;
            Module = module;                     
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~cMenuActionVALREFEN() 
        {
            // The finalizer passes false, so only the disposed flag is set and no managed item is
            // touched.
            Dispose(false);
        }

        /// <summary>
        /// Gets or sets the ICoreController 
        /// </summary>
        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Gets or sets the IModule
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Gets the Main Menu item for the Action 
        /// </summary>
        /// <returns>Main Menu item for Action</returns>
        public SmartItem GetMenu() 
        {
            // Each call builds new items and replaces the fields, so Dispose acts only on the
            // items from the latest call.
            BuildMenu();
            return mnuAction;
        }

        /// <summary>
        /// Builds the Action Menu item
        /// </summary>
        private void BuildMenu() 
        {            
            mnuAction = new MainMenuItem();
            mnuRosterListSearch = new MenuItem();
            mnuChgAssessLink = new MenuItem();
            mnuReSetSaveStatus = new MenuItem();
            mnuDefaultAssessment = new MenuItem();

            mnuAction.Name = "mnuAction";
            mnuAction.Text = "Actions";

            mnuReSetSaveStatus.Name = "mnuReSetSaveStatus";
            mnuReSetSaveStatus.Text = " Re-set Record Update Status ";
            // This item is set up for every module but added on its own after the conditional
            // items, so it is always the last entry.
            mnuReSetSaveStatus.Click += mnuReSetSaveStatus_Click;
            mnuReSetSaveStatus.Visible = true;

            // Resulting item order: Admit gives roster search, then reset status. Disch and Follow
            // give roster search, change link, default values, then reset status. Interim and Post
            // give change link, default values, then reset status. Any other ID gives change link,
            // then reset status.
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentVALREFEN_Admit || Module.ModuleElement.ModuleID == eModuleID.CurrentVALREFEN_Disch || Module.ModuleElement.ModuleID == eModuleID.CurrentVALREFEN_Follow)
            {                              
                mnuRosterListSearch.Name = "mnuRosterListSearch";                
                mnuRosterListSearch.Text = Module.CoreController.CoreControlDetail.StringResource[eStringResourceMenus.PatientRosterVALREFEN];
                mnuRosterListSearch.Click += mnuRosterListSearch_Click;
                mnuRosterListSearch.Visible = true;
                mnuAction.Items.AddRange(new SmartItem[] { mnuRosterListSearch });
            }

            // Change assessment link is offered to every module except VALREFENRosterMGH, including
            // non-roster modules.
            if (Module.ModuleElement.ModuleID != eModuleID.CurrentVALREFEN_Admit)
            {
                mnuChgAssessLink.Name = "mnuChgAssessLink";
                mnuChgAssessLink.Text = Module.CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ChangeAssessLink];
                mnuChgAssessLink.Click += mnuChgAssessLink_Click;
                mnuChgAssessLink.Visible = true;
                mnuAction.Items.AddRange(new SmartItem[] { mnuChgAssessLink });
            }

            if (Module.ModuleElement.ModuleID == eModuleID.CurrentVALREFEN_Disch || Module.ModuleElement.ModuleID == eModuleID.CurrentVALREFEN_Follow || Module.ModuleElement.ModuleID == eModuleID.CurrentVALREFEN_Interim || Module.ModuleElement.ModuleID == eModuleID.CurrentVALREFEN_Post)
            {
                mnuDefaultAssessment.Name = "mnuDefaultAssessment";
                mnuDefaultAssessment.Text = "Default Values From Previous Assessment";
                mnuDefaultAssessment.Click += mnuDefaultAssessment_Click;
                mnuDefaultAssessment.Visible = true;
                mnuAction.Items.AddRange(new SmartItem[] { mnuDefaultAssessment });
            }

            mnuAction.Items.AddRange(new SmartItem[] { mnuReSetSaveStatus });
            mnuAction.Visible = true;
        }

        /// <summary>
        /// Click action for the Search List menu item
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void mnuRosterListSearch_Click(object sender, EventArgs e)
        {
            // Zero means nothing was found. Both values stay zero when the search returns null,
            // and the check below then skips opening a record.
            eModuleID searchModuleID = 0;
            long searchRecordKey = 0;

            cSearchResult searchResult = cRosterListSearchVALREFEN.Execute(CoreController, Module);
            if (searchResult != null)
            {
                // The values are copied out before the result is disposed.
                searchModuleID = searchResult.ModuleID;
                searchRecordKey = searchResult.RecordKey;
                searchResult.Dispose();
                searchResult = null;
            }
            if (searchModuleID != 0 && searchRecordKey > 0)
            {
                // The current AllowFileCorrection value is saved so it can be put back at the end;
                // while the record is filled and verified it is set to false for the user.
                string orgFileCorrectStatus = CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AllowFileCorrection);
                CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User, eProfileElement.AllowFileCorrection, false.ToString());
                IModule foundItem = Module;
                // The open module is reused when it already has the found ModuleID; otherwise a
                // module is created for that ID.
                if (foundItem == null || foundItem.ModuleElement.ModuleID != searchModuleID)
                {
                    foundItem = cModuleCreate.Execute(CoreController, searchModuleID);
                }
                // The window is shown before the record is filled into it.
                cDockWindowManager.GetInstance().ShowModuleToolWindow(foundItem);
                // Verification runs only when the fill reports success.
                if (cRecordFill.Execute(CoreController, foundItem, searchRecordKey))
                {
                    // For user-saved records, field clearing is suspended at Disable level during
                    // verification; afterwards it is set back to Off either way.
                    if (foundItem.GetUserSaved() == eUserSavedStatus.User)
                    {
                        foundItem.Fields.SuspendStateDisableClear = eSuspendLevel.Disable;
                    }
                    cRecordVerify.Execute(foundItem, eVerifyLevel.Full, eShowMessageStatus.Skip);                    
                    foundItem.Fields.SuspendStateDisableClear = eSuspendLevel.Off;
                }
                // The saved AllowFileCorrection value is written back, whether or not the fill
                // succeeded.
                CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User, eProfileElement.AllowFileCorrection, orgFileCorrectStatus);                
            }
        }

        /// <summary>
        /// Click event for the Change Assessment Link Option
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void mnuChgAssessLink_Click(object sender, EventArgs e) 
        {
            // With no module or an Idle record state there is nothing to relink.
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle ) return;

            // Only a system value of "N" in element 1 of FK102404 lets the change go on; any other
            // value, empty included, shows the message and stops.
            if (Module.Fields["FK102404"].FieldElements[1][eFieldValueKey.System] != "N")
            {
                cShowMessageWindow.Execute(eMessageType.Information, "This record has been submitted, the assessment link can not be changed");
                return;
            };
            // Pending edits are dealt with first; the command stops when the prompt returns false.
            if (!cPromptSaveRecordChanges.Execute(Module)) return;

            fLinkAssessmentVALREFEN frmLinkAssessmentVALREFEN = new fLinkAssessmentVALREFEN(Module);
            frmLinkAssessmentVALREFEN.ShowDialog();
            // A LinkID above zero is the only case that reloads the record by its current key, so
            // the form shows the new link.
            if (frmLinkAssessmentVALREFEN.LinkID > 0)
            {
                cRecordLoad.Execute(Module, Module.ModuleDataAccess.RecordKey); 
                cShowMessageWindow.Execute(eMessageType.Information, "The assessment link has been changed");
            }
        }

        /// <summary>
        /// Click event for the Re-Set Record Save Status
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void mnuReSetSaveStatus_Click(object sender, EventArgs e)
        {
            // New records are refused as well as Idle ones; the reset works on
            // Module.ModuleDataAccess.RecordKey.
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || Module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;
            if (Module.Fields["FK102404"].FieldElements[1][eFieldValueKey.System] != "N")
            {
                cShowMessageWindow.Execute(eMessageType.Information, "This record has been submitted, the update status can not be changed");
                return;
            };
            // Answering NO leaves the status as it was.
            if (cShowMessageWindow.Execute(eMessageType.Question, "This will set the record update status to accept changes made via Interface. Do you wish to continue? ") == eMessageResponse.NO) return; 
            // The record is not reloaded afterwards, so the open form keeps its current values.
            cReSetRecordSaveStatusSystem.Execute(Module.ModuleDataAccess.RecordKey);
            cShowMessageWindow.Execute(eMessageType.Information, "The record update status has been changed");
        }	

        /// <summary>
        /// Click event for the Default Assessment from Previous Assessment Option
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void mnuDefaultAssessment_Click(object sender, EventArgs e)
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) return;
            // Unlike the other handlers, this one blocks only on the exact value "9972"; "N" or
            // any other value goes through.
            if (Module.Fields["FK102404"].FieldElements[1][eFieldValueKey.System] == "9972")
            {
                cShowMessageWindow.Execute(eMessageType.Information, "This record has been submitted, the assessment can no longer be defaulted");
                return;
            };
            // The FK100006 system value is parsed to a long and passed, along with the module and
            // "Y", to the default helper.
            cDefaultAssessmentVALREFEN.Execute(Module, cCommonMethods.ParseLong(Module.Fields["FK100006"].FieldElements[1][eFieldValueKey.System]), "Y");
            cShowMessageWindow.Execute(eMessageType.Information, "The current assessment has been updated with the defaults from the previous assessment");
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize stops the finalizer from running a second, unmanaged-only pass.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // A second call returns at once, so disposing twice does no harm.
            if (this.disposed)
            {                
                return;
            }
            if (disposing)
            {
                // Dropping the controller and module leaves this object unable to build its menu
                // again.
                CoreController = null;
                Module = null;
                // The root is disposed first; the roster search and change link items are then
                // unhooked and disposed one by one.
                mnuAction?.Dispose();

                if (mnuRosterListSearch != null)
                {
                    mnuRosterListSearch.Click -= mnuRosterListSearch_Click;
                    mnuRosterListSearch.Dispose();
                }

                if (mnuChgAssessLink != null)
                {
                    mnuChgAssessLink.Click -= mnuChgAssessLink_Click;
                    mnuChgAssessLink.Dispose();
                }
            }
            disposed = true;
        }
        /// <summary>
        /// Set by the first Dispose call, whether it comes from Dispose or the finalizer.
        /// </summary>
        bool disposed = false;

        #endregion

    }
}
