/*
 * A WinForms user control that shows a read-only, two-column grid of header/value pairs
 * summarising the module's current record. BuildGrid clears the grid and applies the profile font
 * size. It then adds Header and Value columns, fills one row per label unless the record is Idle,
 * and applies a stored row height. Any row or the column manager row that changes height pushes
 * that height to the whole grid through ChangeRowHeight, and the changingRowHeight flag keeps
 * those programmatic changes from re-entering the handler. KeepSettings writes the widths and
 * height back under the same user-setting keys that BuildGrid reads them from.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.UI;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    public class BatchRecordSummary : UserControl
    {
        #region Constants

        /// <summary>
        /// Cell indices used by AddRow; they match the order in which SetUpColumns adds the Header
        /// and Value columns.
        /// </summary>
        private const int COL_HEADER = 0;
        private const int COL_VALUE = 1;
        private const int COL_DESCRIPTION = 2;

        #endregion

        public enum eGridOrientation
        {
            Horizontal,
            Vertical
        }

        /// <summary>
        /// True while heights are being applied in code, so gridControl_DataRow_HeightChanged
        /// ignores the events those changes raise instead of recursing.
        /// </summary>
        private bool changingRowHeight = false;

        private System.ComponentModel.IContainer components = null;
        private Xceed.Grid.GridControl gridControl;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow;

        /// <summary>
        /// Only stores the controller and module and builds the empty grid; nothing is shown until
        /// BuildGrid is called.
        /// </summary>
        public BatchRecordSummary(ICoreController coreController, IModule module)
        {
            CoreController = coreController;
            Module = module;
            InitializeComponent();
        }
        private LORLANIX.ClassInterfaces.ICoreController CoreController { get; set; }
        private LORLANIX.ClassInterfaces.IModule Module { get; set; }
        private LORLANIX.ClassInterfaces.IUser user { get; set; }
        /// <summary>
        /// Set by the public BuildGrid overload before each rebuild; starts as Horizontal.
        /// </summary>
        public eGridOrientation Orientation { get; private set; } = eGridOrientation.Horizontal;

        /// <summary>
        /// Save column and row settings to the user settings
        /// </summary>
        public void KeepSettings()
        {
            // Returns before any columns exist, because Columns[0] would otherwise be out of
            // range. Keys join the control name, a tag and the enum name of the module ID, e.g.
            // "BatchRecordSummary_ColWVH_CurrentDAD".
            if (gridControl.Columns.Count == 0) return;
            Module.CoreController.CoreControlDetail.User.UserSettings[this.Name + "_ColWVH_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[0].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings[this.Name + "_ColWVV_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[1].Width.ToString();
            // The header row height is saved as the single row height that BuildGrid reads back
            // under the _RowHV_ key.
            Module.CoreController.CoreControlDetail.User.UserSettings[this.Name + "_RowHV_" + Module.ModuleElement.ModuleID.ToString()] = columnManagerRow.Height.ToString();
        }

        public void BuildGrid(eGridOrientation orientation)
        {
            Orientation = orientation;
            BuildGrid();
        }
        private void BuildGrid()
        {
            // Rows and columns are cleared so that repeated calls start from an empty grid.
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();

            // The font size comes from the module's profile links and is parsed as an integer;
            // SetFontSize raises anything below 8.
            SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));
            // Raised so that height events fired while the header row and data rows are set up are
            // ignored; ChangeRowHeight lowers it again when it finishes.
            changingRowHeight = true;
            gridControl.RowSelectorPane.Visible = true;
            columnManagerRow.AllowSort = false;
            columnManagerRow.AllowColumnReorder = false;
            columnManagerRow.Visible = true;
            columnManagerRow.ShowFixedColumnSplitter = Xceed.Grid.ShowFixedColumnSplitter.WhenFixedColumnsExist;
            // Resizing the header row resizes every row through the shared handler.
            columnManagerRow.HeightChanged += new System.EventHandler(gridControl_DataRow_HeightChanged);
            SetUpColumns();
            Fill();

            // Runs after Fill so the rows just added exist when the height is set. The fallback
            // passed is 20, where the column widths use 150.
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings[this.Name + "_RowHV_" + Module.ModuleElement.ModuleID.ToString()], 20));
            gridControl.EndInit();
            changingRowHeight = false;
        }

        private void SetUpColumns()
        {
            gridControl.Columns.Clear();
            // Widths come from the _ColWVH_ and _ColWVV_ keys that KeepSettings writes, and titles
            // come from string resources.
            AddColumn("Header", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Header], cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings[this.Name + "_ColWVH_" + Module.ModuleElement.ModuleID.ToString()], 150));
            AddColumn("Value", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Value], cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings[this.Name + "_ColWVV_" + Module.ModuleElement.ModuleID.ToString()], 150));
            // AddColumn gives each column ButtonFace, which is replaced here by ControlDark;
            // AddRow colours the individual cells ButtonFace again.
            gridControl.Columns[0].BackColor = SystemColors.ControlDark;
            gridControl.Columns[1].BackColor = SystemColors.ControlDark;
        }
        /// <summary>
        /// Builds a read-only column that cannot be sorted or grouped, has a minimum width of 20
        /// and is aligned left and centred. Columns are appended, so their index follows the call
        /// order.
        /// </summary>
        private void AddColumn(string columnName, string title, int colWidth)
        {
            Xceed.Grid.Column newXceedColumn = new Xceed.Grid.Column(columnName);
            newXceedColumn.BackColor = SystemColors.ButtonFace;
            newXceedColumn.Title = title;
            newXceedColumn.Visible = true;
            newXceedColumn.ReadOnly = true;
            newXceedColumn.MinWidth = 20;
            newXceedColumn.Width = colWidth;
            newXceedColumn.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            newXceedColumn.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            newXceedColumn.CanBeGrouped = false;
            newXceedColumn.CanBeSorted = false;
            gridControl.Columns.Add(newXceedColumn);
        }
        /// <summary>
        /// The header cell cannot become current, so keyboard focus skips the label. EndEdit
        /// commits the new row, and the row joins the shared height handler.
        /// </summary>
        private void AddRow(string header, string value)
        {
            Xceed.Grid.DataRow newRow = gridControl.DataRows.AddNew();
            newRow.Cells[COL_HEADER].CanBeCurrent = false;
            newRow.Cells[COL_HEADER].BackColor = SystemColors.ButtonFace;
            newRow.Cells[COL_HEADER].Value = header;
            newRow.Cells[COL_VALUE].BackColor = SystemColors.ButtonFace;
            newRow.Cells[COL_VALUE].Value = value;
            newRow.Visible = true;
            newRow.HeightChanged += new System.EventHandler(gridControl_DataRow_HeightChanged);
            newRow.EndEdit();
        }

        /// <summary>
        /// The flag wraps the helper so that the HeightChanged events it triggers are ignored by
        /// the handler.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow, height);
            changingRowHeight = false;
        }

        /// <summary>
        /// An Idle record leaves the grid empty. Otherwise headers[i] is paired with values[i] for
        /// each header, so the values list must have at least as many entries.
        /// </summary>
        private void Fill()
        {
            gridControl.DataRows.Clear();
            if (Module.ModuleElement.RecordElement.RecordState == LORLANIX.ClassInterfaces.eRecordState.Idle) return;


            List<string> headers = GetColumnHeaders();
            List<string> values = GetColumnValues();


            for (int col = 0; col < headers.Count; col++)
            {
                AddRow(headers[col], values[col]);
                columnManagerRow.HeightChanged += new System.EventHandler(gridControl_DataRow_HeightChanged);
            }

            // Every data row present after filling is wired to the shared height handler.
            foreach (DataRow datarow  in gridControl.DataRows)
            {
                datarow.HeightChanged += new System.EventHandler(gridControl_DataRow_HeightChanged);
            }

        }

        /// <summary>
        /// The size is clamped to at least 8 points, e.g. a profile value of 6 gives 8 and 12 stays
        /// 12; the current font family is kept in regular style.
        /// </summary>
        private void SetFontSize(int font)
        {
            if (font < 8) font = 8;
            gridControl.Font = new Font(gridControl.Font.FontFamily, font, FontStyle.Regular);
        }


        /// <summary>
        /// CurrentDAD and CurrentCCR share the same 15 labels, and CurrentNACRS3 has its own 15.
        /// Any other module gets an empty list, so Fill adds no rows. The order must line up with
        /// GetColumnValues.
        /// </summary>
        private List<string> GetColumnHeaders()
        {
            List<string> headers = new List<string>();

            switch (Module.ModuleElement.ModuleID)
            {
                case eModuleID.CurrentDAD:
                case eModuleID.CurrentCCR:
                    headers.Add("Reporting Prov/Institution Number");
                    headers.Add("Chart Number");
                    headers.Add("Encounter Number");
                    headers.Add("Discharge Date");
                    headers.Add("Admission Date");
                    headers.Add("Acute L.O.S");
                    headers.Add("L.O.S Days");
                    headers.Add("Birthdate");
                    headers.Add("Gender");
                    headers.Add("Weight in grams");
                    headers.Add("Weight in Kg");
                    headers.Add("Entry Code");
                    headers.Add("Discharge Disposition");
                    headers.Add("Institution From");
                    headers.Add("Institution To");                    
                    break;
                case eModuleID.CurrentNACRS3:
                    headers.Add("Institution Number");
                    headers.Add("Chart Number");
                    headers.Add("Ambulatory Registration Number");
                    headers.Add("Program Area");
                    headers.Add("ED Visit Indicator");
                    headers.Add("Amcare Type Code");
                    headers.Add("Disposition Date");
                    headers.Add("Registration/Visit Date");
                    headers.Add("L.O.S");
                    headers.Add("Birthdate");
                    headers.Add("Gender");
                    headers.Add("Mode of Visit/Contact");
                    headers.Add("Visit Disposition");
                    headers.Add("Institution From");
                    headers.Add("Insitutation To");
                    break;

            }
            return headers;         
        }
        /// <summary>
        /// Each module reads its own field keys in the same order as its header labels, so position
        /// i feeds the row labelled by header i.
        /// </summary>
        private List<string> GetColumnValues()
        {
            List<string> values = new List<string>();

            switch (Module.ModuleElement.ModuleID)
            {                
                case eModuleID.CurrentDAD:
                    values.Add(GetData(Module,"FK10014"));
                    values.Add(GetData(Module,"FK10020"));
                    values.Add(GetData(Module,"FK10507"));
                    values.Add(GetData(Module,"FK10402"));
                    values.Add(GetData(Module,"FK10302"));
                    values.Add(GetData(Module,"FK12706"));
                    values.Add(GetData(Module,"FK12702"));
                    values.Add(GetData(Module,"FK10109"));
                    values.Add(GetData(Module,"FK10106"));
                    values.Add(GetData(Module,"FK10502"));
                    values.Add(GetData(Module,"FK10120"));
                    values.Add(GetData(Module,"FK10306"));
                    values.Add(GetData(Module,"FK10405"));
                    values.Add(GetData(Module,"FK10304"));
                    values.Add(GetData(Module,"FK10404"));
                    break;
                case eModuleID.CurrentNACRS3:
                    values.Add(GetData(Module, "FK30015"));
                    values.Add(GetData(Module, "FK30022"));
                    values.Add(GetData(Module, "FK30403"));
                    values.Add(GetData(Module, "FK30411"));
                    values.Add(GetData(Module, "FK30417"));
                    values.Add(GetData(Module, "FK30031"));
                    values.Add(GetData(Module, "FK30305"));
                    values.Add(GetData(Module, "FK30210"));
                    values.Add(GetData(Module, "FK32402"));
                    values.Add(GetData(Module, "FK30109"));
                    values.Add(GetData(Module, "FK30108"));
                    values.Add(GetData(Module, "FK30408"));
                    values.Add(GetData(Module, "FK30409"));
                    values.Add(GetData(Module, "FK30213"));
                    values.Add(GetData(Module, "FK30303"));
                    break;
                case eModuleID.CurrentCCR:
                    values.Add(GetData(Module,"FK20014"));
                    values.Add(GetData(Module,"FK20020"));
                    values.Add(GetData(Module,"FK20507"));
                    values.Add(GetData(Module,"FK20402"));
                    values.Add(GetData(Module,"FK20302"));
                    values.Add(GetData(Module,"FK22706"));
                    values.Add(GetData(Module,"FK22702"));
                    values.Add(GetData(Module,"FK20109"));
                    values.Add(GetData(Module,"FK20106"));
                    values.Add(GetData(Module,"FK20502"));
                    values.Add(GetData(Module,"FK20120"));
                    values.Add(GetData(Module,"FK20306"));
                    values.Add(GetData(Module,"FK20405"));
                    values.Add(GetData(Module,"FK20304"));
                    values.Add(GetData(Module,"FK20404"));
                    break;
                
            }           
            return values;
        }

        
        /// <summary>
        /// Static, with the module passed in; it returns the System value of FieldElements entry 1
        /// for the given field key.
        /// </summary>
        private static string GetData(IModule Module, string fieldKey)
        {
            return Module.Fields[fieldKey].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
        }

        /// <summary>
        /// When the user drags a row to, say, 30 pixels, that height is passed to ChangeRowHeight
        /// for the whole grid. Senders that are not grid rows, and events raised while the flag is
        /// set, are ignored.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, System.EventArgs e)
        {
            if (this.changingRowHeight) return;

            Xceed.Grid.Row gridrow = null;

            if (sender is Xceed.Grid.Row)
            {
                gridrow = (Xceed.Grid.Row)sender;
            }

            if (gridrow == null) return;

            this.ChangeRowHeight(gridrow.Height);
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base class release the
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid, its row template and the column manager row inside BeginInit/EndInit
        /// and SuspendLayout. The grid fills the control, and the column manager row is a fixed
        /// header row starting at height 110 in ControlDark.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl = new Xceed.Grid.GridControl();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.columnManagerRow = new Xceed.Grid.ColumnManagerRow();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.BackColor = SystemColors.ButtonFace;
            this.gridControl.DataRowTemplate = this.dataRowTemplate1;
            this.gridControl.Dock = DockStyle.Fill;
            this.gridControl.FixedHeaderRows.Add(this.columnManagerRow);
            this.gridControl.GripLocation = Xceed.UI.GripLocation.BottomRight;
            this.gridControl.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.gridControl.Location = new Point(0, 0);
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new Size(175, 256);
            this.gridControl.TabIndex = 0;
            // 
            // columnManagerRow
            // 
            this.columnManagerRow.BackColor = SystemColors.ControlDark;
            this.columnManagerRow.Height = 110;
            // 
            // BatchRecordSummary
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = "BatchRecordSummary";
            this.Size = new Size(175, 256);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
