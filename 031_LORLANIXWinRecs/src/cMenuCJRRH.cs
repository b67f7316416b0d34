using LORLANIX.ClassInterfaces;
using System;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.MenuBar;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Module menu bar for CJRRH. It owns the File Settings and Actions submenus and disposes both
    /// of them.
    /// </summary>
    internal class cMenuCJRRH : IModuleSpecificMenu, IDisposable
    {
        #region Classes

        private SmartMenuBar menuBar;

        #endregion Classes

        #region Constructors

        /// <summary>
        /// Both submenus are built on the same module instance, so they act on the same record.
        /// </summary>
        public cMenuCJRRH(ICoreController coreController, IModule module)
        {
            CoreController = coreController;
            Module = module;

            // Created here rather than in BuildMenu, so both submenus always exist by the time
            // Dispose runs.
            MenuFileCreate = new cMenuFileCreateCJRRH(Module);
            MenuAction = new cMenuActionCJRRH(CoreController, Module);
        }

        #endregion Constructors

        #region Destructor

        ~cMenuCJRRH()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        #endregion Destructor

        #region Properties

        #region CoreController

        private ICoreController CoreController { get; set; }

        #endregion CoreController

        #region Module

        private IModule Module { get; set; }

        #endregion Module

        #region MenuFileCreate

        private cMenuFileCreateCJRRH MenuFileCreate { get; set; }

        #endregion MenuFileCreate

        #region MenuAction

        private cMenuActionCJRRH MenuAction { get; set; }

        #endregion MenuAction

        #endregion Properties

        #region Methods

        public SmartMenuBar GetMenuBar()
        {
            BuildMenu();
            return menuBar;
        }

        private void BuildMenu()
        {
            menuBar = new SmartMenuBar();
            menuBar.SuspendLayout();
            menuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003Silver;
            menuBar.Location = new System.Drawing.Point(0, 0);
            menuBar.Dock = DockStyle.Top;
            menuBar.Name = "menuStrip";
            menuBar.TabIndex = 0;
            // File Settings is added first and Actions second, and that is the order shown on the
            // bar.
            menuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] { MenuFileCreate.GetMenu(), MenuAction.GetMenu() });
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

            // With disposing false, as from the finalizer, the submenus are left alone and only
            // the flag is set.
            if (disposing)
            {
                // Dispose of the contained resources
                Module = null;

                // Each submenu clears its own Module reference and releases its own items.
                MenuFileCreate.Dispose();
                MenuAction.Dispose();
            }

            disposed = true;
        }

        #endregion IDisposable members
    }
}
