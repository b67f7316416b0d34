using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// File Settings menu for CJRRK. Its single item puts the file create status fields back so the
    /// record can be created again.
    /// </summary>
    internal class cMenuFileCreateCJRRK : IDisposable
    {
        #region Classes

        private SmartItem mnuFileSettings;
        private SmartItem mnuReSetFileCreate;

        #endregion Classes

        #region Constructors

        public cMenuFileCreateCJRRK(IModule module)
        {
            Module = module;
        }

        #endregion Constructors

        #region Destructor

        ~cMenuFileCreateCJRRK()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        #endregion Destructor

        #region Properties

        #region Module

        private IModule Module { get; set; }

        #endregion Module

        #endregion Properties

        #region Methods

        public SmartItem GetMenu()
        {
            BuildMenu();
            return mnuFileSettings;
        }

        /// <summary>
        /// Unlike the click handler, this reads Module without a null check, so a module is
        /// required by the time the menu is built.
        /// </summary>
        private void BuildMenu()
        {
            mnuFileSettings = new MainMenuItem();
            mnuReSetFileCreate = new MenuItem();

            mnuFileSettings.Items.AddRange(new SmartItem[] {
                        mnuReSetFileCreate});
            mnuFileSettings.Name = "mnuFileSettings";
            mnuFileSettings.Text = "File Settings";

            mnuReSetFileCreate.Name = "mnuReSetFileCreate";
            mnuReSetFileCreate.Text = "Re-set File Create Status";
            mnuReSetFileCreate.Click += new SmartItemClickEventHandler(mnuReSetFileCreate_Click);

            // Hidden when the module is a profile, and shown only when the ALLOW_FILE_CREATE_RESET
            // profile element parses as true.
            mnuReSetFileCreate.Visible = !Module.ModuleElement.IsProfile && cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(
                   Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CanResetSubmissionCJRR));

            // The parent takes the child's visibility, so File Settings is hidden whenever the
            // reset item is.
            mnuFileSettings.Visible = mnuReSetFileCreate.Visible;
        }

        /// <summary>
        /// Only changes values in the module. Nothing in this method saves the record.
        /// </summary>
        private void mnuReSetFileCreate_Click(object sender, EventArgs e)
        {
            // Records that are empty or still being added return with no message.
            if (Module == null ||
                Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle ||
                Module.ModuleElement.RecordElement.RecordState == eRecordState.New)
            {
                return;
            }

            // This is the same value written to FK50205 below, so the check and the assignment
            // must be changed together.
            if (Module.Fields["FK50205"].FieldElements[1][eFieldValueKey.System] == "6151")
            {
                cShowMessageWindow.Execute(eMessageType.Information, "This record status is already set to no file created");
                return;
            }

            if (cShowMessageWindow.Execute(eMessageType.Question, "This will reset the file create status so it can be recreated. This should only be done if the record was not accepted by CIHI. Do you wish to continue?") == eMessageResponse.NO)
            {
                return;
            }

            // All three status fields are set together, and only after the user confirms.
            Module.Fields["FK50105"].FieldElements[1][eFieldValueKey.System] = "6031";
            Module.Fields["FK50205"].FieldElements[1][eFieldValueKey.System] = "6151";
            Module.Fields["FK50206"].FieldElements[1][eFieldValueKey.System] = "6161";
        }

        #endregion Methods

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

            // With disposing false, as from the finalizer, only the flag is set.
            if (disposing)
            {
                // Dispose of the contained resources
                Module = null;

                if (mnuFileSettings != null)
                {
                    // Dispose of the SmartUI control resource
                    mnuFileSettings.Dispose();
                }

                if (mnuReSetFileCreate != null)
                {
                    // Unregister the event handler
                    mnuReSetFileCreate.Click -= new SmartItemClickEventHandler(mnuReSetFileCreate_Click);
                    // Dispose of the SmartUI control resource
                    mnuReSetFileCreate.Dispose();
                }
            }

            disposed = true;
        }

        #endregion IDisposable members
    }
}
