using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Asks the user which module to open (cModuleListSelect): the module list (eModuleListType.Menu);
    /// a click on a module or Select closes the form with ModuleID. Execute fills the list and tells
    /// how many modules there are (one: ModuleID is set at once). Written from its caller.
    /// </summary>
    public class fModuleListSelect : Form
    {
        private readonly ModuleList moduleList1;
        private readonly Button btnSelect;

        public fModuleListSelect(ICoreController coreController)
        {
            CoreController = coreController;
            ModuleID = eModuleID.None;
            this.moduleList1 = new ModuleList();
            this.moduleList1.Dock = DockStyle.Fill;
            this.btnSelect = new Button();
            this.btnSelect.Dock = DockStyle.Bottom;
            this.btnSelect.Text = "Select Module";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.Controls.Add(this.moduleList1);
            this.Controls.Add(this.btnSelect);
            this.ClientSize = new System.Drawing.Size(370, 450);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = " LORLANIX";
        }

        private ICoreController CoreController { get; set; }

        public eModuleID ModuleID { get; private set; }

        public eModuleActionSelectType Execute()
        {
            moduleList1.Fill(CoreController, eModuleListType.Menu);
            moduleList1.ModuleSelected += new ModuleSelectedEvent(this.moduleList1_ModuleSelected);
            if (moduleList1.ModuleCount == 0) { return eModuleActionSelectType.NoModule; }
            if (moduleList1.ModuleCount == 1)
            {
                ModuleID = moduleList1.SelectedModuleID;
                return eModuleActionSelectType.Module;
            }
            return eModuleActionSelectType.Modules;
        }

        private void moduleList1_ModuleSelected(eModuleID moduleID)
        {
            ModuleID = moduleID;
            Close();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            ModuleID = moduleList1.SelectedModuleID;
            Close();
        }
    }
}
