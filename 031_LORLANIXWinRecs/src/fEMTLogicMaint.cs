using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The logic condition window that fEMTEditMaint and fEMTFieldMaint open (Logic Condition
    /// Editor button) for a module and a rule (0: none). Declared nowhere: written from its
    /// callers (ctor, ShowDialog) as a plain form over the logic condition summary
    /// (EMTLogicSummary, which reads the condition through cEMTLogicData).
    /// </summary>
    public class fEMTLogicMaint : Form
    {
        private EMTLogicSummary emtLogicSummary1;

        public fEMTLogicMaint(ICoreController coreController, eModuleID moduleID, long recordID)
        {
            emtLogicSummary1 = new EMTLogicSummary { Dock = DockStyle.Fill };
            Controls.Add(emtLogicSummary1);
            Text = "Winrecs Tools - EMT - Logic Condition Management ";
            KeyPreview = true;

            CoreController = coreController;
            emtLogicSummary1.Initialize(coreController);
            emtLogicSummary1.Build(moduleID);
            if (recordID > 0)
            {
                emtLogicSummary1.Fill(recordID);
            }

            Load += new EventHandler(fEMTLogicMaint_Load);
            FormClosing += new FormClosingEventHandler(fEMTLogicMaint_FormClosing);
            KeyDown += new KeyEventHandler(fEMTLogicMaint_KeyDown);
        }

        private ICoreController CoreController { get; set; }

        private void fEMTLogicMaint_Load(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, -1, -1, 570, 632);
        }

        private void fEMTLogicMaint_FormClosing(object sender, FormClosingEventArgs e)
        {
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }

        private void fEMTLogicMaint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { Close(); }
        }
    }
}
