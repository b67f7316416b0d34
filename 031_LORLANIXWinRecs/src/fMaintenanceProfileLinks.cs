using System;
using System.Drawing;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The region and hospital links of a maintenance record (cShowMaintenanceProfileLinks): one
    /// MaintenanceProfileLink list per kind; editable only while the record is new or edited, and
    /// OK keeps the ticks into the links. Written from its caller.
    /// </summary>
    public class fMaintenanceProfileLinks : Form
    {
        private TabControl tabLinks;
        private TabPage tabRegion;
        private TabPage tabHospital;
        private MaintenanceProfileLink regionProfileLink;
        private MaintenanceProfileLink hospitalProfileLink;
        private Panel pnlButtons;
        private Button btnOK;
        private Button btnCancel;

        public fMaintenanceProfileLinks(eMaintRecordState recordState, IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            regionProfileLink.Build(eMaintenanceProfileLink.Region, maintenanceElements);
            hospitalProfileLink.Build(eMaintenanceProfileLink.Hospital, maintenanceElements);

            SetRecordState(recordState);
        }

        public fMaintenanceProfileLinks(eMaintRecordState recordState, ICoreController coreController, cMaintenanceProfileLinks regionLinks, cMaintenanceProfileLinks hospitalLinks)
        {
            InitializeComponent();

            regionProfileLink.Build(eMaintenanceProfileLink.Region, regionLinks);
            hospitalProfileLink.Build(eMaintenanceProfileLink.Hospital, hospitalLinks);

            SetRecordState(recordState);
        }

        private bool CanChange { get; set; }

        private void SetRecordState(eMaintRecordState recordState)
        {
            CanChange = recordState == eMaintRecordState.New || recordState == eMaintRecordState.Edit;

            regionProfileLink.EnableControl(CanChange);
            hospitalProfileLink.EnableControl(CanChange);
            btnOK.Enabled = CanChange;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (CanChange)
            {
                regionProfileLink.Keep();
                hospitalProfileLink.Keep();
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.tabLinks = new TabControl();
            this.tabRegion = new TabPage();
            this.tabHospital = new TabPage();
            this.regionProfileLink = new MaintenanceProfileLink();
            this.hospitalProfileLink = new MaintenanceProfileLink();
            this.pnlButtons = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.tabLinks.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabLinks
            // 
            this.tabLinks.Controls.Add(this.tabRegion);
            this.tabLinks.Controls.Add(this.tabHospital);
            this.tabLinks.Dock = DockStyle.Fill;
            this.tabLinks.Name = "tabLinks";
            // 
            // tabRegion
            // 
            this.tabRegion.Controls.Add(this.regionProfileLink);
            this.tabRegion.Name = "tabRegion";
            this.tabRegion.Text = "Regions";
            // 
            // tabHospital
            // 
            this.tabHospital.Controls.Add(this.hospitalProfileLink);
            this.tabHospital.Name = "tabHospital";
            this.tabHospital.Text = "Hospitals";
            // 
            // regionProfileLink
            // 
            this.regionProfileLink.Dock = DockStyle.Fill;
            this.regionProfileLink.Name = "regionProfileLink";
            // 
            // hospitalProfileLink
            // 
            this.hospitalProfileLink.Dock = DockStyle.Fill;
            this.hospitalProfileLink.Name = "hospitalProfileLink";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 36;
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOK.Location = new Point(224, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 24);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.Location = new Point(305, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 24);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // fMaintenanceProfileLinks
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(386, 400);
            this.Controls.Add(this.tabLinks);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fMaintenanceProfileLinks";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Profile Links";
            this.tabLinks.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
