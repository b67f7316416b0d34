/*
 * Lets the user pick one module from a search-type module list. Execute fills the list and reports
 * how many modules it holds; with exactly one, ModuleID is set at once. Otherwise, a pick through
 * the list's ModuleSelected event or the Select button stores the ID and closes the form.
 */
using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public partial class fEditEngineModuleSelect : System.Windows.Forms.Form
    {
        public fEditEngineModuleSelect()
        {
            InitializeComponent();
        }
        public eModuleID ModuleID { get; private set; }
        public eModuleActionSelectType Execute(ICoreController coreController)
        {
            return BuildList(coreController, eModuleID.CentralPatientIndex);
        }

        private void DoFormShown()
        {
            // Focus goes to the list once the form is visible, so it takes keyboard input first.
            findModuleList1.Focus();
        }

        private eModuleActionSelectType BuildList(ICoreController coreController, eModuleID moduleID )
        {

            findModuleList1.Fill(coreController, eModuleListType.Search);
            findModuleList1.ModuleSelected += new ModuleSelectedEvent(moduleList1_moduleSelectedEventHandler);
            // Zero modules gives NoModule, one gives Module with ModuleID taken from the list's
            // selection, and more gives Modules for the user to choose.
            if (findModuleList1.ModuleCount == 0)
                return eModuleActionSelectType.NoModule;
            else if (findModuleList1.ModuleCount == 1)
            {
                ModuleID = findModuleList1.SelectedModuleID;
                return eModuleActionSelectType.Module;
            }
            else
                return eModuleActionSelectType.Modules;

        }
        private void SelectModule(eModuleID moduleID)
        {
            // Set before Close so the caller can read it once the dialog ends.
            ModuleID = moduleID;
            Close();
        }
        private void fModuleActionSelect_Load(object sender, EventArgs e)
        {

        }
        private void fModuleListSelect_Shown(object sender, EventArgs e)
        {
            DoFormShown();
        }
        private void moduleList1_moduleSelectedEventHandler(eModuleID moduleID)
        {
            SelectModule(moduleID);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectModule(findModuleList1.SelectedModuleID);
        }
    }
}
