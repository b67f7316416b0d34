/*
 * Shows the current record's info fields in an Xceed grid, either as one data row with a column
 * per ungrouped field (horizontal) or as one row per field with Header, Value and Desc columns
 * (vertical). The constructor hooks five module record events, and each handler calls BuildGrid
 * while the parent is visible. BuildGrid first saves the current column widths and header-row
 * height into the user's settings, under keys that include the module ID, then clears and rebuilds
 * the grid, which reads those settings back. The shared changingRowHeight flag keeps the
 * height-changed handler from reacting to heights the code sets itself, and a right-click on any
 * cell opens one shared context menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Utils.Collections;
using Xceed.Grid.Editors;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
	public class RecordInformationSubToolWindow : UserControl
	{
        /// <summary>
        /// Positions of the three columns that SetUpColumnsV always adds in Header, Value, Desc
        /// order; KeepSettings also reads column 0 to tell which layout the grid currently holds.
        /// </summary>
        private const int COL_HEADER = 0;
        private const int COL_VALUE = 1;
        private const int COL_DESCRIPTION = 2;

        #region Fields

        /// <summary>
        /// True while the code sets row heights itself, so gridControl_DataRow_HeightChanged
        /// ignores the HeightChanged events this raises instead of calling ChangeRowHeight again.
        /// </summary>
        private bool changingRowHeight;
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Assigned as the grid's DataRowTemplate in InitializeComponent, so rows from
        /// DataRows.AddNew are based on it.
        /// </summary>
        private Xceed.Grid.DataRow dataRow1;
        private Xceed.Grid.GridControl gridControl;
        /// <summary>
        /// Added to the fixed header rows but kept hidden, since grouping is turned off on every
        /// column.
        /// </summary>
        private Xceed.Grid.GroupByRow groupByRow2;
        /// <summary>
        /// Fixed header row whose Height is saved as the row-height setting and passed to
        /// cChangeGridRowHeight.
        /// </summary>
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        #endregion
        
        #region Constructors
        #region Class defaults Constructor(s)

        /// <summary>
        /// Constructor
        /// </summary>
        public RecordInformationSubToolWindow( eRecordInformationOrientation orientation, ICoreController coreController, IModule module )
		{
            // Module must be assigned before the event subscriptions below; Orientation is only
            // read when BuildGrid runs, so changing it later takes effect on the next rebuild.
            Orientation      = orientation;
            this.CoreController = coreController;
            Module           = module;
			
			// Creates gridControl and its header rows, which every later grid call depends on.
			InitializeComponent();

         	// The menu is built once, before any cell exists, and shown for every right-click.
         	BuildDataRowContextMenu();

            // Removed again in Dispose; each handler reads Parent.Visible, so it expects the
            // control to be hosted in a parent whenever the module raises these events.
            Module.RecordInfoChanged += new RecordInfoChangedEventHandler( Module_RecordInfoChanged );
            Module.RecordFilled      += new RecordFilledEventHandler     ( Module_RecordFilled );
            Module.RecordAdded       += new RecordAddedEventHandler      ( Module_RecordAdded );
            Module.RecordSaved       += new RecordSavedEventHandler      ( Module_RecordSaved );
            Module.RecordDeleted     += new RecordDeletedEventHandler    ( Module_RecordDeleted );
		}
        #endregion  // Class defaults Constructor(s)
        #endregion  // Constructors
        
        #region Properties

        private ICoreController CoreController { get; set; }

        private ContextMenuStrip PopUpMenu { get; set; }

        /// <summary>
        /// Public and settable after construction; only BuildGrid reads it.
        /// </summary>
        public eRecordInformationOrientation Orientation { get; set; }

        /// <summary>
        /// Set only in the constructor and cleared to null in Dispose.
        /// </summary>
        public IModule Module { get; private set; }
        #endregion  // Properties
        
        #region Methods

        #region Private Methods
        #region BuildDataRowContextMenu()

        /// <summary>
        /// Adds the data row context menu.
        /// </summary>
		private void BuildDataRowContextMenu()
		{
            cRecordInformationPopUpMenu newMenu;

            newMenu = new cRecordInformationPopUpMenu( this );
            PopUpMenu = newMenu.GetPopUpMenu();
		}
        #endregion  // BuildDataRowContextMenu()

        #region ChangeRowHeight()

        /// <summary>
        /// Changes the row height.
        /// </summary>
        /// <param name="height">The height.</param>
        private void ChangeRowHeight( int height )
        {
            // ChangeRowHeight clears the flag on exit whatever its earlier value, including when
            // it is called from inside BuildGridH or BuildGridV.
            changingRowHeight = true;
            cChangeGridRowHeight.Execute( gridControl, columnManagerRow1, height );
            changingRowHeight = false;
        }
        #endregion  // ChangeRowHeight()
        #endregion // Private Methods

        #region Internal Methods
        #region KeepSettings()

        /// <summary>
        /// Writes the grid's current sizes into the user settings as strings so the next build can
        /// restore them; for example, with module ID 7 a horizontal column for field key Name is
        /// stored under recordInfoTool_ColWH_Name_7.
        /// </summary>
        public void KeepSettings()
        {
            // There are no columns before the first build or after a build that stopped at a new
            // record; nothing is written then, so earlier stored sizes stay.
            if ( gridControl.Columns.Count == 0 )
            {
                return;
            }

            // The keys depend on the layout the grid was last built with, not on the current
            // Orientation: horizontal columns carry their field in Tag, vertical columns do not.
            if ( gridControl.Columns[ COL_HEADER ].Tag is IField )
            {
                foreach (Column gridColumn in gridControl.Columns)
                {
                    // A column without an IField tag keeps an empty key and is skipped by the
                    // length check below.
                    string tempKey = "";
                    if ( gridColumn.Tag is IField )
                    {
                        tempKey = (gridColumn.Tag as IField).FieldDetail.FieldKey;
                    }
                    if ( tempKey.Length > 0 )
                    {
                        Module.CoreController.CoreControlDetail.User.UserSettings[ "recordInfoTool_ColWH_" + tempKey + "_" + Module.ModuleElement.ModuleID.ToString() ] = gridColumn.Width.ToString();
                    }
                }
                CoreController.CoreControlDetail.User.UserSettings[ "recordInfoTool_RowHH_" + Module.ModuleElement.ModuleID.ToString() ] = columnManagerRow1.Height.ToString();
            }
            else
            {
                // The vertical widths are saved by position, which relies on SetUpColumnsV adding
                // Header, Value and Desc in the order of the COL_ constants.
                Module.CoreController.CoreControlDetail.User.UserSettings[ "recordInfoTool_ColWVH_" + Module.ModuleElement.ModuleID.ToString() ] = gridControl.Columns[ COL_HEADER ].Width.ToString();
                Module.CoreController.CoreControlDetail.User.UserSettings[ "recordInfoTool_ColWVV_" + Module.ModuleElement.ModuleID.ToString() ] = gridControl.Columns[ COL_VALUE ].Width.ToString();
                Module.CoreController.CoreControlDetail.User.UserSettings[ "recordInfoTool_ColWVD_" + Module.ModuleElement.ModuleID.ToString() ] = gridControl.Columns[ COL_DESCRIPTION ].Width.ToString();
                CoreController.CoreControlDetail.User.UserSettings[ "recordInfoTool_RowHV_" + Module.ModuleElement.ModuleID.ToString() ] = columnManagerRow1.Height.ToString();
            }
        }
        #endregion  // KeepSettings()
        #region BuildGrid()

        /// <summary>
        /// Saving has to come first, because BuildGridH and BuildGridV clear the columns and then
        /// read the widths back from the same settings; after an orientation switch, the old
        /// layout's sizes go under its own keys and the new layout reads its own.
        /// </summary>
        public void BuildGrid()
        {
            // Keep column settings about to be erased
            KeepSettings();

            if ( Orientation == eRecordInformationOrientation.Horizontal )
            {
                BuildGridH();
            }
            else
            {
                BuildGridV();
            }
        }
        
        /// <summary>
        /// Values below 8 are raised to 8, so a parsed font size of 0 gives an 8-point font; the
        /// style is bold only when the BoldGrid profile element parses as true, and the grid's font
        /// family is kept.
        /// </summary>
        public void SetFontSize( int font )
        {
            if ( font < 8 ) font = 8;
            FontStyle tempFontStyle = FontStyle.Regular;
            // Check if user wants big print
            if (
                cCommonMethods.ParseBoolean(
                    Module.CoreController.CoreControlDetail.Profile.GetProfileElement(
                        Module.ModuleElement.RecordProfileLinks.ProfileElementLinks,
                        eProfileElement.BoldGrid
                    )
                )
            )
            {
                tempFontStyle = FontStyle.Bold;
            };
            this.gridControl.Font = new Font( this.gridControl.Font.FontFamily, ((float)font), tempFontStyle );
        }

        #endregion  // BuildGrid()

        #region BuildGridH()

        /// <summary>
        /// Builds the horizontal layout: one column per ungrouped field and a single data row
        /// holding each field's value. For a new record the grid is left empty after clearing.
        /// </summary>
        private void BuildGridH()
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();

   			if ( Module.ModuleElement.RecordElement.RecordState == eRecordState.New )
   			{
   				return;
   			}

            SetFontSize(
                cCommonMethods.ParseInteger(
                    Module.CoreController.CoreControlDetail.Profile.GetProfileElement(
                        Module.ModuleElement.RecordProfileLinks.ProfileElementLinks,
                        eProfileElement.FontSize
                    )
                )
            );

            // Set before the header row, columns and row are touched, so their height changes
            // during the build do not reach ChangeRowHeight.
            changingRowHeight = true;
            
            gridControl.RowSelectorPane.Visible = true;
            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false; 
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
            // The header row shares the data rows' handler, so resizing it also goes through
            // ChangeRowHeight.
            columnManagerRow1.HeightChanged += new EventHandler( gridControl_DataRow_HeightChanged );
            
            // Setup fields
            foreach ( IField field in Module.Fields.FieldRecordInfoList )
   			{
                AddColumnH( field );
            }

            AddRowH();

            // Reads the stored horizontal row height, passing 20 as the fallback to
            // cCheckUserSizeSetting.
            ChangeRowHeight(
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings[ "recordInfoTool_RowHH_" + Module.ModuleElement.ModuleID.ToString() ],
                    20
                )
            );
            gridControl.EndInit();

            changingRowHeight = false;
        }

        #region AddColumnH()

        /// <summary>
        /// Adds the column to the grid.
        /// </summary>
        /// <param name="field">The field.</param>
        private void AddColumnH(IField field)
        {
            // Only fields with GroupType NONE get a column here, while the vertical layout adds a
            // row for every field in the list.
            if ( field.FieldDetail.GroupType != eGroupType.NONE ) return;

            // The column is named by the field key, and its Tag holds the field, which AddRowH and
            // KeepSettings read back.
            Column gridColumn = new Column( field.FieldDetail.FieldKey );
            gridColumn.Title = field.FieldDetail.UserHeader;
            gridColumn.Tag = field;
            gridColumn.MinWidth = 20;

            int colWidth = cCheckUserSizeSetting.Execute( CoreController.CoreControlDetail.User.UserSettings[ "recordInfoTool_ColWH_" + field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString() ], 100 );
            // A stored width from 1 to 19 is raised to the 20-pixel minimum, so 12 becomes 20; 0
            // or a negative value passes through unchanged.
            if ( colWidth < 20 && colWidth > 0 ) colWidth = 20;
            gridColumn.Width = colWidth;

            gridColumn.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            gridColumn.VerticalAlignment = VerticalAlignment.Center;
            gridColumn.ReadOnly = true;
            gridColumn.CanBeGrouped = false;
            gridColumn.CanBeSorted = false;
            gridControl.Columns.Add( gridColumn );
        }
        #endregion  // AddColumnH()

        #region AddRowH()

        /// <summary>
        /// Adds the single data row of the horizontal layout and fills it from the fields held in
        /// the column tags.
        /// </summary>
        private void AddRowH()
        {
            DataRow gridRow;
            // AddNew opens the row for editing, and EndEdit at the end commits it.
            gridRow = gridControl.DataRows.AddNew();

            foreach ( DataCell gridCell in gridRow.Cells )
            {
                // Check if this is a FieldColumn
                if ( gridCell.ParentColumn.Tag is IField )
                {
                    // Each cell takes the System value of its field's element at FieldElements[1];
                    // when that element is null the cell stays empty and untagged.
                    IFieldElement fieldElement = ( gridCell.ParentColumn.Tag as IField ).FieldElements[ 1 ];
                    if ( fieldElement is not null )
                    {
                        gridCell.Value = fieldElement[ eFieldValueKey.System ];
                        gridCell.Tag = fieldElement;
                    }
                }
                // Every cell gets the right-click handler, whether or not its column carries a
                // field.
                gridCell.MouseDown += new MouseEventHandler( cell_MouseDown );
            }
            gridRow.HeightChanged += new EventHandler( gridControl_DataRow_HeightChanged );
            gridRow.EndEdit();
       }
        #endregion  // AddRowH()
        #endregion  // BuildGridH()

        #region BuildGridV()

        /// <summary>
        /// Builds the vertical layout with three fixed columns and one row per field, in the same
        /// order of steps as BuildGridH and with the same empty result for a new record.
        /// </summary>
        private void BuildGridV()
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();
  
   			if ( Module.ModuleElement.RecordElement.RecordState == eRecordState.New )
   			{
   				return;
   			}

            SetFontSize(
                cCommonMethods.ParseInteger(
                    Module.CoreController.CoreControlDetail.Profile.GetProfileElement(
                        Module.ModuleElement.RecordProfileLinks.ProfileElementLinks,
                        eProfileElement.FontSize
                    )
                )
            );

            changingRowHeight = true;

            gridControl.RowSelectorPane.Visible = true;
            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
            columnManagerRow1.HeightChanged += new EventHandler( gridControl_DataRow_HeightChanged );

            // Columns must exist before FillV adds rows, since each row's cells are indexed by the
            // COL_ constants.
            SetUpColumnsV();
            FillV();

            // Reads the vertical row height from its own key, separate from the horizontal one,
            // with 20 as the fallback.
            ChangeRowHeight(
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings[ "recordInfoTool_RowHV_" + Module.ModuleElement.ModuleID.ToString() ],
                    20
                )
            );
            gridControl.EndInit();

            changingRowHeight = false;
        }

        #region SetUpColumnsV()

        private void SetUpColumnsV()
        {
            gridControl.Columns.Clear();
            // Each column's width comes from its own stored setting, with 150 passed as the
            // fallback.
            AddColumnV(
                "Header",
                CoreController.CoreControlDetail.StringResource[ eStringResourceLabels.Header ],
                cCheckUserSizeSetting.Execute(
                    Module.CoreController.CoreControlDetail.User.UserSettings[ "recordInfoTool_ColWVH_" + Module.ModuleElement.ModuleID.ToString() ],
                    150
                )
            ); 
            AddColumnV(
                "Value",
                CoreController.CoreControlDetail.StringResource[ eStringResourceLabels.Value ],
                cCheckUserSizeSetting.Execute(
                    Module.CoreController.CoreControlDetail.User.UserSettings[ "recordInfoTool_ColWVV_" + Module.ModuleElement.ModuleID.ToString() ],
                    150
                )
            );
            AddColumnV(
                "Desc",
                CoreController.CoreControlDetail.StringResource[ eStringResourceLabels.Description ],
                cCheckUserSizeSetting.Execute(
                    Module.CoreController.CoreControlDetail.User.UserSettings[ "recordInfoTool_ColWVD_" + Module.ModuleElement.ModuleID.ToString() ],
                    150
                )
            );
        }

        /// <summary>
        /// Adds one read-only, unsortable column; as in AddColumnH, a width from 1 to MinWidth - 1
        /// is raised to MinWidth, and 0 or less is kept.
        /// </summary>
        private void AddColumnV( string columnName, string title, int colWidth )
        {
            Column column = new Column( columnName );
            column.Title = title;
            column.Visible = true;
            column.ReadOnly = true;
            column.MinWidth = 20;
            if ( colWidth < column.MinWidth && colWidth > 0 ) colWidth = column.MinWidth;
            column.Width = colWidth;

            // Other stuff
            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = VerticalAlignment.Center;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;
            gridControl.Columns.Add( column );
        }
        #endregion  // SetUpColumnsV()

        #region FillV()

        /// <summary>
        /// Clears the rows and repeats the new-record check, then adds one row per field in
        /// FieldRecordInfoList order.
        /// </summary>
        private void FillV()
        {
            gridControl.DataRows.Clear();

            if ( Module.ModuleElement.RecordElement.RecordState == eRecordState.New )
            {
                return;
            }

            foreach ( IField field in Module.Fields.FieldRecordInfoList )
            {
                AddRowV( field );
            }
        }

        private void AddRowV( IField field )
        {
            // Only fields with a non-null element 1 get a row, so there can be fewer rows than
            // fields.
            IFieldElement fieldElement = field.FieldElements[ 1 ];
            if ( field is null || fieldElement is null ) return;

            DataRow gridRow;
            gridRow = gridControl.DataRows.AddNew();
            // In this layout the field element is stored on the row, whereas the horizontal layout
            // stores it on each cell.
            gridRow.Tag = fieldElement;
            foreach ( DataCell cell in gridRow.Cells )
            {
                cell.MouseDown += new MouseEventHandler( cell_MouseDown );
            }

            // Header Column
            gridRow.Cells[ COL_HEADER ].CanBeCurrent = false;
            gridRow.Cells[ COL_HEADER ].BackColor = SystemColors.ButtonFace;
            gridRow.Cells[ COL_HEADER ].Value = field.FieldDetail.UserHeader;

            gridRow.Cells[ COL_VALUE ].BackColor = SystemColors.Window;
            gridRow.Cells[ COL_DESCRIPTION ].BackColor = SystemColors.Window;

            gridRow.Cells[ COL_VALUE ].Value = fieldElement[ eFieldValueKey.System ];
            // The description cell is given the same System value as the value cell.
            gridRow.Cells[ COL_DESCRIPTION ].Value = fieldElement[ eFieldValueKey.System ];

            gridRow.HeightChanged += new EventHandler( gridControl_DataRow_HeightChanged );
            gridRow.EndEdit();
        }
        #endregion  // FillV()
        #endregion  // BuildGridV()
        #endregion  // Internal Methods
        #endregion  // Methods
        
        #region Event Handlers
        #region Module Event Handlers
        #region RecordInfoChanged

        /// <summary>
        /// Handles the RecordInfoChanged event of the Module control.
        /// </summary>
        /// <param name="module">The module.</param>
        private void Module_RecordInfoChanged( IModule module )
        {
            // Rebuilds only while the parent is visible; otherwise the grid keeps its last
            // contents until the next event or BuildGrid call.
            if ( Parent.Visible ) BuildGrid();
        }
        #endregion  // RecordInfoChanged

        #region RecordFilled

        /// <summary>
        /// Handles the RecordFilled event of the Module control.
        /// </summary>
        /// <param name="module">The module.</param>
        private void Module_RecordFilled( IModule module )
        {
            if ( Parent.Visible ) BuildGrid();
        }
        #endregion  // RecordFilled

        #region RecordAdded

        /// <summary>
        /// Handles the RecordAdded event of the Module control.
        /// </summary>
        /// <param name="module">The module.</param>
        private void Module_RecordAdded( IModule module )
        {
            if ( Parent.Visible ) BuildGrid();
        }
        #endregion  // RecordAdded

        #region RecordSaved

        /// <summary>
        /// Handles the RecordSaved event of the Module control.
        /// </summary>
        /// <param name="module">The module.</param>
        private void Module_RecordSaved( IModule module )
        {
            if ( Parent.Visible ) BuildGrid();
        }
        #endregion  // RecordSaved

        #region RecordDeleted

        /// <summary>
        /// Handles the RecordDeleted event of the Module control.
        /// </summary>
        /// <param name="module">The module.</param>
        private void Module_RecordDeleted( IModule module )
        {
            if ( Parent.Visible ) BuildGrid();
        }
        #endregion  // RecordDeleted
        #endregion  // Module Event Handlers

        /// <summary>
        /// Handles the MouseDown event of the cell control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void cell_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right-click opens the menu, and nothing happens when no menu was built.
            if ( PopUpMenu is not null && e.Button == MouseButtons.Right )
            {
                // The click point is converted from cell coordinates to grid coordinates; because
                // the grid is docked to fill this control at 0,0, those coordinates also serve as
                // this control's coordinates for Show.
                PopUpMenu.Show( this, ( sender as Cell ).ClientPointToGrid( new Point( e.X, e.Y ) ) );
            }
        }

        /// <summary>
        /// Handles the DataRow_HeightChanged event of the gridControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void gridControl_DataRow_HeightChanged( object sender, EventArgs e )
        {
            // Skips the changes the code makes itself during a build or in ChangeRowHeight.
            if ( changingRowHeight ) return;

            Row rowChanged = null;
            if ( sender is Row )
            {
                rowChanged = (Row)sender;
            }
            // Senders that are not rows are ignored.
            if ( rowChanged is null ) return;

            // The resized row's new height goes to ChangeRowHeight, and the header row's height is
            // written to the settings by the next KeepSettings.
            ChangeRowHeight( rowChanged.Height );
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

            // Unhooks events before the grid is disposed; removing a new delegate for the same
            // method and target removes one earlier subscription.
            if ( disposing )
            {
                if ( Module is not null )
                {
                    Module.RecordInfoChanged -= new RecordInfoChangedEventHandler( Module_RecordInfoChanged );
                    Module.RecordFilled      -= new RecordFilledEventHandler     ( Module_RecordFilled );
                    Module.RecordAdded       -= new RecordAddedEventHandler      ( Module_RecordAdded );
                    Module.RecordSaved       -= new RecordSavedEventHandler      ( Module_RecordSaved );
                    Module.RecordDeleted     -= new RecordDeletedEventHandler    ( Module_RecordDeleted );
                }
                if ( gridControl is not null )
                {
                    if ( columnManagerRow1 is not null )
                    {
                        columnManagerRow1.HeightChanged -= new EventHandler( gridControl_DataRow_HeightChanged );
                    }
                    // Drops the per-cell MouseDown and per-row HeightChanged handlers added by
                    // AddRowH and AddRowV before the grid is cleared and disposed.
                    for ( int i = 0; i < gridControl.DataRows.Count; i++ )
                    {
                        foreach ( DataCell cell in gridControl.DataRows[ i ].Cells )
                        {
                            cell.MouseDown -= new MouseEventHandler( cell_MouseDown );
                        }
                        gridControl.DataRows[ i ].HeightChanged -= new EventHandler( gridControl_DataRow_HeightChanged );
                    }
                    gridControl.Clear();
                    gridControl.Dispose();
                }
                // Clearing these references stops this control from reaching the module or
                // controller after disposal.
                CoreController = null;
                Module = null;
                if ( PopUpMenu is not null )
                {
                    PopUpMenu.Dispose();
                    PopUpMenu = null;
                }
            }
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.gridControl = new Xceed.Grid.GridControl();
            this.groupByRow2 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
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
            this.gridControl.Size = new System.Drawing.Size(598, 176);
            this.gridControl.TabIndex = 5;
            this.gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
            // 
            // groupByRow2
            // 
            this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow2.Visible = false;
            // 
            // RecordInformationSubToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = "RecordInformationSubToolWindow";
            this.Size = new System.Drawing.Size(598, 176);
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		#endregion
	}
}
