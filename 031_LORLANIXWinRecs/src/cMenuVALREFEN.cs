using System;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Represents the Module Specific Menu for VALREFEN Module
    /// </summary>
    internal class cMenuVALREFEN : IDisposable, IModuleSpecificMenu
    {
        private SmartMenuBar menuBar;

        /// <summary>
        /// Constructor for cMenuVALREFEN
        /// </summary>
        /// <param name="coreController">ICoreController</param>
        /// <param name="module">IModule</param>
        public cMenuVALREFEN(ICoreController coreController, IModule module) 
        {
            CoreController = coreController;
            Module = module;
            // Both submenu builders are created here for every module, even when the file menu
            // will not be added. Both are disposed in Dispose.
            MenuAction = new cMenuActionVALREFEN(CoreController, Module);
            MenuFileCreate = new cMenuFileCreateVALREFEN(CoreController, Module);
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~cMenuVALREFEN() 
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
        /// Gets or sets the cMenuActionVALREFEN
        /// </summary>
        private cMenuActionVALREFEN MenuAction { get; set; }

        /// <summary>
        /// Gets or sets the cMenuFileCreateVALREFEN
        /// </summary>
        private cMenuFileCreateVALREFEN MenuFileCreate { get; set; }

        /// <summary>
        /// Gets the cMenuVALREFEN
        /// </summary>
        /// <returns>SmartMenuBar</returns>
        public SmartMenuBar GetMenuBar() 
        {
            // Every call builds a new menu bar and rebuilds both submenus.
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

            // The file settings menu goes only to the same three roster IDs that get roster
            // search. Other modules get only the Actions menu.
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentVALREFEN_Admit || Module.ModuleElement.ModuleID == eModuleID.CurrentVALREFEN_Disch || Module.ModuleElement.ModuleID == eModuleID.CurrentVALREFEN_Follow)
            {
                menuBar.Items.AddRange(new SmartItem[] { MenuAction.GetMenu(), MenuFileCreate.GetMenu() });
            }
            else
            {
                menuBar.Items.AddRange(new SmartItem[] { MenuAction.GetMenu() });
            }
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
                // These children are disposed here because this class created them in its
                // constructor.
                MenuAction.Dispose();
                MenuFileCreate.Dispose();
            }
            disposed = true;
        }
        bool disposed = false;

        #endregion
    }
}
