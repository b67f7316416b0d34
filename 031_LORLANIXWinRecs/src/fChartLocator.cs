using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The chart locator dialog of the ChartLocator module (cModuleCreate opens it instead of a dock
    /// window; cLaunchLocator opens it with a member's chart number as a hot link). Lists the chart's
    /// volumes where each is (LOC_SearchVolumeByChartNumber) and requests (cLOC_SaveRequest) or loans
    /// (cLOC_SaveLoan) the volume picked to a location and borrower; the module's blank check (016
    /// LOC_Check_Blank, on the transaction typed into the module's fields) refuses one with no location.
    /// </summary>
    public class fChartLocator : Form
    {
        private const long RequestType = 3;

        private readonly Label lblChartNumber;
        private readonly TextBox txtChartNumber;
        private readonly Button btnFind;
        private readonly DataGridView grdVolumes;
        private readonly ComboBox cboType;
        private readonly ComboBox cboLocation;
        private readonly ComboBox cboBorrower;
        private readonly TextBox txtNotes;
        private readonly Button btnSave;
        private readonly Button btnClose;

        public fChartLocator(ICoreController coreController, IModule module)
        {
            this.CoreController = coreController;
            this.Module = module;
            this.Text = module == null ? "Chart Locator" : module.ModuleElement.ModuleID.ToString();
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(620, 380);

            this.lblChartNumber = new Label { Text = "Chart Number", Left = 12, Top = 18, AutoSize = true };
            this.txtChartNumber = new TextBox { Left = 120, Top = 15, Width = 200 };
            this.btnFind = new Button { Text = "Find", Left = 330, Top = 13 };
            this.grdVolumes = new DataGridView { Left = 12, Top = 45, Width = 596, Height = 180, ReadOnly = true, AllowUserToAddRows = false,
                                                 MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            this.cboType = Combo(120, 235, "select RecordID, UserDescription, ValidateCode from LU_LOC_TransactionType order by RecordID");
            this.cboLocation = Combo(120, 265, "select RecordID, UserDescription, ValidateCode from LU_LOC_Location order by UserDescription");
            this.cboBorrower = Combo(120, 295, "select RecordID, UserDescription, ValidateCode from LU_LOC_Borrower order by UserDescription");
            this.txtNotes = new TextBox { Left = 120, Top = 325, Width = 300 };
            this.btnSave = new Button { Text = "Save", Left = 440, Top = 345 };
            this.btnClose = new Button { Text = "Close", Left = 533, Top = 345, DialogResult = DialogResult.Cancel };
            this.CancelButton = this.btnClose;
            this.AcceptButton = this.btnFind;
            this.Controls.AddRange(new Control[] { this.lblChartNumber, this.txtChartNumber, this.btnFind, this.grdVolumes,
                new Label { Text = "Transaction", Left = 12, Top = 238, AutoSize = true }, this.cboType,
                new Label { Text = "Location", Left = 12, Top = 268, AutoSize = true }, this.cboLocation,
                new Label { Text = "Borrower", Left = 12, Top = 298, AutoSize = true }, this.cboBorrower,
                new Label { Text = "Notes", Left = 12, Top = 328, AutoSize = true }, this.txtNotes, this.btnSave, this.btnClose });

            this.btnFind.Click += btnFind_Click;
            this.btnSave.Click += btnSave_Click;
        }

        public ICoreController CoreController { get; private set; }

        public IModule Module { get; private set; }

        /// <summary>
        /// True when opened from a member's record (right click): the chart number is given and
        /// cannot be changed.
        /// </summary>
        public bool IsHotLink { get; set; }

        public string ChartNumber
        {
            get { return this.txtChartNumber.Text; }
            set { this.txtChartNumber.Text = value ?? string.Empty; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.txtChartNumber.ReadOnly = this.IsHotLink;
            if (this.ChartNumber.Trim().Length > 0)
            {
                FillVolumes();
            }
        }

        /// <summary>A look-up list (its RecordID, shown by its description; no pick is RecordID 0).</summary>
        private static ComboBox Combo(int left, int top, string query)
        {
            DataTable table = cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextAdHocQuery, query, "")).Tables[0];
            DataRow none = table.NewRow();
            none[0] = 0;
            none[1] = "";
            none[2] = "";
            table.Rows.InsertAt(none, 0);
            return new ComboBox { Left = left, Top = top, Width = 300, DropDownStyle = ComboBoxStyle.DropDownList,
                                  DataSource = table, DisplayMember = table.Columns[1].ColumnName, ValueMember = table.Columns[0].ColumnName };
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            FillVolumes();
        }

        /// <summary>The chart's volumes, where each is now (its current location) and its box.</summary>
        private void FillVolumes()
        {
            string dateFormat = cCommonMethods.GetSQLDateFormat(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
            this.grdVolumes.DataSource = LOC_SearchVolumeByChartNumber.Execute(dateFormat, this.ChartNumber.Trim(), "", true, false, 0).Tables[0];
            foreach (DataGridViewColumn column in this.grdVolumes.Columns)
            {
                column.Visible = new[] { "ChartNumber", "Volume", "Volume Type", "Current Location", "Permanent Location", "Box Number" }.Contains(column.Name, StringComparer.OrdinalIgnoreCase);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DataRowView volume = this.grdVolumes.CurrentRow?.DataBoundItem as DataRowView;
            long type = Picked(this.cboType);
            if (volume == null || type == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "Pick a volume and a transaction.");
                return;
            }
            long location = Picked(this.cboLocation);
            long borrower = Picked(this.cboBorrower);
            string dateOut = DateTime.Now.ToString("yyyy/MM/dd");
            string timeOut = "1900/01/01 " + DateTime.Now.ToString("HH:mm");
            IMessage blank = BlankCheck(type, dateOut);
            if (blank != null)
            {
                cShowMessageWindow.Execute(eMessageType.Critical, blank.MessageText);
                return;
            }

            long volumeID = Convert.ToInt64(volume[0]);
            // The transaction is the volume's hospital's.
            DataTable link = cGetHospitalLinkByVolume.Execute(volumeID).Tables[0];
            long hospitalID = link.Rows.Count == 0 ? 0 : cCommonMethods.ParseLong(Convert.ToString(link.Rows[0]["HospitalID"]));
            long currentLocation = Convert.ToInt64(volume["Location Current"]);
            long coder = CoreController.CoreControlDetail.User.UserID;
            if (type == RequestType)
            {
                cLOC_SaveRequest.Execute(hospitalID, volumeID, dateOut, timeOut, coder, borrower, location, currentLocation, "", 0, this.txtNotes.Text, "");
            }
            else
            {
                DataSet days = LOC_GetLocationDays.Execute(location.ToString());
                string expectReturn = DateTime.Today.AddDays(days.Tables[0].Rows.Count == 0 ? 0 : cCommonMethods.ParseLong(Convert.ToString(days.Tables[0].Rows[0][0]))).ToString("yyyy/MM/dd");
                cLOC_SaveLoan.Execute(type, hospitalID, volumeID, dateOut, timeOut, coder, borrower, location, currentLocation, expectReturn, 0, this.txtNotes.Text, "", "", 0, 0);
            }
            FillVolumes();
        }

        private static long Picked(ComboBox combo) => cCommonMethods.ParseLong(Convert.ToString(combo.SelectedValue));

        private static string Code(ComboBox combo) => Convert.ToString(((DataRowView)combo.SelectedItem)[2]);

        /// <summary>
        /// The transaction typed into the module's fields (its type's code, the location, borrower and date of a loan or of a
        /// request), checked as the module checks it; the blank check's message, if it fails.
        /// </summary>
        private IMessage BlankCheck(long type, string date)
        {
            string section = type == RequestType ? "FK20605" : "FK20601";
            Type("FK2060002", Picked(this.cboType), Code(this.cboType));
            Type(section + "02", Picked(this.cboLocation), Code(this.cboLocation));
            Type(section + "04", Picked(this.cboBorrower), Code(this.cboBorrower));
            Type(section + "05", 0, date);
            IMessages messages = new cMessages();
            Module.Verify(messages, eVerifyLevel.Full, eEditLibrary.System);
            return messages.FirstOrDefault(m => m.MessageKey.StartsWith("LOC 00000"));
        }

        private void Type(string fieldKey, long recordID, string code)
        {
            IFieldElement element = Module.Fields[fieldKey].FieldElements[1];
            element[eFieldValueKey.System] = recordID > 0 ? recordID.ToString() : code;
            element[eFieldValueKey.Validate] = code;
        }
    }
}
