/*
 * Builds the File menu, whose three items act on the record's file creation and correction status.
 * An item is visible only when the module is not a profile and a profile setting read through the
 * record's profile links allows it. The top item is hidden when none of the three is visible. The
 * handlers skip Idle and New records and block a record whose FK203504 holds "27090" with an error
 * message. The actual work goes to separate command classes, some only after a confirmation.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

using System;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;

namespace LORLANIX.WinRecs
{
    class cMenuFileCreateCCRS : IDisposable
    {
        Xceed.SmartUI.SmartItem mnuFileSettings;
        Xceed.SmartUI.SmartItem mnuReSetFileCreate;
        Xceed.SmartUI.SmartItem mnuSetFileCorrect;
        Xceed.SmartUI.SmartItem mnuReSetFileCorrect;

        private ICoreController CoreController { get; set; }

        private IModule Module { get; set; }

        private bool disposed = false;

        public cMenuFileCreateCCRS(ICoreController coreController, IModule module)
        {
            CoreController = coreController;
            Module = module;
        }

        ~cMenuFileCreateCCRS()
        {
            Dispose(false);
        }

        /// <summary>
        /// Must run before any handler can fire, since the items and their Click wiring exist only
        /// after BuildMenu.
        /// </summary>
        public Xceed.SmartUI.SmartItem GetMenu()
        {
            BuildMenu();
            return mnuFileSettings;
        }

        private void BuildMenu()
        {
            mnuFileSettings = new MainMenuItem();
            mnuReSetFileCreate = new Xceed.SmartUI.Controls.MenuBar.MenuItem();

            mnuSetFileCorrect = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            mnuReSetFileCorrect = new Xceed.SmartUI.Controls.MenuBar.MenuItem();

            // 
            // mnuFile
            // 
            mnuFileSettings.Name = "mnuFileSettings";
            mnuFileSettings.Text = CoreController.CoreControlDetail.StringResource[eStringResourceMenus.File];
            // The three children are attached before they are configured. Their order here is
            // their order in the menu.
            mnuFileSettings.Items.AddRange(new SmartItem[] { mnuReSetFileCreate, mnuSetFileCorrect, mnuReSetFileCorrect });

            // 
            // mnuReSetFileCreate
            // 
            mnuReSetFileCreate.Name = "mnuReSetFileCreate";
            mnuReSetFileCreate.Text = CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ReSetFileStatus];
            mnuReSetFileCreate.Click += new SmartItemClickEventHandler(mnuReSetFileCreate_Click);
            // CanResetSubmissionCCRS is read through the record's profile links and parsed with
            // ParseBoolean. The re-set file correct item uses the same test, so those two items
            // show or hide together.
            mnuReSetFileCreate.Visible = !Module.ModuleElement.IsProfile && cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CanResetSubmissionCCRS));

            // Set
            String menuSet = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.SetCorrectCCRS);

            // Correction
            // 
            // mnuSetFileCorrect
            // 
            mnuSetFileCorrect.Name = "mnuSetFileCorrect";
            mnuSetFileCorrect.Text = CoreController.CoreControlDetail.StringResource[eStringResourceMenus.SetCorrectionPending];
            mnuSetFileCorrect.Click += new SmartItemClickEventHandler(mnuSetFileCorrect_Click);
            // Visible only when the SetCorrectCCRS profile value is exactly "M".
            mnuSetFileCorrect.Visible = !Module.ModuleElement.IsProfile && menuSet == "M";

            // 
            // mnuReSetFileCorrect
            // 
            mnuReSetFileCorrect.Name = "mnuReSetFileCorrect";
            mnuReSetFileCorrect.Text = " Re-set File Correct Status ";
            mnuReSetFileCorrect.Click += new SmartItemClickEventHandler(mnuReSetFileCorrect_Click);
            mnuReSetFileCorrect.Visible = !Module.ModuleElement.IsProfile && cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CanResetSubmissionCCRS));

            // With all three children hidden, the File menu itself is hidden. For example, on a
            // profile module every child test fails at !IsProfile.
            mnuFileSettings.Visible = mnuReSetFileCreate.Visible || mnuSetFileCorrect.Visible || mnuReSetFileCorrect.Visible;
        }

        private void mnuReSetFileCreate_Click(object sender, EventArgs e)
        {

            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || Module.ModuleElement.RecordElement.RecordState == eRecordState.New)
                return;

            // "27090" on FK203504 is the value that makes this handler show the
            // RecordPendingDeletion message instead of re-setting.
            if (Module.Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27090")
            {
                cShowMessageWindow.Execute(eMessageType.Error, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.RecordPendingDeletion]);
                return;
            }

            if (cShowMessageWindow.Execute(eMessageType.Question, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ReSetFileStatusConfirm]) == eMessageResponse.NO)
                return;

            // Reached only after a non-NO answer to the confirmation; the re-set itself is done by
            // cReSetFileCreateCCRS.
            cReSetFileCreateCCRS.Execute(Module);
        }

        private void mnuSetFileCorrect_Click(object sender, EventArgs e)
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || Module.ModuleElement.RecordElement.RecordState == eRecordState.New)
                return;

            if (Module.Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27090")
            {
                cShowMessageWindow.Execute(eMessageType.Error, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.CanNotSetFileCorrect]);
                return;
            }

            // cCheckFileCorrect must return true before SetFileCorrection runs on the module. On
            // false, this handler stops without a message of its own.
            if (!cCheckFileCorrect.Execute(Module))
                return;

            Module.SetFileCorrection();
        }

        private void mnuReSetFileCorrect_Click(object sender, EventArgs e)
        {

            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || Module.ModuleElement.RecordElement.RecordState == eRecordState.New)
                return;

            // Checks run in order. FK203505 at "27091" stops with the already-no message. After
            // that, the re-set needs FK203504 not to be "27090" and FK203505 to be exactly
            // "27092". Any other FK203505 value fails the second test.
            if (Module.Fields["FK203505"].FieldElements[1][eFieldValueKey.System] == "27091")
            {
                cShowMessageWindow.Execute(eMessageType.Error, " This correction status is already set to no ");
                return;
            }

            if (Module.Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27090"
                || Module.Fields["FK203505"].FieldElements[1][eFieldValueKey.System] != "27092")
            {
                cShowMessageWindow.Execute(eMessageType.Error, " The correction status can not be re-set to no if it is not pending ");
                return;
            }

            // Pending edits are dealt with before the confirmation, since the record is reloaded
            // from its key after the re-set.
            if (!cPromptSaveRecordChanges.Execute(Module))
                return;

            if (cShowMessageWindow.Execute(eMessageType.Question, " This will re-set the file correction status to No. The changes to this record will not be sent to CIHI. Do you wish to continue? ") == eMessageResponse.NO)
                return;

            cReSetFileCorrectCCRS.Execute(Module);

            // Reloaded from the same key so the form shows the status written by
            // cReSetFileCorrectCCRS.
            cRecordLoad.Execute(Module, Module.ModuleDataAccess.RecordKey);
            cShowMessageWindow.Execute(eMessageType.Information, " The file correction has been re-set to No");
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

                if (mnuFileSettings != null)
                {
                    mnuFileSettings.Dispose();
                }

                if (mnuReSetFileCreate != null)
                {
                    mnuReSetFileCreate.Click -= new Xceed.SmartUI.SmartItemClickEventHandler(mnuReSetFileCreate_Click);
                    mnuReSetFileCreate.Dispose();
                }

                if (mnuSetFileCorrect != null)
                {
                    mnuSetFileCorrect.Click -= new Xceed.SmartUI.SmartItemClickEventHandler(mnuSetFileCorrect_Click);
                    mnuSetFileCorrect.Dispose();
                }
            }

            disposed = true;
        }

        #endregion
    }
}
