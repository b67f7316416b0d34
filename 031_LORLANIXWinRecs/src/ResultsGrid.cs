/*
 * Wraps a ToolGrid that shows search results with a results pop-up menu. Build, KeepSettings,
 * SelectRecord and SelectedRecord pass straight through to the grid. The grid's RowSelected and
 * RecordSelected callbacks are turned into FindResultsRowSelect and FindResultsSelected. Each
 * carries a cSearchResult built from the selected row's first four columns.
 */
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using Xceed.Grid;

// ReSharper disable CheckNamespace
namespace LORLANIX.WinRecs
// ReSharper restore CheckNamespace
{
    public partial class ResultsGrid : UserControl
    {
        public ResultsGrid()
        {
            InitializeComponent();
            BuildDataRowContextMenu();
            toolGrid.RowSelected += toolGrid_RowSelected;
            toolGrid.RecordSelected += toolGrid_RecordSelected;
        }

        public event FindResultsRowSelectEvent FindResultsRowSelect;
        public event FindResultsSelectedEvent FindResultsSelected;

        public void KeepSettings()
        {
            toolGrid.KeepSettings();
        }

        /// <summary>
        /// Returns whatever the grid's Build returns for the given grid name, user and data set.
        /// </summary>
        public long Build(string gridName, IUser user, DataSet dataSet)
        {
            return toolGrid.Build(gridName, user, dataSet);
        }

        public void SelectRecord()
        {
            toolGrid.SelectRecord();
        }

        public Xceed.Grid.DataRow SelectedRecord()
        {
            return toolGrid.SelectedRecord();
        }

        /// <summary>
        /// Clamps to a minimum of 8 points before passing the size on, as FindFieldList does.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
            {
                font = 8;
            }
            toolGrid.SetFontSize(font);
        }

        /// <summary>
        /// The menu object is given the grid so its items can act on it. The strip it builds is
        /// attached as the grid's pop-up menu.
        /// </summary>
        private void BuildDataRowContextMenu()
        {
            cPopUpMenuResults contextMenu = new cPopUpMenuResults(toolGrid);
            toolGrid.PopUpMenu = contextMenu.GetPopUpMenu();
        }

        #region Events

        /// <summary>
        /// Column1 holds the record ID and Column2 the module name; an unparseable module falls
        /// back to None. Columns 3 and 4 are passed on as longs. A record ID of 0 raises nothing.
        /// For example, Column1 "42" with an unknown module raises the event for record 42 with
        /// module None.
        /// </summary>
        private void OnFindResultsRowSelect(ToolGridRecordSelect toolGridRecordSelect)
        {
            eModuleID moduleID;
            long recordID;
            moduleID = cCommonMethods.ParseEnum<eModuleID>(toolGridRecordSelect.Column2, eModuleID.None);
            recordID = cCommonMethods.ParseLong(toolGridRecordSelect.Column1);
            if (recordID == 0)
            {
                return;
            }
            if (FindResultsRowSelect != null)
            {
                FindResultsRowSelect(new cSearchResult(recordID, moduleID, cCommonMethods.ParseLong(toolGridRecordSelect.Column3), cCommonMethods.ParseLong(toolGridRecordSelect.Column4)));
            }
        }

        /// <summary>
        /// Same column mapping and zero-ID rule as OnFindResultsRowSelect, but raises
        /// FindResultsSelected.
        /// </summary>
        private void OnFindResultsSelected(ToolGridRecordSelect toolGridRecordSelect)
        {
            eModuleID moduleID;
            long recordID;
            moduleID = cCommonMethods.ParseEnum<eModuleID>(toolGridRecordSelect.Column2, eModuleID.None);
            recordID = cCommonMethods.ParseLong(toolGridRecordSelect.Column1);
            if (recordID == 0)
            {
                return;
            }
            if (FindResultsSelected != null)
            {
                FindResultsSelected(new cSearchResult(recordID, moduleID, cCommonMethods.ParseLong(toolGridRecordSelect.Column3), cCommonMethods.ParseLong(toolGridRecordSelect.Column4)));
            }
        }
        #endregion Events

        #region Events: toolGrid Events
        private void toolGrid_RowSelected(ToolGridRecordSelect toolGridRecordSelect)
        {
            OnFindResultsRowSelect(toolGridRecordSelect);
        }

        private void toolGrid_RecordSelected(ToolGridRecordSelect toolGridRecordSelect)
        {
            OnFindResultsSelected(toolGridRecordSelect);
        }
        #endregion Events: toolGrid Events

        #region Dispose Objects
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (toolGrid != null))
            {
                toolGrid.RecordSelected -= toolGrid_RecordSelected;
                toolGrid.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose Objects
    }
}
