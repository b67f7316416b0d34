using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Tools;
using System;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Represents the File Creation Specific Menu for OCAN module
    /// </summary>
    internal class cMenuFileCreateOCAN : IDisposable
    {
        private SmartItem mnuFileSettings;
        private SmartItem mnuReSetFileCreate;
        private SmartItem mnuSetFileCorrect;

        /// <summary>
        /// Constructor for cMenuFileCreateOCAN
        /// </summary>
        /// <param name="coreController">ICoreController</param>
        /// <param name="module">IModule</param>
        public cMenuFileCreateOCAN(ICoreController coreController, IModule module)
        {
            CoreController = coreController;
            Module = module;            
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~cMenuFileCreateOCAN()
        {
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

            mnuFileSettings.Name = "mnuFileSettings";
            mnuFileSettings.Text = CoreController.CoreControlDetail.StringResource[eStringResourceMenus.FileSettings];
            mnuFileSettings.Items.AddRange(new SmartItem[] { mnuReSetFileCreate, mnuSetFileCorrect });

            mnuReSetFileCreate.Name = "mnuReSetFileCreate";
            mnuReSetFileCreate.Text = CoreController.CoreControlDetail.StringResource[eStringResourceMenus.ReSetFileStatus];
            mnuReSetFileCreate.Click += mnuReSetFileCreate_Click;
            // OCAN reads the AllowReset profile element, not AllowResetVALREFEN. The item is shown only
            // for non-profile modules where that element parses as true.
            mnuReSetFileCreate.Visible = (!Module.ModuleElement.IsProfile && cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CanResetSubmissionOCAN)));

            // The parent is hidden when no child is visible, so an empty File Settings menu never
            // appears.
            mnuFileSettings.Visible = mnuReSetFileCreate.Visible || mnuSetFileCorrect.Visible;
            
        }
             
        /// <summary>
        /// Click event for the Re-Set File Create
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void mnuReSetFileCreate_Click(object sender, EventArgs e)
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || Module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;
            // The reset is refused when FK607906 has value ID "321340", and the refusal is shown
            // as a server error.
            if (Module.Fields["FK607906"].FieldElements[1][eFieldValueKey.System] == "321340")
            {
                cShowMessageWindow.Execute(eMessageType.Error, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.CanNotReSetFileCreate]);
                return;
            };
            // Only an explicit NO cancels the reset.
            if (cShowMessageWindow.Execute(eMessageType.Question, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ReSetFileStatusConfirm]) == eMessageResponse.NO) return; 
            cReSetFileCreateOCAN.Execute(Module);
        }
      
        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose call returns here, so cleanup runs at most once.
            if (this.disposed)
            {                
                return;
            }
            if (disposing)
            {
                CoreController = null;
                Module = null;
                mnuFileSettings?.Dispose();

                if (mnuReSetFileCreate != null)
                {
                    mnuReSetFileCreate.Click -= mnuReSetFileCreate_Click;
                    mnuReSetFileCreate.Dispose();
                }
            }
            disposed = true;
        }
        bool disposed = false;

        #endregion

    }
}
