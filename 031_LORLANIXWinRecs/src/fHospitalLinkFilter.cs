using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Asks which hospital to work in (cShowHospitalLinkFilter): the valid hospitals
    /// (cFetchHospitalProfileLinkList), only those of the user's hospital links when the user has
    /// links. Select (or a double click) sets SelectedAdminLink to the hospital's RecordID and
    /// closes; closing without a choice leaves it 0. Written from its caller.
    /// </summary>
    public class fHospitalLinkFilter : Form
    {
        private readonly ListBox lstHospital;
        private readonly Button btnSelect;

        public fHospitalLinkFilter(ICoreController coreController)
        {
            CoreController = coreController;
            SelectedAdminLink = 0;
            this.lstHospital = new ListBox();
            this.lstHospital.Dock = DockStyle.Fill;
            this.lstHospital.DoubleClick += new EventHandler(this.btnSelect_Click);
            this.btnSelect = new Button();
            this.btnSelect.Dock = DockStyle.Bottom;
            this.btnSelect.Text = "Select";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.Controls.Add(this.lstHospital);
            this.Controls.Add(this.btnSelect);
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = coreController.CoreControlDetail.StringResource[eStringResourceMenus.SelectHospitalLink];
            FillHospitals();
        }

        private ICoreController CoreController { get; set; }

        public long SelectedAdminLink { get; private set; }

        private void FillHospitals()
        {
            IUserProfileLinks userLinks = CoreController.CoreControlDetail.User.UserHospitalProfileLinks;
            using (DataSet dataSet = cFetchHospitalProfileLinkList.Execute())
            {
                if (dataSet == null || dataSet.Tables.Count == 0) { return; }
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    long recordID = Convert.ToInt64(row["RecordID"]);
                    if (userLinks.Count > 0 && !userLinks.HasLink(recordID)) { continue; }
                    lstHospital.Items.Add(new WRComboBoxItem((int)recordID, Convert.ToString(row["UserCode"]), Convert.ToString(row["UserCode"]) + " " + Convert.ToString(row["UserDescription"])));
                }
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (lstHospital.SelectedItem == null) { return; }
            SelectedAdminLink = ((WRComboBoxItem)lstHospital.SelectedItem).Key;
            Close();
        }
    }
}
