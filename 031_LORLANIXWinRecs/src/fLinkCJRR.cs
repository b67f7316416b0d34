using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The visit-to-registry link dialog cShowCJRRVisitLinkWindow shows over the hip and knee records
    /// of a visit (cLaunchCJRR): each record with its proposed action and the values it writes. A
    /// record the user unticks is set to skip; Proceed is true only once the user confirms (OK), and
    /// until then nothing is written.
    /// </summary>
    public class fLinkCJRR : Form
    {
        private ListView lvwRecords;
        private Button btnOK;
        private Button btnCancel;

        public fLinkCJRR(ICoreController coreController, cLaunchCJRR launchCJRR)
        {
            CoreController = coreController;
            LaunchCJRR = launchCJRR;

            Text = "CJRR Records";
            StartPosition = FormStartPosition.CenterParent;
            Width = 820;
            Height = 300;
            lvwRecords = new ListView { Name = "lvwRecords", View = View.Details, CheckBoxes = true, FullRowSelect = true, Dock = DockStyle.Fill };
            foreach (string header in new[] { "Action", "Registry", "Intervention", "Date", "Type", "Side", "Abstract Institution", "Admit Date", "Chart" })
            {
                lvwRecords.Columns.Add(header, 85);
            }
            foreach (cCJRR_Record record in LaunchCJRR.CJRR_Records)
            {
                var item = new ListViewItem(new[] { record.Action.ToString(), record.CJRR_ModuleID.ToString(), record.InterventionCIHI, record.InterventionDate,
                    record.ReplacementType, record.SideLocation, record.AbstractInstitutionNumber.ToString(), record.AdmitDate, record.ChartNumber }) { Tag = record, Checked = true };
                lvwRecords.Items.Add(item);
            }
            btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            Controls.Add(lvwRecords);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private ICoreController CoreController { get; set; }

        private cLaunchCJRR LaunchCJRR { get; set; }

        public bool Proceed { get; private set; }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // An unticked record is left as it is (cShowCJRRVisitLinkWindow skips it).
            foreach (ListViewItem item in lvwRecords.Items)
            {
                if (!item.Checked) ((cCJRR_Record)item.Tag).Action = eCJRR_Action.skip;
            }
            Proceed = true;
            Close();
        }
    }
}
