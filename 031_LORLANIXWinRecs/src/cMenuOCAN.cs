using System;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Represents the Module Specific Menu for OCAN Module
    /// </summary>
    internal class cMenuOCAN : IDisposable, IModuleSpecificMenu
    {
        private SmartMenuBar menuBar;

        /// <summary>
        /// Constructor for cMenuOCAN
        /// </summary>
        /// <param name="coreController">ICoreController</param>
        /// <param name="module">IModule</param>
        public cMenuOCAN(ICoreController coreController, IModule module) 
        {
            CoreController = coreController;
            Module = module;            
            // The file-create builder is created once here and disposed in Dispose.
            MenuFileCreate = new cMenuFileCreateOCAN(CoreController, Module);
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~cMenuOCAN() 
        {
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
        /// Gets or sets the cMenuFileCreateOCAN
        /// </summary>
        private cMenuFileCreateOCAN MenuFileCreate { get; set; }

        /// <summary>
        /// Gets the cMenuOCAN
        /// </summary>
        /// <returns>SmartMenuBar</returns>
        public SmartMenuBar GetMenuBar() 
        {
            // Every call builds a new menu bar and a new file settings menu.
            BuildMenu();
            return menuBar;
        }

        /// <summary>
        /// Builds the module specific menu
        /// </summary>
        private void BuildMenu() 
        {
            menuBar = new SmartMenuBar();
            menuBar.SuspendLayout();
            menuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2010;
            menuBar.Location = new System.Drawing.Point(0, 0);
            menuBar.Dock = System.Windows.Forms.DockStyle.Top;
            menuBar.Name = "menuStrip";
            menuBar.TabIndex = 0;

            // OCAN gets only the file settings menu and has no Actions menu.
            menuBar.Items.AddRange(new SmartItem[] {MenuFileCreate.GetMenu() });
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {                
                return;
            }
            if (disposing)
            {
                CoreController = null;
                Module = null;
                // The child is disposed here because this class created it in its constructor.
                MenuFileCreate.Dispose();
            }
            disposed = true;
        }
        bool disposed = false;

        #endregion
    }
}
