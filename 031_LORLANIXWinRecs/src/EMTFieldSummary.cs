/*
 * Shows one saved field condition as a read-only summary: its name, first field, occurrence,
 * operator, compare type, and then the compare value, compare field or range. Initialize must run
 * first because it creates the cEMTFieldData object that RuleID, Fill and the value list all
 * share. Build then sets the module whose fields turn stored field keys into headers. Fill, called
 * directly or from the condition list dialog, clears the display, loads the record into that
 * shared object and copies it into the controls through SyncControls.
 */
using System;
using System.Data;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public partial class EMTFieldSummary : System.Windows.Forms.UserControl
    {

        #region [ construction ]

        /// <summary>
        /// All three lower panels start hidden and are each docked to fill, so whichever one
        /// SyncControls later shows takes the whole lower area of the split container. emtData
        /// stays null until Initialize.
        /// </summary>
        public EMTFieldSummary()
        {
            InitializeComponent();

            this.CoreController = null;
            this.ModuleID = eModuleID.None; 
            this.Fields = null;

            this.emtData = null;

            this.pnlCompareValue.Visible = false;
            this.pnlCompareField.Visible = false;
            this.pnlCompareBetween.Visible = false;
            this.pnlCompareValue.Dock = DockStyle.Fill;
            this.pnlCompareField.Dock = DockStyle.Fill;
            this.pnlCompareBetween.Dock = DockStyle.Fill;

            this.btnConditionList.Click += btnConditionList_Click;

        }

        /// <summary>
        /// Reads through emtData, so reading it before Initialize throws a NullReferenceException.
        /// </summary>
        public long RuleID
        {
            get { return emtData.RecordID; }
        }
        private ICoreController CoreController { get; set; }
        private eModuleID ModuleID { get; set; }
        private IFields Fields { get; set; }
        private cEMTFieldData emtData { get; set; }

        /// <summary>
        /// The radio buttons are disabled so they only display state. The value list gets
        /// emtData.FieldValues, the same collection that emtData.Fill later loads. It also gets the
        /// ModuleID current at this call, which is None unless Build ran first. Calling Initialize
        /// again replaces emtData and rebinds the list to the new object's values.
        /// </summary>
        public void Initialize(ICoreController coreController)
        {
            this.CoreController = coreController;

            this.emtData = new cEMTFieldData(coreController);

            this.optOccType1.Enabled = false;
            this.optOperator.Enabled = false;
            this.optCompare.Enabled = false;
            this.optOccType2.Enabled = false;
            this.emtFieldValueList1.Enabled = true;

            this.emtFieldValueList1.Initialize(coreController, this.ModuleID, this.emtData.FieldValues);

            this.emtFieldValueList1.HideValueInput();
            this.emtFieldValueList1.DisableGridHighlighting();
        }

        /// <summary>
        /// With None, Fields becomes null, so GetHeader returns an empty string for every key.
        /// Otherwise the fields come from the module the controller returns for the EMT owner and
        /// this module ID.
        /// </summary>
        public void Build(eModuleID moduleID)
        {
            this.ModuleID = moduleID;

            if (moduleID == eModuleID.None)
            {
                this.Fields = null;
                return;
            }

            IModule module = this.CoreController.GetModule(eModuleOwner.EMT, moduleID);
            this.Fields = module.Fields;
        }

        /// <summary>
        /// Only blanks the display; emtData keeps whatever record it last loaded.
        /// </summary>
        public void Clear()
        {
            ClearControls();
        }

        /// <summary>
        /// Clearing first means a failed load, where emtData.Fill returns false, leaves blank
        /// controls rather than the previous record. On success the value list is rebuilt with the
        /// current ModuleID so it shows the values just loaded.
        /// </summary>
        public void Fill(long recordID)
        {
            this.Clear();

            if (this.emtData.Fill(recordID))
            {
                this.SyncControls();
                this.emtFieldValueList1.Build(this.ModuleID, null);
            }
        }

        public void New()
        {
        }

        /// <summary>
        /// Returns null when no module has been built or the key is not among its fields.
        /// FieldExists is checked before the indexer is used.
        /// </summary>
        private IField GetField(string fieldKey)
        {
            if (this.Fields == null) return null;

            if (Fields.FieldExists(fieldKey))
            {
                return Fields[fieldKey];
            }
            return null;
        }

        /// <summary>
        /// A key missing from the current module, such as a Field2 from another module, shows as an
        /// empty header instead of raising an error.
        /// </summary>
        public string GetHeader(string fieldKey)
        {
            IField field = this.GetField(fieldKey);
            return ((field == null) ? "" : field.FieldDetail.UserHeader);
        }

        private void SyncControls()
        {
            // Panels are hidden again on every sync because the operator and compare switches
            // below only ever turn them on. Between or NotBetween shows the range panel, and Field
            // or Value shows its own panel only while the range panel is hidden, so at most one
            // panel is visible.
            this.pnlCompareValue.Visible = false;
            this.pnlCompareField.Visible = false;
            this.pnlCompareBetween.Visible = false;

            //Field 1
            this.txtConditionName.Text = this.emtData.ConditionName;
            // Tag keeps the raw field key while Text shows the user-facing header.
            this.txtField1.Tag = this.emtData.Field1;
            this.txtField1.Text = this.GetHeader(this.emtData.Field1);

            //Field 1 Occurrence
            this.optOccType1.Checked = true;     //Checked property has been changed to false in clear function
            // Only None unchecks the radio and shows N/A. A value with no case keeps the radio
            // checked with the empty label left by ClearControls.
            switch (this.emtData.OccurrenceType1)
            {
                case eEMTOccurrenceType.None:
                    this.optOccType1.Checked = false;
                    this.lblOccTypeText1.Text = "N/A";
                    break;

                case eEMTOccurrenceType.First:
                    this.lblOccTypeText1.Text = "First";
                    break;

                case eEMTOccurrenceType.All:
                    this.lblOccTypeText1.Text = "All";
                    break;

                case eEMTOccurrenceType.Last:
                    this.lblOccTypeText1.Text = "Last";
                    break;

                case eEMTOccurrenceType.Other:
                    this.lblOccTypeText1.Text = "Other";
                    break;
            }

            //Operator
            this.optOperator.Checked = true; //Checked property has been changed to false in clear function
            // Only Between and NotBetween change panel visibility here. Any operator value without
            // a case leaves the radio checked and the label empty.
            switch (this.emtData.OperatorType)
            {
                case eEMTOperatorTypeF.Any:
                    this.lblOperatorText.Text = "Any";
                    break;
                case eEMTOperatorTypeF.Between:
                    this.pnlCompareBetween.Visible = true;
                    this.lblOperatorText.Text = "Between";
                    break;
                case eEMTOperatorTypeF.Blank:
                    this.lblOperatorText.Text = "Blank";
                    break;
                case eEMTOperatorTypeF.Equal:
                    this.lblOperatorText.Text = "Equal";
                    break;
                case eEMTOperatorTypeF.Greater:
                    this.lblOperatorText.Text = "Greater";
                    break;
                case eEMTOperatorTypeF.GreatEqual:
                    this.lblOperatorText.Text = "Greater / Equal";
                    break;
                case eEMTOperatorTypeF.Less:
                    this.lblOperatorText.Text = "Less";
                    break;
                case eEMTOperatorTypeF.LessEqual:
                    this.lblOperatorText.Text = "Less / Equal";
                    break;
                case eEMTOperatorTypeF.Like:
                    this.lblOperatorText.Text = "Like";
                    break;
                case eEMTOperatorTypeF.NotBetween:
                    this.pnlCompareBetween.Visible = true;
                    this.lblOperatorText.Text = "Not Between";
                    break;
                case eEMTOperatorTypeF.NotEqual:
                    this.lblOperatorText.Text = "Not Equal";
                    break;
                case eEMTOperatorTypeF.NotLike:
                    this.lblOperatorText.Text = "Not Like";
                    break;
                case eEMTOperatorTypeF.NotStarts:
                    this.lblOperatorText.Text = "Not Start With";
                    break;
                case eEMTOperatorTypeF.Starts:
                    this.lblOperatorText.Text = "Starts With";
                    break;
                case eEMTOperatorTypeF.Note:
                    this.lblOperatorText.Text = "Has Note";
                    break;
                case eEMTOperatorTypeF.NoteValue:
                    this.lblOperatorText.Text = "Has Note Value";
                    break;
            }

            //Compare Type (Value / Field)
            this.optCompare.Checked = true; //Checked property has been changed to false in clear function
            // This switch must run after the operator switch because it reads
            // pnlCompareBetween.Visible. For example, Between with Value shows the range panel and
            // keeps the value panel hidden.
            switch (this.emtData.CompareType)
            {
                case eEMTCompareType.None:
                    this.optCompare.Checked = false;
                    this.lblCompareText.Text = "N/A";

                    break;
                case eEMTCompareType.Field:
                    this.lblCompareText.Text = "Field";
                    this.pnlCompareField.Visible = !this.pnlCompareBetween.Visible;
                    break;
                case eEMTCompareType.Value:
                    this.pnlCompareValue.Visible = !this.pnlCompareBetween.Visible;
                    this.lblCompareText.Text = "Value";
                    break;

            }

            //Field 2
            this.txtField2.Tag = this.emtData.Field2;
            this.txtField2.Text = this.GetHeader(this.emtData.Field2);

            //Field 2 Occurrence
            this.optOccType2.Checked = true;     //Checked property has been changed to false in clear function
            // This switch has no None case, so None leaves the radio checked and the text empty.
            switch (this.emtData.OccurrenceType2)
            {
                case eEMTOccurrenceType.First:
                    this.lblOccTypeText2.Text = "First";
                    break;

                case eEMTOccurrenceType.All:
                    this.lblOccTypeText2.Text = "All";
                    break;

                case eEMTOccurrenceType.Last:
                    this.lblOccTypeText2.Text = "Last";
                    break;

                case eEMTOccurrenceType.Other:
                    this.lblOccTypeText2.Text = "Other";
                    break;
            }

            // The range texts are filled for every operator, even while their panel is hidden.
            this.txtBetweenFrom.Text = this.emtData.BetweenFrom;
            this.txtBetweenTo.Text = this.emtData.BetweenTo;
        }

        /// <summary>
        /// Panel visibility and the field Tags are not reset here; the next SyncControls resets
        /// visibility and overwrites both Tags.
        /// </summary>
        private void ClearControls()
        {
            this.txtConditionName.Text = "";
            this.txtField1.Text = "";

            this.optOccType1.Checked = false;
            this.lblOccTypeText1.Text = "";

            this.optOperator.Checked = false;
            this.lblOperatorText.Text = "";

            this.optCompare.Checked = false;
            this.lblCompareText.Text = "";

            this.txtField2.Text = "";

            this.optOccType2.Checked = false;
            this.lblOccTypeText2.Text = "";

            this.txtBetweenFrom.Text = "";
            this.txtBetweenTo.Text = "";

            this.emtFieldValueList1.Clear();
        }

        /// <summary>
        /// The dialog is modal. A RecordID of 0 or less, for example when nothing was chosen,
        /// leaves the current display as it was.
        /// </summary>
        private void btnConditionList_Click(object sender, EventArgs e)
        {
            fEMTSearch frm = new fEMTSearch(this.CoreController, true, eEMTSearchListType.Field, this.ModuleID, 0); 
            frm.ShowDialog();

            if (frm.RecordID > 0)
            {
                this.Fill(frm.RecordID);
            }

        }

        #endregion
    }

}
