/*
 * Assembles the module-specific menu bar by placing the Actions menu and the File menu side by
 * side, in that order. Both child builders are created in the constructor with the same controller
 * and module. Their items are built only when GetMenuBar runs, and Dispose passes disposal on to
 * both.
 */
using System;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.UIStyle;

namespace LORLANIX.WinRecs
{
    class cMenuCCRS : IModuleSpecificMenu, IDisposable
    {
        Xceed.SmartUI.Controls.MenuBar.SmartMenuBar menuBar;

        private ICoreController CoreController { get; set; }

        private IModule Module { get; set; }

        private cMenuActionCCRS MenuAction { get; set; }

        private cMenuFileCreateCCRS MenuFileCreate { get; set; }

        private bool disposed = false;

        public cMenuCCRS(ICoreController coreController, IModule module)
        {
            CoreController = coreController;
            Module = module;

            MenuAction = new cMenuActionCCRS(CoreController, Module);
            MenuFileCreate = new cMenuFileCreateCCRS(CoreController, Module);
        }

        ~cMenuCCRS()
        {
            Dispose(false);
        }

        public Xceed.SmartUI.Controls.MenuBar.SmartMenuBar GetMenuBar()
        {
            BuildMenu();
            return menuBar;
        }

        private void BuildMenu()
        {
            menuBar = new SmartMenuBar();
            menuBar.SuspendLayout();
            // 
            // menuStrip
            // 
            menuBar.UIStyle = UIStyle.Office2007Silver;
            menuBar.Location = new System.Drawing.Point(0, 0);
            menuBar.Dock = System.Windows.Forms.DockStyle.Top;
            menuBar.Name = "menuStrip";
            menuBar.TabIndex = 0;

            // GetMenu on each child builds its items at this point, so each GetMenuBar call
            // rebuilds both children from scratch.
            menuBar.Items.AddRange(new SmartItem[] { MenuAction.GetMenu(), MenuFileCreate.GetMenu() });
        }

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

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

                // Both children are created in the constructor, so they are not null here.
                MenuAction.Dispose();
                MenuFileCreate.Dispose();
            }

            disposed = true;
        }

        #endregion
    }
}
