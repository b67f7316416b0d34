using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The list of a patient's abstracts a CJRR record is linked to (cMenuActionCJRRH/K), as
    /// cGetVisitLIstCJRR fetches them. RecordID is the chosen abstract (OK), 0 when the link was
    /// cleared (Clear) and negative when the user quit (Cancel), as the callers read it.
    /// </summary>
    public class fCJRRAbstractList : Form
    {
        private DataGridView grdAbstracts;
        private Button btnOK;
        private Button btnClear;
        private Button btnCancel;

        public fCJRRAbstractList(ICoreController coreController, long patientID)
        {
            CoreController = coreController;
            PatientID = patientID;
            RecordID = -1;

            Text = "CJRR to Abstract Link";
            StartPosition = FormStartPosition.CenterParent;
            Width = 760;
            Height = 320;
            grdAbstracts = new DataGridView { Name = "grdAbstracts", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            DataSet abstracts = cGetVisitLIstCJRR.Execute(CoreController, PatientID);
            if (abstracts != null && abstracts.Tables.Count > 0) grdAbstracts.DataSource = abstracts.Tables[0];
            btnOK = new Button { Name = "btnOK", Text = "OK" };
            btnClear = new Button { Name = "btnClear", Text = "Clear" };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            btnClear.Click += btnClear_Click;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnClear);
            buttons.Controls.Add(btnOK);
            Controls.Add(grdAbstracts);
            Controls.Add(buttons);
            CancelButton = btnCancel;
        }

        private ICoreController CoreController { get; set; }

        private long PatientID { get; set; }

        public long RecordID { get; private set; }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // With no abstract picked the list stays open.
            if (grdAbstracts.CurrentRow == null) return;
            RecordID = cCommonMethods.ParseLong(System.Convert.ToString(grdAbstracts.CurrentRow.Cells[0].Value));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {
            RecordID = 0;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
