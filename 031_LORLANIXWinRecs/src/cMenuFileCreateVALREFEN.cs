/*
 * Builds the File Settings menu for VALREFEN modules and handles its three commands: reset file
 * create status, set file correction, and reset file correction. BuildMenu creates fresh items on
 * each GetMenu call. It sets each item's visibility from profile elements read through the
 * module's controller and hides the root when no child is visible. Every handler stops when the
 * module is null or its record state is Idle or New. Each then checks system values of fields
 * FK102404 and FK102405 before calling a helper command. Dispose unhooks the reset file create and
 * set file correct handlers, disposes items and drops references.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Tools;
using System;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Represents the File Creation Specific Menu for VALREFEN module
    /// </summary>
    internal class cMenuFileCreateVALREFEN : IDisposable
    {
        /// <summary>
        /// Root item that GetMenu returns; the three children below are always added to it, visible
        /// or not.
        /// </summary>
        private SmartItem mnuFileSettings;
        private SmartItem mnuReSetFileCreate;
        private SmartItem mnuSetFileCorrect;
        private SmartItem mnuReSetFileCorrect;

        /// <summary>
        /// Constructor for cMenuFileCreateVALREFEN
        /// </summary>
        /// <param name="coreController">ICoreController</param>
        /// <param name="module">IModule</param>
        public cMenuFileCreateVALREFEN(ICoreController coreController, IModule module)
        {
            // CoreController supplies menu and message strings, while profile reads in BuildMenu
            // go through Module.CoreController.
            CoreController = coreController;
            Module = module;            
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~cMenuFileCreateVALREFEN()
        {
            // The finalizer passes false, so only the disposed flag is set.
            Dispose(false);
        }

        /// <summary>
        /// Gets or sets the ICoreController 
        /// </summary>
        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Gets or sets the IModule specific file create menu
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Gets the Main menu item for File Create
        /// </summary>
        /// <returns>Main Menu item for File Create</returns>
        public SmartItem GetMenu()
        {
            // Each call builds new items and replaces the fields, so Dispose acts only on the
            // latest set.
            BuildMenu();
            return mnuFileSettings;
        }

        /// <summary>
        /// Builds the File Create Menu item
        /// </summary>
        private void BuildMenu()
        { 
            mnuFileSettings = new MainMenuItem();
            mnuReSetFileCreate = new MenuItem();
            mnuSetFileCorrect = new MenuItem();
            mnuReSetFileCorrect = new MenuItem();

            mnuFileSettings.Name = "mnuFileSettings";
            mnuFileSettings.Text = CoreController.CoreControlDetail.StringResource[eStringResourceMenus.FileSettings];
            // All three children are added before their visibility is decided; hidden ones stay in
            // the list.
            mnuFileSettings.Items.AddRange(new SmartItem[] { mnuReSetFileCreate, mnuSetFileCorrect, mnuReSetFileCorrect });

            mnuReSetFileCreate.Name = "mnuReSetFileCreate";
            mnuReSetFileCreate.Text = CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ReSetFileStatus];
            mnuReSetFileCreate.Click += mnuReSetFileCreate_Click;
            // Shown only for non-profile modules whose AllowResetVALREFEN profile element parses as
            // true.
            mnuReSetFileCreate.Visible = (!Module.ModuleElement.IsProfile && cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CanResetSubmissionVALREFEN)));

            // The profile value is compared as a string; only exactly "M" shows the set correction
            // item, and null or any other value hides it.
            string userCreateStatus = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.SetCorrectVALREFEN);   // get user create status
           
            mnuSetFileCorrect.Name = "mnuSetFileCorrect";
            mnuSetFileCorrect.Text = CoreController.CoreControlDetail.StringResource[eStringResourceMenus.SetCorrectionPending];
            mnuSetFileCorrect.Click += mnuSetFileCorrect_Click;
            mnuSetFileCorrect.Visible = (!Module.ModuleElement.IsProfile && userCreateStatus == "M");

            mnuReSetFileCorrect.Name = "mnuReSetFileCorrect";
            mnuReSetFileCorrect.Text = " Re-set File Correct Status ";   
            mnuReSetFileCorrect.Click += mnuReSetFileCorrect_Click; 
            // This uses the same profile element and parse as the reset file create item, so the
            // two are always shown or hidden together.
            mnuReSetFileCorrect.Visible = (!Module.ModuleElement.IsProfile && cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CanResetSubmissionVALREFEN)));

            // The root is hidden when no child is visible; for a profile module all three are
            // false, so the whole menu is hidden.
            mnuFileSettings.Visible = mnuReSetFileCreate.Visible || mnuSetFileCorrect.Visible || mnuReSetFileCorrect.Visible;
            
        }
             
        /// <summary>
        /// Click event for the Re-Set File Create
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void mnuReSetFileCreate_Click(object sender, EventArgs e)
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || Module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;
            // The value "9971" in FK102404 blocks the reset with the resource error; any other
            // value goes on to the confirmation.
            if (Module.Fields["FK102404"].FieldElements[1][eFieldValueKey.System] == "9971")
            {
                cShowMessageWindow.Execute(eMessageType.Error, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.CanNotReSetFileCreate]);
                return;
            };
            // Answering NO stops before the helper runs.
            if (cShowMessageWindow.Execute(eMessageType.Question, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ReSetFileStatusConfirm]) == eMessageResponse.NO) return; 
            cReSetFileCreateVALREFEN.Execute(Module);
        }

        /// <summary>
        /// Click event for the Set File Correction
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void mnuSetFileCorrect_Click(object sender, EventArgs e)
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || Module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;
            // This is the same FK102404 test as the reset handler, but it shows the set correction
            // error message.
            if (Module.Fields["FK102404"].FieldElements[1][eFieldValueKey.System] == "9971")
            {
                cShowMessageWindow.Execute(eMessageType.Error, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.CanNotSetFileCorrect]);
                return;
            };  
            // cCheckFileCorrect must return true before Module.SetFileCorrection runs.
            if (!cCheckFileCorrect.Execute(Module)) return;
            Module.SetFileCorrection();
        }

        /// <summary>
        /// Click event for the Re-Set File Correction
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void mnuReSetFileCorrect_Click(object sender, EventArgs e)
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || Module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;
            // Two checks run in order. "9981" in FK102405 gets its own message. After that, the
            // reset goes on only when FK102404 is not "9971" and FK102405 is exactly "9982". For
            // example, FK102405 "9982" with FK102404 "9971" stops at the second check.
            if (Module.Fields["FK102405"].FieldElements[1][eFieldValueKey.System] == "9981")
            {
                cShowMessageWindow.Execute(eMessageType.Error, " This correction status is already set to no ");
                return;
            };
            if (Module.Fields["FK102404"].FieldElements[1][eFieldValueKey.System] == "9971" || Module.Fields["FK102405"].FieldElements[1][eFieldValueKey.System] != "9982")
            {
                cShowMessageWindow.Execute(eMessageType.Error, " The correction status can not be re-set to no if it is not pending ");
                return;
            };
            // Unsaved edits are handled before the confirmation; a false result stops the command.
            if (!cPromptSaveRecordChanges.Execute(Module)) return;
            if (cShowMessageWindow.Execute(eMessageType.Question, " This will re-set the file correction status to No. The changes to this record will not be sent to CIHI. Do you wish to continue? ") == eMessageResponse.NO) return;
            cReSetFileCorrectVALREFEN.Execute(Module);
            // The record is reloaded by its key after the helper runs, so the form shows the new
            // status before the message appears.
            cRecordLoad.Execute(Module, Module.ModuleDataAccess.RecordKey);

            cShowMessageWindow.Execute(eMessageType.Information, " The file correction has been re-set to No");
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize stops the finalizer from running again after an explicit dispose.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {                
                // Later calls return at once.
                return;
            }
            if (disposing)
            {
                CoreController = null;
                Module = null;
                // The root is disposed first; the reset file create and set file correct items are
                // then unhooked and disposed one by one.
                mnuFileSettings?.Dispose();

                if (mnuReSetFileCreate != null)
                {
                    mnuReSetFileCreate.Click -= mnuReSetFileCreate_Click;
                    mnuReSetFileCreate.Dispose();
                }
                if (mnuSetFileCorrect != null)
                {
                    mnuSetFileCorrect.Click -= mnuSetFileCorrect_Click;
                    mnuSetFileCorrect.Dispose();
                }
            }
            disposed = true;
        }
        /// <summary>
        /// Set by the first Dispose call from either path.
        /// </summary>
        bool disposed = false;

        #endregion

    }
}
