/*
 * Builds a batch export panel from a stored layout and runs the export. BuildForm loads the layout
 * through a BatchFileExporter, settles the layout's module ID from the user's edit rights, and
 * adds one input row for each criteria element. For layouts 101 and 102, edits to the institution,
 * year and period inputs fill in the folder and a sequenced file name. Callers should call
 * BuildForm first, then CanLoadRecordList, and only after it returns true call Execute. Check
 * copies the typed values into the layout criteria before the exporter loads records, and Execute
 * saves the used sequence once the file exists.
 */
using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class BatchOut : UserControl
    {
        #region Member variables

        /// <summary>
        /// Gives the user details for the exporter, the session detail each input box is built
        /// with, the profile used to look up institutions, and the module factory.
        /// </summary>
        private readonly ICoreController coreController;
        /// <summary>
        /// One exporter serves the whole life of the control. The layout it loads in BuildForm is
        /// what IsLayoutLoaded, LoadRecords and ExportFile later work from.
        /// </summary>
        private readonly BatchFileExporter exporter;
        /// <summary>
        /// Recreated on each BuildForm from the layout's settled module ID. Its Fields give the
        /// header and data type for each criteria row.
        /// </summary>
        private IModule module;

        /// <summary>
        /// Stored by BuildForm. NewInput reads it to decide whether to wire the reciprocal
        /// handlers, and LoadRecords, ExportFile and the sequence save in Execute all use it.
        /// </summary>
        private int layoutId;

        /// <summary>
        /// Kept so CheckReciprocalFileName can use the box's DisplayText rather than the raw value
        /// held in Institution.
        /// </summary>
        private MaintenanceInputBox inputBoxInstitution { get; set; }
        private MaintenanceInputBox inputBoxBatchPeriod { get; set; }

        /// <summary>
        /// Holds every input box made by SetUpInputBox, including both ends of a range. Check walks
        /// this list to copy InputText into the criteria. BuildForm clears it so boxes from an
        /// earlier layout are not read.
        /// </summary>
        private List<MaintenanceInputBox> criterionControls = new List<MaintenanceInputBox>();

        #endregion

        /// <summary>
        /// Raised with this control as sender each time the exporter reports progress.
        /// </summary>
        public event EventHandler<InterchangeProgressChangedEventArgs> ProgressChanged;

        #region Constructors

        public BatchOut(ICoreController coreController)
        {
            InitializeComponent();
            this.coreController = coreController;

            // Progress is forwarded from this point on. The Disposed handler below unhooks it, so
            // the exporter holds no reference to a disposed control.
            exporter = new BatchFileExporter(this.coreController.CoreControlDetail.User);
            exporter.ProgressChanged += Exporter_ProgressChanged;

            Disposed += (s, e) =>
            {
                exporter.ProgressChanged -= Exporter_ProgressChanged;
            };

            wbtnMore.Click += wbtnMore_Click;
        }

        #endregion

        #region Event processor

        private void Exporter_ProgressChanged(object sender, InterchangeProgressChangedEventArgs e)
        {
            ProgressChanged?.Invoke(this, e);
        }


        #endregion

        #region Public properties

        /// <summary>
        /// Filled by the browse button or by CheckReciprocalFold. Check requires it to be
        /// non-empty, to exist or be created, and to pass the access-control read.
        /// </summary>
        public string FolderName
        {
            get { return mibFolder.InputText; }
            set { mibFolder.InputText = value; }
        }

        /// <summary>
        /// Read-only here. For layouts 101 and 102 the box is disabled and only
        /// CheckReciprocalFileName writes it.
        /// </summary>
        public string FileName
        {
            get { return mibFileName.InputText; }
        }

        private string InstKey { get; set; }
        private string BatchYearKey { get; set; }
        private string BatchPeriodtKey { get; set; }
        /// <summary>
        /// Raw values from the reciprocal input boxes. Each is parsed with cCommonMethods, and a
        /// zero result is treated as missing.
        /// </summary>
        public string Institution { get; set; }
        public string BatchYear { get; set; }
        public string BatchPeriod { get; set; }

        /// <summary>
        /// Next sequence proposed for the file name. It is worked out from the stored institution
        /// setting and written back only after a file is created.
        /// </summary>
        private int ReciprocalBillingSequence { get; set; }

        /// <summary>
        /// Setting key for the sequence, built from the institution and period display texts plus
        /// the year. Execute deletes and re-saves under this same key.
        /// </summary>
        private string ReciprocalBillingSequenceKeyCode { get; set; }

        #endregion

        public void Clear()
        {
        }

        /// <summary>
        /// Returns with nothing built if no layout comes back or it is marked not found, so the
        /// panel then keeps its earlier contents.
        /// </summary>
        public void BuildForm(int layoutId)
        {
            this.layoutId = layoutId;
            var result = exporter.LoadLayout(layoutId);
            if (result == null)
                return;
            if (result.IsLayoutNotFound == true)
                return;

            var layout = result.VisitLayout;

            mibFolder.Build(coreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibFileName.Build(coreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            // Must run before CreateModule, because it may rewrite layout.ModuleId, and the module
            // created below then follows the rewritten value.
            CheckModuleID(layout, Transmission.Empty);
            module = coreController.CreateModule(eModuleOwner.Interface, 7, layout.ModuleId);
            module.Fields.SuspendStateDisableClear = eSuspendLevel.Field;

            // Both are cleared before the rows are rebuilt, so rebuilding for another layout
            // leaves no stale boxes in the panel or in Check's list.
            criterionControls.Clear();
            pnlCriteria.Controls.Clear();

            if (layoutId == 101 || layoutId == 102)
            {
                //maintenace control for selecting reciprocal file type
                rbSubmission.Visible = true;
                rbCorrection.Visible = true;
                // Re-Submit is offered only to users whose UserID is 2 or lower.
                if (coreController.CoreControlDetail.User.UserID <= 2)
                {
                    chkResubmit.Visible = true;
                }
                else
                {
                    chkResubmit.Visible = false;
                }
                chkValidOnly.Visible = true;
                mibFileName.Enabled = false;

                // The three keys must be set before the row loop, because NewInput compares each
                // field key against them as it creates the boxes.
                if (layoutId == 101)
                {
                    InstKey = "FK10014";
                    BatchYearKey = "FK10015";
                    BatchPeriodtKey = "FK10016";
                }
                else
                {
                    InstKey = "FK30015";
                    BatchYearKey = "FK30016";
                    BatchPeriodtKey = "FK30017";
                }
            }
            else
            {
                rbSubmission.Visible = false;
                rbCorrection.Visible = false;
                chkResubmit.Visible = false;
                chkValidOnly.Visible = false;
                mibFileName.Enabled = true;
            }

            // Resets Re-Submit on every build, even when the box stays visible, so a choice made
            // for an earlier layout does not carry over.
            chkResubmit.Checked = false;

            var ilist = layout.LayoutCriteriaElements.ToList();
            
            // Two fixed columns, 141 for the header and 450 for the input. The rows are added
            // first so that the Controls.Add calls with a column and row land in the matching
            // cell.
            var table = new TableLayoutPanel();
            table.Margin = new Padding(0);
            table.Padding = new Padding(0);
            table.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 141f));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 450f));
            table.Location = new Point(0 + 7, 0);
            table.Size = new Size(575, ilist.Count * 26);

            for (var i = 0; i < ilist.Count; i++)
            {
                table.RowStyles.Add(new RowStyle(SizeType.Absolute, 27));
            }

            for (var i = 0; i < ilist.Count; i++)
            {
                var criteria = ilist[i];
                // Indexed by the criteria's FieldKey, so each criteria element must name a field
                // of the module created above.
                var field = module.Fields[criteria.FieldKey];

                var label = NewLabel($"label{i}", field.FieldDetail.UserHeader);
                table.Controls.Add(label, 0, i);

                // Every search type except Between gets a single box named input{i}.
                // SetUpInputValues routes values by these name prefixes, so renaming any of the
                // boxes breaks the copy into Criteria and Criteria2.
                if (criteria.SearchType != LayoutCriteriaSearchType.Between)
                {
                    var control = NewInput($"input{i}", criteria, field);
                    table.Controls.Add(control, 1, i);
                }
                else
                {
                    // A Between criterion gets a nested five-column row: From, a box, To, a box,
                    // and an empty Control that fills the last column. Both boxes share the same
                    // criteria object as their Tag.
                    var tableRange = new TableLayoutPanel();
                    tableRange.Margin = new Padding(0);
                    tableRange.Padding = new Padding(0);
                    tableRange.Dock = DockStyle.Fill;
                    tableRange.RowStyles.Add(new RowStyle(SizeType.Absolute, 27));
                    tableRange.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
                    tableRange.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 99f));
                    tableRange.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30f));
                    tableRange.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 99f));
                    tableRange.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
                    var fromLabel = NewLabel($"fromLabel{i}", "From");
                    var fromInput = NewInput($"fromInput{i}", criteria, field);
                    var toLabel = NewLabel($"toLabel{i}", "To");
                    var toInput = NewInput($"toInput{i}", criteria, field);
                    tableRange.Controls.Add(fromLabel, 0, 0);
                    tableRange.Controls.Add(fromInput, 1, 0);
                    tableRange.Controls.Add(toLabel, 2, 0);
                    tableRange.Controls.Add(toInput, 3, 0);
                    tableRange.Controls.Add(new Control(), 4, 0);

                    table.Controls.Add(tableRange, 1, i);
                }
            }

            pnlCriteria.Controls.Add(table);
        }

        private Label NewLabel(string name, string text)
        {
            Label label = new Label();
            label.Name = name;
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Dock = DockStyle.Fill;
            return label;
        }

        private MaintenanceInputBox NewInput(string name, ILayoutCriteria criteria, IField field)
        {
            // The criteria object is placed in Tag so that Check can find where each box's value
            // belongs.
            MaintenanceInputBox inputBox = new MaintenanceInputBox { Name = name, Tag = criteria };

            // Building the box also adds it to criterionControls, so every box made here is copied
            // by Check.
            SetUpInputBox(inputBox, field);

            if (layoutId == 101 || layoutId == 102)
            {
                // Only the first matching key wires a handler. The institution and period boxes
                // are also kept for their DisplayText. With a Between row, the later to box
                // replaces the stored reference.
                if (field.FieldDetail.FieldKey == InstKey)
                {
                    inputBox.MaintenanceInputValueChanged += MaintenaceInstitution_ValueChanged;
                    inputBoxInstitution = inputBox;
                }

                else if (field.FieldDetail.FieldKey == BatchYearKey)
                {
                    inputBox.MaintenanceInputValueChanged += MaintenaceBatchYear_ValueChanged;
                }

                else if (field.FieldDetail.FieldKey == BatchPeriodtKey)
                {
                    inputBox.MaintenanceInputValueChanged += MaintenaceBatchPeriod_ValueChanged;
                    inputBoxBatchPeriod = inputBox;
                }
            }

            return inputBox;
        }

        /// <summary>
        /// An institution change sets the folder first and then the file name. A year or period
        /// change only redoes the file name.
        /// </summary>
        private void MaintenaceInstitution_ValueChanged(string newValue)
        {
            Institution = newValue;
            CheckReciprocalFold();
            CheckReciprocalFileName();
        }

        private void MaintenaceBatchYear_ValueChanged(string newValue)
        {
            BatchYear = newValue;
            CheckReciprocalFileName();
        }

        private void MaintenaceBatchPeriod_ValueChanged(string newValue)
        {
            BatchPeriod = newValue;
            CheckReciprocalFileName();
        }

        private void CheckReciprocalFold()
        {
            // A value that parses to 0, or an institution not found in the profile, leaves the
            // folder as it is. An empty billing directory also keeps what the user typed.
            long instNumber = cCommonMethods.ParseLong(Institution);
            if (instNumber==0)
            {
                return;
            }
            IInstitution institution = coreController.CoreControlDetail.Profile.GetInstitutionByRecordID(instNumber);
            if (institution == null)
            {
                return;
            }
            string reciprocalfolder = institution.InstitutionElements[eProfileElement.RBillingDirectory];
            if (!string.IsNullOrEmpty(reciprocalfolder))
            {

                mibFolder.InputText = reciprocalfolder;
            }

        }

        private void CheckReciprocalFileName() 
        {
            // Waits until all three parts are present. A year below 2020 also stops here, which
            // covers the 0 given for an empty year.
            long instNumber = cCommonMethods.ParseLong(Institution);
            long period = cCommonMethods.ParseLong(BatchPeriod);
            long year = cCommonMethods.ParseLong(BatchYear);

            if (instNumber == 0 || period == 0 || year < 2020)
            {
                return;
            }

            // key is instNumber_year_period
            ReciprocalBillingSequenceKeyCode = $"ReciprocalBill_Sequence_{inputBoxInstitution.DisplayText}_{year}{inputBoxBatchPeriod.DisplayText}";

            // With no stored value the name uses sequence 1 and "0" is saved. Otherwise the stored
            // value plus one is used. For example, a stored "6" gives 7. Retyping values before an
            // export proposes the same number again.
            string sequence = cSelectInstitutionSetting.Execute(instNumber, ReciprocalBillingSequenceKeyCode);

            if (string.IsNullOrEmpty(sequence))
            {
                ReciprocalBillingSequence = 1;
                cSaveInstitutionSetting.Execute(instNumber, ReciprocalBillingSequenceKeyCode, Convert.ToString(0));
            }
            else
            {
                ReciprocalBillingSequence = cCommonMethods.ParseInteger(sequence) + 1;
            }

            // Layout 101 sets InstKey to "FK10014" and gets the "DAD" prefix. Layout 102 gets
            // "NAC".
            string messageType = InstKey == "FK10014" ? "DAD" : "NAC";

            // The sequence is padded to three digits. For example, year 2024, period display "05",
            // institution display "123" and sequence 7 on layout 101 give DAD202405123007.rcb.
            mibFileName.InputText = $"{messageType}{year}{inputBoxBatchPeriod.DisplayText}{inputBoxInstitution.DisplayText}{ReciprocalBillingSequence.ToString().PadLeft(3, '0')}.rcb";

        }

        /// <summary>
        /// Method to check moduel id
        /// </summary>
        /// <param name="layout"></param>
        /// <param name="transmission"></param>
        private void CheckModuleID(ILayout layout, ITransmission transmission)
        {
            // Rewrites layout.ModuleId in place, and BuildForm then creates the module from the
            // rewritten ID.
            switch (layout.ModuleId)
            {
                //batch file exort layout can be used to the process all type of records for ACRS and NCBB
                //CIHI need to be done at the same level, so only needs to check the SMDB and NACRS updating priviledge

                case eModuleID.CurrentDAD:
                case eModuleID.CurrentCCR:
                    // Starts from CurrentDAD. The ID moves to CurrentCCR only when the
                    // transmission-date element yields no valid date and the user can edit
                    // CurrentCCR.
                    layout.ModuleId = eModuleID.CurrentDAD;
                    var valueDate = layout.LayoutElements["FK10402"]?.GetValue(transmission);//FK10402 = Transmission Date

                    var hospField = layout.LayoutElements["FK10013"];
                    var instField = layout.LayoutElements["FK10014"];
                    if (!(valueDate != null && cCommonMethods.IsDate(valueDate)) && CheckModuleAccess(hospField, instField, eModuleID.CurrentCCR))
                    {
                        layout.ModuleId = eModuleID.CurrentCCR;
                    }
                    break;


                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                case eModuleID.CurrentNACRS2:
                case eModuleID.CurrentNACRS0:
                    var hospField2 = layout.LayoutElements["FK30013"];
                    var instField2 = layout.LayoutElements["FK30015"];
                    // Picks the first of NACRS3, NACRS2, NACRS1 and NACRS0 that the user may edit.
                    // If the user can edit none of them, the layout's original ID stays.
                    if (CheckModuleAccess(hospField2, instField2, eModuleID.CurrentNACRS3))
                    {
                        layout.ModuleId = eModuleID.CurrentNACRS3;
                    }
                    else if (CheckModuleAccess(hospField2, instField2, eModuleID.CurrentNACRS2))
                    {
                        layout.ModuleId = eModuleID.CurrentNACRS2;
                    }
                    else if (CheckModuleAccess(hospField2, instField2, eModuleID.CurrentNACRS1))
                    {
                        layout.ModuleId = eModuleID.CurrentNACRS1;
                    }
                    else if (CheckModuleAccess(hospField2, instField2, eModuleID.CurrentNACRS0))
                    {
                        layout.ModuleId = eModuleID.CurrentNACRS0;
                    }
                    break;

                default:
                    break;
            }
        }

        private bool CheckModuleAccess(ILayoutElement hosp, ILayoutElement inst, eModuleID moduleID)
        {
            // Returns true only when the user's edit operation for moduleID is Yes. The result
            // depends only on that entry.
            return coreController.CoreControlDetail.UserModuleOperations[moduleID][eOperation.Edit] == eOperationAccess.Yes;
        }

        private void SetUpInputBox(MaintenanceInputBox inputBox, IField field)
        {
            // Maps the field's main data type to an input kind, and lookups pass the field itself.
            // A type not listed leaves the box unbuilt, but it is still added to the list.
            switch (field.FieldDetail.MainDataType)
            {
                case eMainDataType.String:
                    inputBox.Build(coreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
                    break;
                case eMainDataType.Number:
                    inputBox.Build(coreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric, eMaintenanceComboDisplay.UserDescription, 0, "", ""));
                    break;
                case eMainDataType.Date:
                    inputBox.Build(coreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
                    break;
                case eMainDataType.Time:
                    inputBox.Build(coreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Time));
                    break;
                case eMainDataType.LookUp:
                    inputBox.Build(coreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.LookSystem, field));
                    break;
                default:
                    break;
            }

            criterionControls.Add(inputBox);
        }

        private void SetUpInputValues(MaintenanceInputBox inputBox, ILayoutCriteria criteria)
        {
            // Matching is by prefix and is case-sensitive, so "fromInput" does not match "input".
            // Single boxes and from boxes fill Criteria, and to boxes fill Criteria2.
            if (inputBox.Name.StartsWith("input") || inputBox.Name.StartsWith("fromInput"))
            {
                criteria.Criteria = inputBox.InputText;
            }
            else if (inputBox.Name.StartsWith("toInput"))
            {
                criteria.Criteria2 = inputBox.InputText;
            }
        }


        #region Messages

        public void BuildMessageList(string duration, IInterchangeMessages messages)
        {
            // The tree is cleared first, so a null or empty message list leaves it blank rather
            // than showing the last run.
            stvTreeView.Items.Clear();

            if (messages == null)
                return;
            if (messages.Count == 0)
                return;

            var i = 0;

            // The duration node comes first. When there are more than 100 messages, a notice
            // follows it, and then at most the first 100 messages are added.
            stvTreeView.Items.Add(new Node(duration));

            if (messages.Count > 100)
            {
                stvTreeView.Items.Add(new Node("There are more than 100 messages to display, for the remaining messages please refer to the audit log"));
            }

            foreach (var message in messages)
            {
                // The counter is raised before the test, so message 101 is the first one skipped.
                // Messages 1 to 100 are added.
                i++;
                if (i > 100)
                {
                    break;
                }

                AddMessageNode(message);
            }

            stvTreeView.SelectedItem = null;
            
        }

        private void AddMessageNode(IInterchangeMessage message)
        {
            stvTreeView.Items.Add(CreateMessageNode(message));

        }

        private Node CreateMessageNode(IInterchangeMessage message)
        {
            var newNode = new Node(message.MessageText, GetImageIndex(message));
            newNode.OverForeColor = SystemColors.HotTrack;
            newNode.Tag = message;


            return newNode;
        }

        private int GetImageIndex(IInterchangeMessage message)
        {
            // The image index is the numeric value of the message's type.
            return (int)message.MessageType;
        }

        #endregion

        #region New Folder

        private void wbtnMore_Click(object sender, EventArgs e)
        {
            // A blank or whitespace result, such as from a cancelled dialog, leaves the current
            // folder unchanged.
            string folder = cShowFolderDialog.Execute(coreController);
            if (!string.IsNullOrWhiteSpace(folder))
            {
                FolderName = folder;
            }
        }

        #endregion

        private void stvTreeView_ItemClick(object sender, SmartItemClickEventArgs e)
        {
        }

        private void stvTreeView_ItemDoubleClick(object sender, SmartItemEventArgs e)
        {
        }

        #region Check

        /// <summary>
        /// Shows a message and returns false at the first failed step. A missing folder is created
        /// only if the user answers yes. Criteria values are copied only once every folder check
        /// has passed.
        /// </summary>
        private bool Check()
        {
            if (FolderName.Length == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "The folder must be entered");
                return false;
            }

            if (FileName.Length == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "The file must be entered");
                return false;
            }

            if (CheckFolderExists(FolderName) == false)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question,
                        $@"The folder: {FolderName} does not exist. Do you wish to create it?") == eMessageResponse.NO)
                    return false;

                if (CreateFolder(FolderName) == false)
                {
                    cShowMessageWindow.Execute(eMessageType.Warning, $@"Failed to create folder: {FolderName}");
                    return false;
                }
            }

            if (CheckFolderPermission(FolderName) == false)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "You do not have permission to write to the folder: " + FolderName);
                return false;
            }

            foreach (var inputBox in criterionControls)
            {
                if (inputBox.Tag is ILayoutCriteria criteria)
                    SetUpInputValues(inputBox, criteria);
            }

            return true;
        }

        #endregion

        #region Execute

        public bool CanLoadRecordList()
        {
            // Because of short-circuiting, records are loaded only after Check passes and has
            // copied the criteria values.
            return Check() && LoadBatchRecordList();
        }

        private bool LoadBatchRecordList()
        {
            // Empty or unparsable values become 0 here. For layouts other than 101 and 102 these
            // properties are never set by the inputs, so they pass 0.
            exporter.InstitutionNumber = cCommonMethods.ParseLong(Institution);
            exporter.BatchYear = cCommonMethods.ParseInteger(BatchYear);
            exporter.BatchPeriod = cCommonMethods.ParseLong(BatchPeriod);
            // Here == binds tighter than ||, so this reads as (resubmit checked or correction not
            // checked) ? 0 : 1. Correction with no resubmit gives 1. Correction with resubmit
            // gives 0.
            exporter.IsCorrection = chkResubmit.Checked || rbCorrection.Checked == false ? 0 : 1;
            exporter.IsResubmit = chkResubmit.Checked == true ? 1 : 0;
            exporter.IsCompletedOnly = chkValidOnly.Checked == true ? 1 : 0;

            if (exporter.IsLayoutLoaded() == false)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "Unknown file Layout can not load batch records list");
                return false;
            }

            if (exporter.LoadRecords(layoutId) == false)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "Failed to load batch records list");
                return false;
            }

            // A load that succeeds but finds nothing still returns false, with a warning.
            if (exporter.RecordCount == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "There are no matching records to process for the selected batch criteria");
                return false;
            }

            return true;
        }

        public IInterchangeMessages Execute()
        {
            string FileNameWithPath = Path.Combine(FolderName, FileName);
            // Messages are returned whether or not a file was written. The sequence is saved only
            // when IsFileCreated is true.
            var messages = exporter.ExportFile(FileNameWithPath, layoutId);

            if (exporter.IsFileCreated == true)
            {
                if (layoutId == 101 || layoutId == 102) //DAD or NAR
                {
                    //delete old setting data
                    cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(Institution), ReciprocalBillingSequenceKeyCode);

                    //save new one to be used for next
                    cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(Institution), ReciprocalBillingSequenceKeyCode, Convert.ToString(ReciprocalBillingSequence));
                }
            }


            return messages;
        }

        #endregion

        #region Folder

        /// <summary>
        /// wether the folder exists
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        private bool CheckFolderExists(string folder)
        {
            return Directory.Exists(folder);
        }

        /// <summary>
        /// create the folder
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        private bool CreateFolder(string folder)
        {
            try
            {
                // Any exception from creating the directory is reported as false. Check then shows
                // a failure message.
                if (!Directory.Exists(folder))
                { 
                    Directory.CreateDirectory(folder);
                }
            }
            catch 
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// check the folder permission
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        private bool CheckFolderPermission(string folder)
        {
            // An empty path fails straight away. Check has already rejected an empty folder before
            // reaching this method.
            if (folder.Length == 0)
            {
                return false;
            }

            try
            {
                // Success here means only that the access-control list could be read, not that
                // writing was tried. Any exception other than PlatformNotSupportedException
                // returns false.
                var s = new DirectoryInfo(folder).GetAccessControl();
            }
            catch (PlatformNotSupportedException)
            {
                // Mono keeps no access control lists: the folder's permissions are the file system's, met when the file is written.
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion

    }


}
