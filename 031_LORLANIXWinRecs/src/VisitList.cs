/*
 * Shows one patient's visits in an Xceed grid, for either a file-create list or a relocate list,
 * with a check box and a validation-status icon on each row. Build takes the list type and a
 * cChartManage and adds a fixed set of columns, whose order must match the COL_ constants. It then
 * fills rows for the source patient, and also for the target patient outside relocate mode, and
 * restores column widths and row height from the user settings. Ticking a check box copies the
 * ReSend or ReLocate flag into the visit element kept in each row's Tag and raises
 * VisitListSelectChange. KeepSettings saves widths and row height under the same setting keys.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.UI;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Editors;
using LORLANIX.Common;
using COMMON = LORLANIX.Common.cCommonMethods;
using INTF = LORLANIX.ClassInterfaces;
using Xceed.Utils.Collections;
using LORLANIX.Tools;

namespace LORLANIX.WinRecs
{
    #region EventHandlers/Delegates
    /// <summary>
    /// ChangeRowSelection event delegate declaration.
    /// </summary>
    public delegate void VisitListSelectChangeEvent();
    #endregion EventHandlers/Delegates

    /// <summary>
    /// Build must run first: until then ChartManage is null and the grid has no columns.
    /// KeepSettings returns without writing while the column count is 0.
    /// </summary>
    public class VisitList : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Positions in gridControl.Columns and row.Cells. Each must equal the order in which
        /// SetUpColumns adds that column. Index 1 is the icon column, which is reached by its name
        /// instead.
        /// </summary>
        private const int COL_SELECTED = 0;
        /// <summary>
        /// Name of the icon column. Its cells are looked up by this name rather than by index.
        /// </summary>
        private const string COL_VALID_ICON  = "ValidIcon";
        private const int COL_RECORD_ID = 2;
        private const int COL_APP_TYPE = 3;
        private const int COL_APP_ID = 4;
        private const int COL_HOSPITAL_ID = 5;
        private const int COL_PATIENT_ID = 6;
        private const int COL_CHART = 7;
        private const int COL_HOSPITAL_LINK = 8;
        private const int COL_APP_LINK = 9;
        private const int COL_INST_NUMBER = 10;
        private const int COL_VISIT_DATE = 11;
        private const int COL_VISIT_TIME = 12;
        private const int COL_ADMIT_DATE = 13;
        private const int COL_ADMIT_TIME = 14;
        private const int COL_DISCH_DATE = 15;
        private const int COL_DISCH_TIME = 16;
        private const int COL_ENC_NUMBER = 17;
        private const int COL_ENC_SEQ = 18;
        private const int COL_IS_VALID = 19;
        private const int COL_IS_FILE = 20;
        private const int COL_FILE_DATE = 21;
        private const int COL_BATCH_YEAR = 22;
        private const int COL_BATCH_PERIOD = 23;
        /// <summary>
        /// Set while this control changes row heights itself, so gridControl_DataRow_HeightChanged
        /// ignores the HeightChanged events that result instead of resizing again.
        /// </summary>
        private bool changingRowHeight;

        private System.ComponentModel.IContainer components;
        private Xceed.Grid.GridControl gridControl;

        private Xceed.Grid.DataRow dataRow1;
        private Xceed.Grid.GroupByRow groupByRow2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;

        /// <summary>
        /// Status images. AddRow stores a position in this list, 0 to 7, as the icon cell's value.
        /// </summary>
        private System.Windows.Forms.ImageList imglValid;

        #region Events and Delegates
        /// <summary>
        /// Raised after a check box toggle has been copied into the visit elements of every row.
        /// </summary>
        public event VisitListSelectChangeEvent VisitListSelectChange;
        #endregion Events

        public VisitList()
        {
            InitializeComponent();
            /* Ensure numeric keys for AddRow integer indexing */
            ImageListExtensions.EnsureNumericKeys(this.imglValid);

            changingRowHeight = false;
            // Double buffering, with all painting done in WM_PAINT, reduces flicker in this
            // control's own painting.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            // Stays null until Build supplies one, so members that read it must not run before
            // Build.
            ChartManage = null;
        }


        /// <summary>
        /// Selects which visit collection AddRows reads and whether check boxes map to ReSend or
        /// ReLocate. It also supplies the prefix of every user-setting key this control reads and
        /// writes.
        /// </summary>
        private eVisitHistoryListType VisitHistoryListType { get; set; }
        private cChartManage ChartManage { get; set; }

        /// <summary>
        /// Subscribes to editor activation on column 0, so each check box editor reports
        /// CheckedChanged to cell_CheckedChanged while it is shown.
        /// </summary>
        private void LinkCheckBoxEvent()
        {
            //set this up after the grid is created
            CellEditorManager manager = gridControl.Columns[COL_SELECTED].CellEditorManager;
            manager.ActivatingControl += new CellEditorEventHandler(gridControl_ActivatingControl);
            manager.DeactivatingControl += new CellEditorEventHandler(gridControl_DeactivatingControl);
        }

        /// <summary>
        /// Applies one height to the grid rows through cChangeGridRowHeight. The guard flag is set
        /// meanwhile so the resulting HeightChanged events are ignored.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            this.changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
            this.changingRowHeight = false;
        }

        /// <summary>
        /// Adds every column in index order: select box (0), icon (1), five hidden key columns (2
        /// to 6) and seventeen visible ones (7 to 23). Inserting or moving a column shifts every
        /// later index, so the COL_ constants, AddRow and KeepSettings must change with it.
        /// </summary>
        private void SetUpColumns()
        {
            AddColumnSelect();

/* Insert Valid Icon left of Chart column */
Column iconCol = new Column(COL_VALID_ICON);
iconCol.Title = "";
iconCol.Visible  = true;
iconCol.ReadOnly = true;
// The value of COL_ENC_NUMBER, 17, serves here as the width, so minimum, maximum and width are all
// 17.
iconCol.MinWidth = COL_ENC_NUMBER;
iconCol.MaxWidth = COL_ENC_NUMBER;
iconCol.Width    = COL_ENC_NUMBER;
iconCol.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
iconCol.VerticalAlignment   = Xceed.Grid.VerticalAlignment.Center;
iconCol.CanBeGrouped = false;
iconCol.CanBeSorted  = false;

// Attach our custom viewer
iconCol.CellViewerManager = new ValidIconViewer(imglValid);

// Added second, so this column sits at index 1, between the select box and RecordID.
gridControl.Columns.Add(iconCol);

            // Key columns get zero width and no maximum. They still carry the values that AddRow's
            // selection tests read, and are hidden below.
            AddColumn("RecordID",   "Record ID",                                                   0, 0, 0);
            AddColumn("ModuleType", "Module Type",                                                 0, 0, 0);
            AddColumn("ModuleID",   "Module ID",                                                   0, 0, 0);
            AddColumn("HospitalID", "Hospital ID",                                                 0, 0, 0);
            AddColumn("PatientID",  "Patient ID",                                                  0, 0, 0);
            // Visible columns take their titles from the string resources and a minimum width of
            // 20, the value of COL_IS_FILE. Their width is read from the setting named list type +
            // VisitGrid_ColW_ + name, e.g. FileCreateVisitGrid_ColW_Chart, through
            // cCheckUserSizeSetting with 100 as its second argument. KeepSettings writes these
            // same keys back.
            AddColumn("Chart",                ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.Chart],                   COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_Chart"], 100));
            AddColumn("Hospital",             ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.Hospital],                COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_Hospital"], 100));
            AddColumn("ModuleLink",           ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.Module],             COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_ModuleLink"], 100));
            AddColumn("Inst",                 ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.Institution],                   COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_Inst"], 100));
            AddColumn("VisitDate",            ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.VisitDate],              COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_VisitDate"], 100));
            AddColumn("VisitTime",            ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.VisitTime],              COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_VisitTime"], 100));
            AddColumn("AdmitDate",            ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.AdmitDate],              COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_AdmitDate"], 100));
            AddColumn("AdmitTime",            ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.AdmitTime],              COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_AdmitTime"], 100));
            AddColumn("DischDate",            ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.DischDate],              COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_DischDate"], 100));
            AddColumn("DischTime",            ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.DischTime],              COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_DischTime"], 100));
            AddColumn("EncNo",                ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.Encounter],                  COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_EncNo"], 100));
            AddColumn("EncSeq",               ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.Sequence],                 COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_EncSeq"], 100));
            AddColumn("Valid",                ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.Valid],                 COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_Valid"], 100));
            AddColumn("File",                 ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.File],                   COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_File"], 100));
            AddColumn("FileDate",             ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.FileDate],               COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_FileDate"], 100));
            AddColumn("BatchYear",            ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.BatchYear],             COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_BatchYear"], 100));
            AddColumn("BatchPeriod",          ChartManage.CoreController.CoreControlDetail.StringResource[INTF.eStringResourceLabels.BatchPeriod],           COL_IS_FILE, 0,
                      cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_BatchPeriod"], 100));

                // Hidden only from view; the cells keep their values.
                gridControl.Columns[COL_RECORD_ID].Visible = false;
                gridControl.Columns[COL_APP_TYPE].Visible = false;
                gridControl.Columns[COL_APP_ID].Visible = false;
                gridControl.Columns[COL_HOSPITAL_ID].Visible = false;
                gridControl.Columns[COL_PATIENT_ID].Visible = false;

            // Must follow AddColumnSelect, since it reads column 0's editor manager.
            LinkCheckBoxEvent();
        }

        /// <summary>
        /// Fixed, editable Boolean column at index 0, 20 wide (the value of COL_IS_FILE). Being
        /// fixed, it stays in place when the grid scrolls sideways.
        /// </summary>
        private void AddColumnSelect()
        {
            Column colSelectFlag = new Column("SelectFlag", typeof(Boolean));
            colSelectFlag.Fixed = true;
            colSelectFlag.Title = "";
            colSelectFlag.Tag = true;
            colSelectFlag.Visible = true;
            colSelectFlag.ReadOnly = false;
            colSelectFlag.MinWidth = COL_IS_FILE;
            colSelectFlag.MaxWidth = COL_IS_FILE;
            colSelectFlag.Width = COL_IS_FILE;
            colSelectFlag.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            colSelectFlag.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            colSelectFlag.CanBeGrouped = false;
            colSelectFlag.CanBeSorted = false;
            gridControl.Columns.Add(colSelectFlag);
        }


        /// <summary>
        /// Adds a read-only column. A maxWidth of 0 or less leaves the grid's own maximum in place;
        /// every call in SetUpColumns passes 0.
        /// </summary>
        private void AddColumn(string columnName, string title, int minWidth, int maxWidth, int colWidth)
        {
            Column Col = new Column(columnName);
            Col.Title = title;
            Col.Tag = true;
            Col.Visible = true;
            Col.ReadOnly = true;
            Col.MinWidth = minWidth;
            if (maxWidth > 0) Col.MaxWidth = maxWidth;
            Col.Width = colWidth;
            Col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            Col.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            /* Sorting and grouping are not allowed because of the grouped by */
            Col.CanBeGrouped = false;
            Col.CanBeSorted = false;
            gridControl.Columns.Add(Col);
        }

        /// <summary>
        /// Decides whether a visit is shown. Relocate lists, or a missing relocate list, show every
        /// visit. Otherwise the visit is matched by RecordID against the relocate list and is shown
        /// only if that entry's relocate flag parses as true. A visit with no match is shown.
        /// </summary>
        private bool CheckRow(cVisitElement element)
        {
            if (VisitHistoryListType == eVisitHistoryListType.Relocate || ChartManage.ReLocateElements == null)
            {
                return true;
            }
            else
            {
                // Linear search in which the first entry with an equal RecordID decides.
                foreach (cVisitElement visitElement in ChartManage.ReLocateElements)
                {
                    if (visitElement[eVisitElement.RecordID] == element[eVisitElement.RecordID])
                    {
                        // The link stays on the element. AddRow and cell_CheckedChanged read it to
                        // copy ReSend between the two lists.
                        element.RelocateElement = visitElement;
                        return cCommonMethods.ParseBoolean(visitElement[eVisitElement.ReLocate]);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Adds one patient's rows from the list chosen by VisitHistoryListType: VisitElements for
        /// FileCreate, ReLocateElements for Relocate. No other type picks a list, so Build needs
        /// one of these two.
        /// </summary>
        private void AddRows(long patientID)
        {
            cVisitElements visitElements = null;
            if (VisitHistoryListType == eVisitHistoryListType.FileCreate)
            {
                visitElements = ChartManage.VisitElements;
            }
            else if (VisitHistoryListType == eVisitHistoryListType.Relocate)
            {
                visitElements = ChartManage.ReLocateElements;
            }

            foreach (cVisitElement visitElement in visitElements)
            {
                // CheckRow runs before the patient test, so it also links elements of other
                // patients to their relocate entry.
                if (CheckRow(visitElement))
                {
                    // Build calls this once for the source ID and, outside relocate mode, once for
                    // the target ID. Elements whose PatientID parses to another value are skipped.
                    if (cCommonMethods.ParseLong(visitElement[eVisitElement.PatientID]) == patientID)
                    {
                        AddRow(visitElement);
                        // AddRow has just reset ReLocate to 0, so outside relocate mode every
                        // shown visit is marked 1 again.
                        if (VisitHistoryListType != eVisitHistoryListType.Relocate)
                        {
                            visitElement[eVisitElement.ReLocate] = "1";
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Creates one grid row for an element and keeps the element in Tag for
        /// cell_CheckedChanged. It resets the element's ReSend and ReLocate to 0, then decides
        /// whether the row's box can be edited and whether it starts checked.
        /// </summary>
        private void AddRow(cVisitElement visitElement)
        {
            DataRow row = gridControl.DataRows.AddNew();
            row.Tag = visitElement;
            row.Cells[COL_RECORD_ID].Value = visitElement[eVisitElement.RecordID];
            row.Cells[COL_APP_TYPE].Value = visitElement[eVisitElement.ModuleType];
            row.Cells[COL_APP_ID].Value = visitElement[eVisitElement.ModuleID];
            row.Cells[COL_HOSPITAL_ID].Value = visitElement[eVisitElement.HospitalID];
            row.Cells[COL_PATIENT_ID].Value = visitElement[eVisitElement.PatientID];
            // The chart number comes from ChartManage by patient ID, not from the element.
            row.Cells[COL_CHART].Value = GetChartNumber(cCommonMethods.ParseLong(visitElement[eVisitElement.PatientID]));
            row.Cells[COL_HOSPITAL_LINK].Value = visitElement[eVisitElement.HospitalLink];
            row.Cells[COL_APP_LINK].Value = visitElement[eVisitElement.AppLink];
            row.Cells[COL_INST_NUMBER].Value = visitElement[eVisitElement.InstitutionNumber];
            row.Cells[COL_VISIT_DATE].Value = visitElement[eVisitElement.VisitDate];
            row.Cells[COL_VISIT_TIME].Value = visitElement[eVisitElement.VisitTime];
            row.Cells[COL_ADMIT_DATE].Value = visitElement[eVisitElement.AdmitDate];
            row.Cells[COL_ADMIT_TIME].Value = visitElement[eVisitElement.AdmitTime];
            row.Cells[COL_DISCH_DATE].Value = visitElement[eVisitElement.DischargeDate];
            row.Cells[COL_DISCH_TIME].Value = visitElement[eVisitElement.DischargeTime];
            row.Cells[COL_ENC_NUMBER].Value = visitElement[eVisitElement.EncounterNumber];
            row.Cells[COL_ENC_SEQ].Value = visitElement[eVisitElement.EncounterSequence];
            row.Cells[COL_IS_VALID].Value = visitElement[eVisitElement.IsValid];
            row.Cells[COL_IS_FILE].Value = visitElement[eVisitElement.IsFile];
            row.Cells[COL_FILE_DATE].Value = visitElement[eVisitElement.FileDate];
            row.Cells[COL_BATCH_YEAR].Value = visitElement[eVisitElement.BatchYear];
            row.Cells[COL_BATCH_PERIOD].Value = visitElement[eVisitElement.BatchPeriod];

            // Both flags start at 0 for each row; the tests below and AddRows may set them again.
            visitElement[eVisitElement.ReSend] = "0";
            visitElement[eVisitElement.ReLocate] = "0";

            //set default - may be changed by the selection logic below
            row.Cells[COL_SELECTED].Value = false;
            row.Cells[COL_SELECTED].ReadOnly = true;


            //the row will be selectable if the Source Chart's PatientID = the row's PatientID
            //                               and if its Module Type is not 2050000, 40000 or 50000
            //                               and if the is_File flag starts with "Y"
            if (row.Cells[COL_PATIENT_ID].Value.ToString() == ChartManage.SourceID.ToString() && 
                row.Cells[COL_APP_TYPE].Value.ToString() != "2050000" &&
                row.Cells[COL_APP_TYPE].Value.ToString() != "40000" &&
                row.Cells[COL_APP_TYPE].Value.ToString() != "50000" &&
                cCommonMethods.Left(row.Cells[COL_IS_FILE].Value.ToString().ToUpper(), 1) == "Y") 
            {
                // Only rows that pass all the tests above can be ticked.
                row.Cells[COL_SELECTED].ReadOnly = false;
                // Such a row starts checked, with ReSend 1, in two cases. One is when it has no
                // relocate entry and CheckValidReSubmit passes. The other is when its relocate
                // entry already has ReSend true, and then 1 is also written back to that entry.
                if (visitElement.RelocateElement == null && CheckValidReSubmit(row))
                {
                    visitElement[eVisitElement.ReSend] = "1";
                    row.Cells[COL_SELECTED].Value = true;
                }
                else if (visitElement.RelocateElement != null && cCommonMethods.ParseBoolean(visitElement.RelocateElement[eVisitElement.ReSend]))
                {
                    visitElement[eVisitElement.ReSend] = "1";
                    visitElement.RelocateElement[eVisitElement.ReSend] = "1";
                    row.Cells[COL_SELECTED].Value = true;
                }
            }

            // In relocate mode every row is editable and starts unchecked, whatever the tests
            // above decided for the cell.
            if (VisitHistoryListType == eVisitHistoryListType.Relocate)
            {
                row.Cells[COL_SELECTED].ReadOnly = false;
                row.Cells[COL_SELECTED].Value = false;
            }

            int iconIdx;  // computed index for EIR status art
            string eir = row.Cells[COL_IS_VALID].Value.ToString();
            // Maps the IsValid text to a position in imglValid: 1 valid, 2 warning, 3 error, and 4
            // to 7 the combined codes. Matches are exact and case-sensitive, so Y2/W3 gives 5,
            // while y2/w3 or any unlisted text gives 0.
            switch (eir)
            {
                case "Y1":
                case "Y2":
                case "Y3":
                case "Y1/Y3":
                case "Y2/Y3":
                case "Y0-1/Y3":
                case "Y0/1/2 -Y3":
                case "Y-O":
                case "Y-S":
                case "Y-C":
                case "Y":
                    iconIdx = 1;
                    break;

                case "W1":
                case "W2":
                case "W3":
                case "W1/W3":
                case "W2/W3":
                case "W0-1/W3":
                case "W-O":
                case "W-S":
                case "W-C":
                case "W0-1-2/W3":
                case "W":
                    iconIdx = 2;
                    break;

                case "E1":
                case "E2":
                case "E3":
                case "E1/E3":
                case "E2/E3":
                case "E0-1/E3":
                case "E-O":
                case "E-S":
                case "E-C":
                case "E0-1-2/E3":
                case "E":
                    iconIdx = 3;
                    break;

                case "Y1/U3":
                case "Y2/U3":
                case "Y0-1/U3":
                case "Y0-1-2/U3":
                    iconIdx = 4;
                    break;

                case "Y1/W3":
                case "Y2/W3":
                case "Y0-1/W3":
                case "Y0-1-2/W3":
                    iconIdx = 5;
                    break;

                case "Y1/E3":
                case "Y2/E3":
                case "Y0-1/E3":
                case "Y0-1-2/E3":
                    iconIdx = 6;
                    break;

                case "W1/E3":
                case "W0-1/E3":
                case "W0-1-2/E3":
                    iconIdx = 7;
                    break;

                default:
                    iconIdx = 0;
                    break;
            }
            // Falls back to 0 when the list is missing or holds too few images, e.g. position 5
            // with only 4 images loaded.
            if (iconIdx < 0 ||
                imglValid == null ||
                imglValid.Images == null ||
                iconIdx >= imglValid.Images.Count) iconIdx = 0;

            Cell iconCell = row.Cells[COL_VALID_ICON];
            // Cell navigation skips the icon cell.
            iconCell.CanBeCurrent = false;
            iconCell.Value = iconIdx.ToString();     // store an INDEX, not an ImageIndex
            // Every row reports height changes, so resizing any one row resizes all of them
            // through ChangeRowHeight.
            row.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
            // The check box is drawn in every row, not only in the current cell as the grid-wide
            // setting in Build would give.
            row.Cells[COL_SELECTED].CellEditorDisplayConditions = CellEditorDisplayConditions.Always;
            // Commits the row begun by AddNew.
            row.EndEdit();
        }

        /// <summary>
        /// Compares the ID with the source first, then the target. An ID that matches neither gives
        /// an empty string.
        /// </summary>
        private string GetChartNumber(long patientID)
        {
            if (patientID == ChartManage.SourceID)
            {
                return ChartManage.SourceChart;
            }
            else if (patientID == ChartManage.TargetID)
            {
                return ChartManage.TargetChart;
            }
            return "";
        }

        /// <summary>
        /// True when IsFile starts with Y, VisitDate is a date, and DateDiffMonths on that date is
        /// under 24; the date format passed comes from GetDateFormatWithBackSlash. So 23 months
        /// passes and 24 fails. AddRow reaches this only after Left has returned Y, so Substring
        /// always has a first character.
        /// </summary>
        private bool CheckValidReSubmit(DataRow dataRow)
        {
            if (dataRow.Cells[COL_IS_FILE].Value.ToString().Substring(0, 1).ToUpper() != "Y" ||
                !COMMON.IsDate(dataRow.Cells[COL_VISIT_DATE].Value.ToString()))
            {

                return false;
            }
            if (cCommonMethods.DateDiffMonths(dataRow.Cells[COL_VISIT_DATE].Value.ToString(), COMMON.GetDateFormatWithBackSlash()) < 24)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the widths of the 17 visible data columns and the header row height under the
        /// keys that SetUpColumns and Build read. Nothing is written for None or before columns
        /// exist.
        /// </summary>
        public void KeepSettings()
        {
            
            if (VisitHistoryListType == eVisitHistoryListType.None || gridControl.Columns.Count == 0) return;
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_Chart"] = this.gridControl.Columns[COL_CHART].Width.ToString();
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_Hospital"] = this.gridControl.Columns[COL_HOSPITAL_LINK].Width.ToString();
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_ModuleLink"] = this.gridControl.Columns[COL_APP_LINK].Width.ToString();
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_Inst"] = this.gridControl.Columns[COL_INST_NUMBER].Width.ToString();
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_VisitDate"] = this.gridControl.Columns[COL_VISIT_DATE].Width.ToString();
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_VisitTime"] = this.gridControl.Columns[COL_VISIT_TIME].Width.ToString();
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_AdmitDate"] = this.gridControl.Columns[COL_ADMIT_DATE].Width.ToString();
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_AdmitTime"] = this.gridControl.Columns[COL_ADMIT_TIME].Width.ToString();
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_DischDate"] = this.gridControl.Columns[COL_DISCH_DATE].Width.ToString();
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_DischTime"] = this.gridControl.Columns[COL_DISCH_TIME].Width.ToString();
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_EncNo"] = this.gridControl.Columns[COL_ENC_NUMBER].Width.ToString();
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_EncSeq"] = this.gridControl.Columns[COL_ENC_SEQ].Width.ToString();
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_Valid"] = this.gridControl.Columns[COL_IS_VALID].Width.ToString();
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_File"] = this.gridControl.Columns[COL_IS_FILE].Width.ToString();
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_FileDate"] = this.gridControl.Columns[COL_FILE_DATE].Width.ToString();
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_BatchYear"] = this.gridControl.Columns[COL_BATCH_YEAR].Width.ToString();
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_ColW_BatchPeriod"] = this.gridControl.Columns[COL_BATCH_PERIOD].Width.ToString();
            // Build restores this value through ChangeRowHeight.
            ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_RowH"] = columnManagerRow1.Height.ToString();
        }

        /// <summary>
        /// Empties the grid inside BeginInit and EndInit with the guard flag set, so height events
        /// raised during the clear are ignored.
        /// </summary>
        public void Clear()
        {
            this.changingRowHeight = true;
            this.gridControl.BeginInit();
            this.gridControl.Clear();
            this.gridControl.EndInit();
            this.changingRowHeight = false;
        }

        /// <summary>
        /// The type and ChartManage are stored first because SetFontSize, SetUpColumns and AddRows
        /// all read them.
        /// </summary>
        public void Build(eVisitHistoryListType visitHistoryListType, cChartManage chartManage)
        {
            this.VisitHistoryListType = visitHistoryListType;
            this.ChartManage = chartManage;

            Clear();
            // Profile font size; SetFontSize raises it to at least 8.
            SetFontSize(cCommonMethods.ParseInteger(ChartManage.CoreController.CoreControlDetail.Profile.GetProfileElement(INTF.eProfileElement.FontSize)));
            this.changingRowHeight = true;

            gridControl.BeginInit();

            columnManagerRow1.AllowSort = true;
            columnManagerRow1.AllowColumnReorder = true;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;

            // Removing before adding leaves one handler on the header row when Build runs more
            // than once.
            columnManagerRow1.HeightChanged -= new System.EventHandler(this.gridControl_DataRow_HeightChanged);
            columnManagerRow1.HeightChanged += new System.EventHandler(this.gridControl_DataRow_HeightChanged);
            gridControl.DataRowTemplate.HeightChanged += new System.EventHandler(this.gridControl_DataRow_HeightChanged);

            gridControl.FixedHeaderRows.Add(columnManagerRow1);

            gridControl.AllowCellNavigation = true;
            gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Editors show only in the current cell, except the select column, which AddRow sets
            // to Always.
            gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.CellIsCurrent;
            gridControl.FixedColumnSplitter.AllowRepositioning = false;
            gridControl.HideSelection = true;
            // Replaces the designer's SelectionMode.None so that one row can be selected.
            gridControl.SelectionMode = SelectionMode.One;
            gridControl.ShowFocusRectangle = false;
            gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
            gridControl.RowSelectorPane.Visible = true;

            SetUpColumns();

            // Source visits come first, then target visits. Relocate lists show source visits
            // only.
            AddRows(ChartManage.SourceID);
            if (VisitHistoryListType != eVisitHistoryListType.Relocate)
            {
                AddRows(ChartManage.TargetID);
            }

            // Stored row height for this list type, with 20 (the value of COL_IS_FILE) passed as
            // the second argument.
            ChangeRowHeight(cCheckUserSizeSetting.Execute(ChartManage.CoreController.CoreControlDetail.User.UserSettings[VisitHistoryListType.ToString() + "VisitGrid_RowH"], COL_IS_FILE));
            gridControl.EndInit();
            this.changingRowHeight = false;
        }

        /// <summary>
        /// Sizes below 8 are raised to 8, e.g. 6 becomes 8. The font is bold when the profile's
        /// BoldGrid value parses as true, which needs ChartManage to be set.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8) font = 8;

            FontStyle fontStyle = FontStyle.Regular;
            if (COMMON.ParseBoolean(ChartManage.CoreController.CoreControlDetail.Profile.GetProfileElement(INTF.eProfileElement.BoldGrid)))
            {
                fontStyle = FontStyle.Bold;
            }

            // Keeps the current font family and replaces only the size and style.
            this.gridControl.Font = new Font(this.gridControl.Font.FontFamily, font, fontStyle);
        }

        private void OnVisitListSelectChange()
        {
            if (VisitListSelectChange != null) VisitListSelectChange();
        }
        #region Grid Events

        /// <summary>
        /// Handles any check box toggle by copying every row's check state into its element, not
        /// only the toggled row's. A row still being edited is ended first so its cell holds the
        /// editor's value. In relocate mode the state goes to ReLocate; otherwise it goes to ReSend
        /// and is mirrored to the linked relocate entry. Values are written as True or False by
        /// bool.ToString.
        /// </summary>
        private void cell_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataRow dataRow in this.gridControl.DataRows)
            {
                //this will call CheckChanged sevral times if user clicks on the check
                if (dataRow.IsBeingEdited) dataRow.EndEdit();
                if (dataRow.Tag is cVisitElement)
                {
                    cVisitElement visitElement = (cVisitElement)dataRow.Tag;
                    if (VisitHistoryListType == eVisitHistoryListType.Relocate)
                    {
                        visitElement[eVisitElement.ReLocate] = cCommonMethods.ParseBoolean(dataRow.Cells[COL_SELECTED].Value.ToString()).ToString();
                    }
                    else
                    {
                        visitElement[eVisitElement.ReSend] = cCommonMethods.ParseBoolean(dataRow.Cells[COL_SELECTED].Value.ToString()).ToString();
                        if (visitElement.RelocateElement != null)
                        {
                            // Keeps the file-create element and its relocate entry in agreement,
                            // as AddRow does when it pre-checks a row.
                            visitElement.RelocateElement[eVisitElement.ReSend] = visitElement[eVisitElement.ReSend];
                        }
                    }
                }
            }
            OnVisitListSelectChange();
        }

        /// <summary>
        /// Hooks CheckedChanged while the editor is active, and DeactivatingControl removes it
        /// again, so handlers do not pile up across activations.
        /// </summary>
        private void gridControl_ActivatingControl(object sender, CellEditorEventArgs e)
        {
            // The unlicensed grid edits a Boolean column with its GridCheckBox, the licensed one with a WinCheckBox.
            if (e.Control is System.Windows.Forms.CheckBox)
                ((System.Windows.Forms.CheckBox)e.Control).CheckedChanged += new EventHandler(cell_CheckedChanged);
        }

        private void gridControl_DeactivatingControl(object sender, CellEditorEventArgs e)
        {
            if (e.Control is System.Windows.Forms.CheckBox)
                ((System.Windows.Forms.CheckBox)e.Control).CheckedChanged -= new EventHandler(cell_CheckedChanged);

        }

        /// <summary>
        /// Spreads a resize of one row to all rows. It is ignored while the control changes heights
        /// itself, which would otherwise call ChangeRowHeight from inside ChangeRowHeight.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            if (this.changingRowHeight) return;
            Row row = null;
            if (sender is Row)
            {
                row = (Row)sender;
            }
            if (row == null) return;
            ChangeRowHeight(row.Height);
        }


        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds imglValid. The grid is a child control and is disposed by
            // base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisitList));
            this.gridControl = new Xceed.Grid.GridControl();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.groupByRow2 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.imglValid = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.AllowCellNavigation = true;
            this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.CellIsCurrent;
            this.gridControl.DataRowTemplate = this.dataRow1;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.FixedColumnSplitter.AllowRepositioning = false;
            this.gridControl.FixedHeaderRows.Add(this.groupByRow2);
            this.gridControl.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControl.HideSelection = true;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.Name = "gridControl";
            this.gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridControl.ShowFocusRectangle = false;
            this.gridControl.Size = new System.Drawing.Size(480, 307);
            this.gridControl.TabIndex = 5;
            this.gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
            // 
            // groupByRow2
            // 
            this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow2.Visible = false;
            // 
            // imglValid
            // 
            this.imglValid.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglValid.ImageStream")));
            this.imglValid.TransparentColor = System.Drawing.Color.Transparent;
            this.imglValid.Images.SetKeyName(0, "0_Unknown.bmp");
            this.imglValid.Images.SetKeyName(1, "1_Valid.bmp");
            this.imglValid.Images.SetKeyName(2, "2_Warn.bmp");
            this.imglValid.Images.SetKeyName(3, "3_Error.bmp");
            this.imglValid.Images.SetKeyName(4, "4_L1V_L3U.bmp");
            this.imglValid.Images.SetKeyName(5, "5_L1V_L3W.bmp");
            this.imglValid.Images.SetKeyName(6, "6_L1V_L3E.bmp");
            this.imglValid.Images.SetKeyName(7, "7_L1W_L3E.bmp");
            // 
            // ChartManageVisitList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = "ChartManageVisitList";
            this.Size = new System.Drawing.Size(480, 307);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
