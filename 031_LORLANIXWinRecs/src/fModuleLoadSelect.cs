using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Asks the user which of the loaded modules of one module ID to use (cModuleLoadSelect):
    /// Execute(moduleID) lists the loaded modules of that ID and tells how many there are (one:
    /// Module is set at once); picking one in the list closes the form with Module. Written from its
    /// caller.
    /// </summary>
    public class fModuleLoadSelect : Form
    {
        private readonly ListBox lstModule;
        private readonly List<IModule> loadedModules = new List<IModule>();

        public fModuleLoadSelect(IModules modules)
        {
            Modules = modules;
            Module = null;
            this.lstModule = new ListBox();
            this.lstModule.Dock = DockStyle.Fill;
            this.lstModule.DoubleClick += new EventHandler(this.lstModule_DoubleClick);
            this.Controls.Add(this.lstModule);
            this.ClientSize = new System.Drawing.Size(370, 300);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = " LORLANIX";
        }

        private IModules Modules { get; set; }

        public IModule Module { get; private set; }

        public eModuleActionSelectType Execute(eModuleID moduleID)
        {
            foreach (IModule module in Modules)
            {
                if (module.ModuleElement.ModuleID != moduleID) { continue; }
                loadedModules.Add(module);
                lstModule.Items.Add(module.ModuleElement.ModuleTitle);
            }
            if (loadedModules.Count == 0) { return eModuleActionSelectType.NoModule; }
            if (loadedModules.Count == 1)
            {
                Module = loadedModules[0];
                return eModuleActionSelectType.Module;
            }
            return eModuleActionSelectType.Modules;
        }

        private void lstModule_DoubleClick(object sender, EventArgs e)
        {
            if (lstModule.SelectedIndex < 0) { return; }
            Module = loadedModules[lstModule.SelectedIndex];
            Close();
        }
    }
}
