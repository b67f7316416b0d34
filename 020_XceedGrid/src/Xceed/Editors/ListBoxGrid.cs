/*
 * Supplies the grid shown in a combo box's drop-down, set up to act like a list box: row selectors
 * and the fixed column splitter are hidden, cells are not navigable, grid lines are transparent,
 * there is no border, only a vertical scroll bar, and the grid is not selectable by default. The
 * grid finds its owning WinComboBox through its parent DropDownContainer's BoundControl and
 * forwards data-binding, data source and data member changes to it. Hovering resets the selection
 * to the top-level data row under the pointer. Clicking such a row syncs the combo box's selected
 * index and closes the drop-down. Column widths follow the combo box's ColumnWidthAdjustment on
 * resize, data row changes, column visibility changes and after initialization. The smaller
 * classes give hidden-by-default row selector and splitter parts and the event data for querying
 * an item's text.
 */
namespace Xceed.Editors
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Runtime.InteropServices;
  using System.ComponentModel;
  using System.ComponentModel.Design;
  using System.ComponentModel.Design.Serialization;

  using Xceed.Grid.Collections;
  using Xceed.Grid;
  using Xceed.Utils;
  using Xceed.Utils.Exceptions;
  using Xceed.Utils.Win32;
  using Xceed.UI;

  /// <summary>
  /// Redeclares many inherited GridControl members with Browsable(false) and Hidden serialization,
  /// each just forwarding to the base. ISupportIntegralResizing is met by GetPreferredWidth and
  /// GetPreferredHeight, and ICloneable by the copy constructor.
  /// </summary>
  [ToolboxItem( false )]
  internal class ListBoxGrid : GridControl, ISupportIntegralResizing, ICloneable
  {
    #region Private Fields
    private static readonly object SingleClickEditChangedEventKey = new object();
    private static readonly object IntegralHeightChangedEventKey = new object();

    // PropertyStore keys
    private static readonly object IntegralHeightKey = new object();    

    // This flag was introduced for the CanUpdateColumnsWidth method.
    // Since the grid fires is ColumnAdded event in its constructor and
    // this will cause a call to UpdateColumnsWidth(), this method would
    // crash if invoked when the Columns were not yet created.
    //
    // Doing this so we don't have to modify the ColumnCollection class.
    private bool m_preventUpdateColumnsWidth = false;

    /// <summary>
    /// Last pointer position handled by OnMouseMove. The -1 start means the first move is processed
    /// unless it lands exactly at (-1, -1).
    /// </summary>
    private int m_previousX = -1;
    private int m_previousY = -1;

    #endregion

    #region Constructors

    /// <summary>
    /// Hands the base list-box versions of the row selector pane and fixed column splitter, both
    /// invisible by default. A BindingContext of its own gives this grid currency managers separate
    /// from those of the form's context.
    /// </summary>
    public ListBoxGrid()
      : base( typeof( ListBoxGrid ),
      new ListBoxGridRowSelectorPane(),
      new ListBoxGridFixedColumnSplitter() )
    {
      this.BindingContext = new System.Windows.Forms.BindingContext();

      // Matches DefaultCanSelect, which is also false.
      this.CanSelect = false;
    }

    /// <summary>
    /// Used by Clone. Each copied column gets its VisibleChanged handler, so column width
    /// adjustment reacts to it just as for columns added later through OnColumnAdded.
    /// </summary>
    protected ListBoxGrid( ListBoxGrid template )
      : base( template )
    {
      this.BindingContext = new System.Windows.Forms.BindingContext();

      ColumnList columns = this.Columns;
      int columnCount = columns.Count;
      for( int i = 0; i < columnCount; i++ )
      {
        this.SubscribeToGridColumnEvents( columns[ i ] );
      }

      // Selection is copied by index. Only rows of the top-level grid, whose ParentGrid has no
      // ParentDataRow, are taken, so a selected template row at index 3 selects this.DataRows[3].
      // Detail rows are skipped. This relies on the copy having the same data rows in the same
      // order.
      SelectedRowList selectedRows = template.SelectedRows;
      DataRow selectedRow;
      int selectedRowCount = selectedRows.Count;

      for( int i = 0; i < selectedRowCount; i++ )
      {
        selectedRow = selectedRows[ i ] as DataRow;
        if( ( selectedRow != null ) && ( selectedRow.ParentGrid.ParentDataRow == null ) )
        {
          this.SelectedRows.Add( this.DataRows[ selectedRow.Index ] );
        }
      }

      // The current row is mapped by index in the same way, and is left unset when the template's
      // current row is a detail row or not a DataRow.
      DataRow currentRow = template.CurrentRow as DataRow;
      if( ( currentRow != null ) && ( currentRow.ParentGrid.ParentDataRow == null ) )
      {
        this.CurrentRow = this.DataRows[ currentRow.Index ];
      }
    }
    #endregion

    #region Public Properties

    /// <summary>
    /// Hidden from the designer, and the default below turns the focus rectangle off.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public new bool ShowFocusRectangle
    {
      get
      {
        return base.ShowFocusRectangle;
      }

      set
      {
        base.ShowFocusRectangle = value;
      }
    }

    /// <summary>
    /// No focus rectangle is drawn by default, so the highlighted row alone marks the item.
    /// </summary>
    protected internal override bool DefaultShowFocusRectangle
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the control can be selected.
    /// </summary>		

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "Indicates if the button can be selected." )]
    [Category( "Behavior" )]
    [Browsable( false )]
    public new bool CanSelect
    {
      get
      {
        return base.CanSelect;
      }

      set
      {
        // GridControl.CanSelect
        base.CanSelect = value;
      }
    }

    /// <summary>
    /// Keeps the serialized default in line with the constructor's CanSelect = false.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    protected override bool DefaultCanSelect
    {
      get
      {
        return false;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Description( "The blink style of the error icon (on the row selector) and the background of cells and rows when an error occurs in the grid." )]
    public System.Windows.Forms.ErrorBlinkStyle ErrorBlinkStyle
    {
      get
      {
        return base.ErrorBlinkStyle;
      }

      set
      {
        // GridControl.ErrorBlinkStyle
        base.ErrorBlinkStyle = value;
      }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "The blink rate of the error icon (on the row selector and the background of cells and rows when an error occurs in the grid." )]
    [Category( "Appearance" )]
    [Xceed.Grid.ApplyToDesigner( true )]
    [Browsable( false )]
    public new int ErrorBlinkRate
    {
      get
      {
        return base.ErrorBlinkRate;
      }

      set
      {
        // GridControl.ErrorBlinkRate
        base.ErrorBlinkRate = value;
      }
    }

    [Description( "The behavior the grid will exhibit if an error occurs." )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Behavior" )]
    [Xceed.Grid.ApplyToDesigner( true )]
    [Browsable( false )]
    public new Xceed.Grid.ErrorBehaviors ErrorBehaviors
    {
      get
      {
        return base.ErrorBehaviors;
      }

      set
      {
        // GridControl.ErrorBehaviors
        base.ErrorBehaviors = value;
      }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "The error icon displayed on the row selector when an error occurs in the grid." )]
    [Category( "Appearance" )]
    [Xceed.Grid.ApplyToDesigner( true )]
    [Browsable( false )]
    public new Icon ErrorIcon
    {
      get
      {
        return base.ErrorIcon;
      }

      set
      {
        // GridControl.ErrorIcon
        base.ErrorIcon = value;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "The background color that is used when an error occurs in the grid." )]
    [Category( "Appearance" )]
    public System.Drawing.Color ErrorBackColor
    {
      get
      {
        return base.ErrorBackColor;
      }

      set
      {
        // GridControl.ErrorBackColor
        base.ErrorBackColor = value;
      }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "The foreground color that is used when an error occurs in the grid." )]
    [Category( "Appearance" )]
    [Browsable( false )]
    public System.Drawing.Color ErrorForeColor
    {
      get
      {
        return base.ErrorForeColor;
      }

      set
      {
        // GridControl.ErrorForeColor
        base.ErrorForeColor = value;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "Indicates if the grid can be edited." )]
    [Category( "Behavior" )]
    [Xceed.Grid.ApplyToDesigner( false )]
    public new bool ReadOnly
    {
      get
      {
        return base.ReadOnly;
      }

      set
      {
        base.ReadOnly = value;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "Indicates whether the selected item in the grid remains highlighted when the grid loses focus." )]
    [Category( "Behavior" )]
    public new bool HideSelection
    {
      get
      {
        return base.HideSelection;
      }

      set
      {
        base.HideSelection = value;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new RowSelectorPane RowSelectorPane
    {
      get
      {
        return base.RowSelectorPane;
      }
    }

    [Category( "Behavior" )]
    [Xceed.Grid.ApplyToDesigner( true )]
    [Browsable( true )]
    [Description( "Indicates if the cell editor should be activated when the cell receives focus." )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new bool SingleClickEdit
    {
      get
      {
        return base.SingleClickEdit;
      }

      set
      {
        base.SingleClickEdit = value;        
      }
    }

    [Browsable( false )]
    [Description( "The selection mode of the grid." )]
    [Category( "Behavior" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new System.Windows.Forms.SelectionMode SelectionMode
    {
      get
      {
        return base.SelectionMode;
      }

      set
      {
        base.SelectionMode = value;
      }
    }

    [Category( "Appearance" )]
    [Description( "The location of the resizing grip when the grid is dock-filled on a form." )]
    [Xceed.Grid.ApplyToDesigner( true )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new Xceed.UI.GripLocation GripLocation
    {
      get
      {
        return base.GripLocation;
      }

      set
      {
        base.GripLocation = value;
      }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public new System.Windows.Forms.DockStyle Dock
    {
      get
      {
        return base.Dock;
      }

      set
      {
        base.Dock = value;
      }
    }

    /// <summary>
    /// Gets or sets whether to resize the height of the grid to
    /// avoid showing partially displayed rows
    /// </summary>
    [
    Browsable( false ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
    ]
    public bool IntegralHeight
    {
      // Only false is ever stored under IntegralHeightKey. A defined key therefore means false,
      // and an absent key means the default true.
      get
      {
        // The defaut value is 'true'. If the key IntegralHeight is not define,
        // we assume that we are using the default value.
        if( this.IsPropertyDefined( ListBoxGrid.IntegralHeightKey ) )
          return false;
        else
          return true;
      }
      set
      {
        // Does nothing when the stored value already equals the new one.
        if( value.Equals( this.GetPropertyValue( ListBoxGrid.IntegralHeightKey ) ) )
          return;

        // false is stored explicitly. true removes any stored entry, so the store holds nothing
        // while the default is in effect.
        if( value == false )
          this.Properties[ ListBoxGrid.IntegralHeightKey ] = value;
        else
        {
          // If the new value is the default one and the property
          // is defined in the PropertyStore, we need to remove the defined IntegralHeight
          if( this.IsPropertyDefined( ListBoxGrid.IntegralHeightKey ) )
            this.RemovePropertyValue( ListBoxGrid.IntegralHeightKey );
        }
      }
    }

    /// <summary>
    ///  Indicates whether to resize the width of the 
    ///  control to avoid showing partially displayed items.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public bool IntegralWidth
    {
      // we're not going to be hiding the base's property anymore so
      // we're going to make it explicit
      get { return false; }
      // The getter is fixed at false and the setter throws NotSupportedException. Width is never
      // adjusted, and GetPreferredWidth returns its input unchanged.
      set { throw new System.NotSupportedException( "Setting the IntegralWidth is not supported by the " +
                 "WinComboBox control." ); }
    }

    /// <summary>
    ///  Defines a method to modify the width to something other 
    ///  than the specified width.
    /// </summary>
    /// <param name="width">The width to modify.</param>
    /// <returns>
    ///  The modified width.
    /// </returns>
    public int GetPreferredWidth( int width )
    {
      //Nothing to resize, the width is the width
      return width;
    }

    /// <summary>
    /// Trims a requested height to whole rows, caps the row count at the combo box's
    /// MaxDropDownItems when that is positive, then adds the border. Example: a request of 250 with
    /// 20-pixel rows and MaxDropDownItems 8 gives 250 / 20 = 12 rows, capped to 8, so 160, plus 4
    /// for Fixed3D makes 164. With MaxDropDownItems 0 it gives 240 + 4. Without a parent combo box,
    /// the height is returned untouched with no border added.
    /// </summary>
    public int GetPreferredHeight( int height )
    {
      WinComboBox parent = this.ParentWinComboBox;

      if( parent == null )
        return height;

      //Default value for the DataRowTemplate.
      int itemHeight = this.DataRowTemplate.Height;

      if( parent.MaxDropDownItems <= 0 )
        height = height / itemHeight * itemHeight;    //Full size items
      else
        height = Math.Min( height / itemHeight, parent.MaxDropDownItems ) * itemHeight;

      // Adds the border thickness to the row area: 4 for Fixed3D, 2 for FixedSingle, and nothing
      // for None, which is this grid's default.
      switch( this.BorderStyle )
      {
        case System.Windows.Forms.BorderStyle.Fixed3D:
          height += 4;
          break;

        case System.Windows.Forms.BorderStyle.FixedSingle:
          height += 2;
          break;

        default:
          break;
      }
      return height;
    }
    #endregion

    #region Ambient Properties
    /// <summary>
    /// Cells are not navigable by default, so the grid is handled as a list of whole rows.
    /// </summary>
    protected internal override bool DefaultAllowCellNavigation
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Grid lines are invisible by default, so rows look like plain list items.
    /// </summary>
    protected internal override System.Drawing.Color DefaultGridLineColor
    {
      get
      {
        return System.Drawing.Color.Transparent;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public object DataSource
    {
      get
      {
        return base.DataSource;
      }
      set
      {
        base.DataSource = value;
      }
    }
    #endregion

    #region Grid Ambients

    /// <summary>
    /// The grid draws no border of its own by default.
    /// </summary>
    protected internal override System.Windows.Forms.BorderStyle DefaultBorderStyle
    {
      get
      {
        return System.Windows.Forms.BorderStyle.None;
      }
    }
    
    /// <summary>
    /// The system highlight color is used even when the grid lacks focus, so the selected row is
    /// still drawn highlighted.
    /// </summary>
    protected internal override System.Drawing.Color DefaultInactiveSelectionBackColor
    {
      get
      {
        return System.Drawing.SystemColors.Highlight;
      }
    }

    /// <summary>
    /// Gives black text when a theme renders Vista-style visuals and OverrideUIStyle is false. In
    /// every other case, including no theme, it uses the system HighlightText color.
    /// </summary>
    protected internal override System.Drawing.Color DefaultInactiveSelectionForeColor
    {
      get
      {
        // In Vista and in Themes, we want a 'black' text by default to look like Vista native
        // I can't simply set the Ambient to black since in WOS (Windows But Not Vista),
        // it looks ugly
        if ( ( this.Theme != null ) && 
              this.Theme.GetIsThemeVisualRenderOnVista() &&
              !this.OverrideUIStyle )
           return System.Drawing.Color.Black;
        else
           return System.Drawing.SystemColors.HighlightText;
      }
    }

    /// <summary>
    /// Only a vertical scroll bar by default, since rows are listed top to bottom.
    /// </summary>
    protected internal override Xceed.Grid.GridScrollBars DefaultScrollBars
    {
      get
      {
        return Xceed.Grid.GridScrollBars.Vertical;
      }
    }
    #endregion

    #region Hidden Properties

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public string Name
    {
      // I'm being explicit in not hiding these properties so will 
      // expose them again. They shouldn't be hidden and code is needed
      // so they can't be hidden.
      get
      {
        return base.Name;
      }
      set
      {
        base.Name = value;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public Point Location
    {
      get
      {
        return base.Location;
      }
      set
      {
        base.Location = value;
      }
    }
    #endregion

    #region DataBinding Properties

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public string DataMember
    {
      get
      {
        return base.DataMember;
      }
      set
      {
        base.DataMember = value;
      }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public string ValueMember
    {
      get
      {
        return base.ValueMember;
      }
      set
      {
        base.ValueMember = value;
      }
    }
    #endregion

    #region ICloneable Members

    /// <summary>
    /// Builds a copy through the protected copy constructor, which also carries over the top-level
    /// selection and current row.
    /// </summary>
    public override object Clone()
    {
      return new ListBoxGrid( this );
    }

    #endregion

    #region Protected Methods

    #region Grid Event Overrides

    /// <summary>
    /// Each time the grid becomes visible it takes the combo box's DropDownGripLocation before the
    /// base raises VisibleChanged. This does nothing while the grid is not hosted by a WinComboBox.
    /// </summary>
    protected override void OnVisibleChanged( EventArgs e )
    {
      WinComboBox comboBox = this.ParentWinComboBox;
      if( this.Visible && ( comboBox != null ) )
      {
        this.GripLocation = comboBox.DropDownGripLocation;
      }

      base.OnVisibleChanged( e );
    }

    /// <summary>
    /// Hover tracking: the top-level data row under the pointer becomes the only selected row,
    /// giving list-box style highlighting without changing CurrentRow.
    /// </summary>
    protected override void OnMouseMove( MouseEventArgs e )
    {
      base.OnMouseMove( e );
      // Repeated move events at the same position are ignored, so selection is only reset when the
      // pointer really moves.
      if( e.X != m_previousX || e.Y != m_previousY )
      {
        VisualGridElement element = this.GetVisualGridElementAtPoint( e.X, e.Y );
        Row row;
        Cell cell;
        RowSelector rowSelector;

        // When no visual element is hit, the row is found by vertical position alone among the
        // displayed rows.
        if( element == null )
        {
          row = this.GetRowFromY( e.Y );
        }
        else
        {
          // The element is resolved to a row in one of three ways: the element itself if it is a
          // Row, a cell's ParentRow, or a row selector's Row. Any other element leaves row null.
          row = element as Row;
          cell = element as Cell;

          if( cell != null )
          {
            row = cell.ParentRow;
          }
          else
          {
            rowSelector = element as RowSelector;

            if( rowSelector != null )
            {
              row = rowSelector.Row;
            }
          }
        }

        // Selection changes only when the row under the pointer is itself a top-level DataRow.
        // Rows of child grids resolve to an ancestor and leave the selection as is. ResetTo is
        // skipped when the row is already selected.
        DataRow rootDataRow = this.GetRootDataRow( row );

        if( ( rootDataRow == row ) && !this.SelectedRows.Contains( rootDataRow ) )
          this.SelectedRows.ResetTo( rootDataRow );

        m_previousX = e.X;
        m_previousY = e.Y;
      }
    }

    protected override void OnMouseDown( MouseEventArgs e )
    {
      // Captured before the base handler, which can move CurrentRow, so the method can tell
      // afterwards whether the click changed it.
      Row oldCurrentRow = this.CurrentRow;

      base.OnMouseDown( e );

      // Resolves the clicked row the same way as OnMouseMove.
      VisualGridElement element = this.GetVisualGridElementAtPoint( e.X, e.Y );
      Row row;
      Cell cell;
      RowSelector rowSelector;

      if( element == null )
      {
        row = this.GetRowFromY( e.Y );
      }
      else
      {
        row = element as Row;
        cell = element as Cell;

        if( cell != null )
        {
          row = cell.ParentRow;
        }
        else
        {
          rowSelector = element as RowSelector;

          if( rowSelector != null )
          {
            row = rowSelector.Row;
          }
        }
      }

      // GetRootDataRow returns the row itself only for a top-level DataRow, so child-row clicks
      // fall through without selecting or closing anything.
      DataRow rootDataRow = this.GetRootDataRow( row );

      // If no root DataRow is present under the cursor.
      if( rootDataRow == null )
        return;

      // If the row under the cursor is a DataRow we select it.
      if( rootDataRow == row )
      {
        // We need to change the CurrentRow so we are sure to synchronize the 
        // SelectedValue and SelectedIndex to the DataRow that was clicked. Do not change the CurrentRow 
        // if a Child row was clicked, since true selection change will only occur once a DataRow was selected
        // (All child rows are displayed in this Grid so that Children can behave like DataRows, 
        // but no actual true selection to the parent will be made if the CurrentRow is a child)
        if( element == null )
          this.CurrentRow = rootDataRow;

        // When the click left CurrentRow unchanged, the index is synced here. When CurrentRow did
        // change, OnCurrentRowChanged has already synced it while the drop-down was still open.
        if( oldCurrentRow == this.CurrentRow )
          this.SynchComboBoxSelectedIndex();

        // Closing the drop-down comes last, after the selected index has been synced.
        WinComboBox comboBoxParent = this.ParentWinComboBox;
        if( comboBoxParent != null )
          comboBoxParent.DroppedDown = false;
      }
    }

    /// <summary>
    /// A resize only affects the ExtendLastColumn mode, refilling the width before the base raises
    /// SizeChanged.
    /// </summary>
    protected override void OnSizeChanged( EventArgs e )
    {
      this.UpdateColumnsWidth( false, true );
      base.OnSizeChanged( e );
    }

    /// <summary>
    /// The combo box's selected index follows CurrentRow only while the drop-down is open. Setting
    /// CurrentRow while it is closed leaves the combo box's selection unchanged.
    /// </summary>
    protected internal override void OnCurrentRowChanged( EventArgs e )
    {
      WinComboBox winComboBox = this.ParentWinComboBox;

      //Synch the selection in the winComboBox.
      if( ( winComboBox != null ) && ( winComboBox.DroppedDown ) )
        this.SynchComboBoxSelectedIndex();

      base.OnCurrentRowChanged( e );
    }

    /// <summary>
    /// After the base handles a binding change, the combo box rebuilds its columns and raises its
    /// own notification, then CurrentRow is cleared. Nothing here is cleared when there is no combo
    /// box parent.
    /// </summary>
    protected internal override void OnDataBindingChanged( EventArgs e )
    {
      base.OnDataBindingChanged( e );
      WinComboBox winComboBox = this.ParentWinComboBox;

      if( winComboBox != null )
      {
        winComboBox.UpdateColumnsWithNewDataBinding();
        winComboBox.OnDataBindingChanged( e );

        //No more DataSource so no selection possible.
        this.CurrentRow = null;
      }
    }

    /// <summary>
    /// Forwarded to the combo box after the base handles it, so the combo box sees the grid's
    /// updated state.
    /// </summary>
    protected internal override void OnDataSourceChanged( EventArgs e )
    {
      base.OnDataSourceChanged( e );

      WinComboBox winComboBox = this.ParentWinComboBox;
      if( winComboBox != null )
        winComboBox.OnDataSourceChanged( e );
    }

    /// <summary>
    /// Forwarded the same way as the data source change.
    /// </summary>
    protected internal override void OnDataMemberChanged( EventArgs e )
    {
      base.OnDataMemberChanged( e );

      WinComboBox winComboBox = this.ParentWinComboBox;
      if( winComboBox != null )
        winComboBox.OnDataMemberChanged( e );
    }

    /// <summary>
    /// New or changed data rows only affect the FitToItems mode, which refits every column to its
    /// content.
    /// </summary>
    protected internal override void OnDataRowsChanged( EventArgs e )
    {
      this.UpdateColumnsWidth( true, false );
      base.OnDataRowsChanged( e );
    }

    /// <summary>
    /// Every added column is watched for visibility changes. OnColumnRemoved removes the same
    /// handler, so removed columns no longer trigger width updates.
    /// </summary>
    protected internal override void OnColumnAdded( ColumnAddedEventArgs e )
    {
      this.SubscribeToGridColumnEvents( e.Column );
      base.OnColumnAdded( e );
    }

    protected internal override void OnColumnRemoved( ColumnRemovedEventArgs e )
    {
      Column column = e.Column;

      column.VisibleChanged -= new EventHandler( this.Column_VisibleChanged );

      base.OnColumnRemoved( e );
    }
    #endregion

    #endregion

    #region Private Methods
    /// <summary>
    /// Returns null when the parent is not a DropDownContainer or its BoundControl is not a
    /// WinComboBox. The event handlers above check for null before doing combo box work.
    /// </summary>
    private WinComboBox ParentWinComboBox
    {
      get
      {
        DropDownContainer window = this.Parent as DropDownContainer;
        Control bound;

        if( window == null )
          return null;
        else
        {
          bound = window.BoundControl;
          return bound as WinComboBox;
        }
      }
    }

    /// <summary>
    /// Returns the first displayed row whose vertical span holds y, with the top inclusive and the
    /// bottom exclusive. For example, a row at Y 40 with height 20 covers 40 to 59, so y = 60
    /// belongs to the next row. Returns null when y is outside every displayed row.
    /// </summary>
    private Row GetRowFromY( int y )
    {
      foreach( Row row in this.GetDisplayedRows() )
      {
        Rectangle rowBounds = row.Bounds;
        if( ( y >= rowBounds.Y ) && ( y < rowBounds.Bottom ) )
          return row;
      }
      return null;
    }

    /// <summary>
    /// The two flags choose which adjustment modes react. OnSizeChanged and column visibility
    /// changes pass (false, true) for ExtendLastColumn only. OnDataRowsChanged passes (true, false)
    /// for FitToItems only. EndInit passes both. Nothing is done during batch initialization,
    /// during EndInit's base call, without a combo box, or while the combo box is in design mode.
    /// </summary>
    private void UpdateColumnsWidth( bool updateWhenFitToItems, bool updateWhenExtendLastColumn )
    {
      if( this.InBatchInitialization || ( this.m_preventUpdateColumnsWidth == true ) )
        return;

      WinComboBox parent = this.ParentWinComboBox;
      if( ( parent == null ) || ( parent.GetDesignMode() ) )
        return;

      switch( parent.ColumnWidthAdjustment )
      {
        case ColumnWidthAdjustment.ExtendLastColumn:
          if( updateWhenExtendLastColumn )
            ExtendLastColumn( null );
          break;

        case ColumnWidthAdjustment.FitToItems:
          if( updateWhenFitToItems )
          {
            FitColumnsToFittedWidth();
          }
          break;

        default:
          break;
      }
    }

    /// <summary>
    /// Sets each column in the collection, visible or not, to its fitted width.
    /// </summary>
    private void FitColumnsToFittedWidth()
    {
      ColumnList columns = this.Columns;

      for( int i = 0, count = columns.Count; i < count; i++ )
      {
        Column column = columns[ i ];
        column.Width = column.GetFittedWidth();
      }
    }

    /// <summary>
    /// The flag blocks width updates triggered while the base applies serialized columns. Widths
    /// are computed once afterwards, and only when no enclosing batch initialization is still
    /// running.
    /// </summary>
    public override void EndInit()
    {
      // We don't want to update the columns when the Columns property is serialized because this will change
      // the FitContentWidth of each column and will cause problem when trying to Serialize again.
      m_preventUpdateColumnsWidth = true;
      base.EndInit();
      m_preventUpdateColumnsWidth = false;

      if( !this.InBatchInitialization )
      {
        this.UpdateColumnsWidth( true, true );
      }
    }

    /// <summary>
    /// Makes the last scrolling column take whatever width remains after the fixed columns, the
    /// visible row selector pane and side margin, and the other scrolling columns. Example: a
    /// display width of 300 with 50 of fixed columns, no row selector, a 10-pixel side margin and
    /// scrolling columns of 80 and 70 gives 300 - 50 - 10 - 80 - 70 = 90 for the last column.
    /// </summary>
    private void ExtendLastColumn( Column resizedColumn )
    {
      ColumnList columns = this.Columns;
      int scrollingCount = columns.PaintableScrollingColumnCount;

      if( scrollingCount > 0 )
      {
        // Paint order decides which column is last, so reordered columns are handled by their
        // displayed position.
        Column lastScrollingColumn = columns.GetScrollingColumnFromPaintIndex( scrollingCount - 1 );

        // Compute the total width of the Fixed Column
        int fixedCount = columns.PaintableFixedColumnCount;
        int fixedWidth = 0;
        int i; // index of the column

        for( i = 0; i < fixedCount; i++ )
        {
          fixedWidth += columns.GetFixedColumnFromPaintIndex( i ).Width;
        }

        // The row selector pane and side margin only count when paintable. The list-box row
        // selector pane is hidden by default, so it usually adds 0.
        int marginsWidth = (
          ( this.RowSelectorPane.GetPaintable() ) ?
            this.RowSelectorPane.Width : 0 ) +
            ( ( this.SideMargin.GetPaintable() ) ?
            this.SideMargin.Width : 0 );
        int newWidth = this.DisplayRectangle.Width - fixedWidth - marginsWidth;

        // Compute the total width of the scrolling Column
        for( i = 0; i < scrollingCount - 1; i++ )
        {
          newWidth -= columns.GetScrollingColumnFromPaintIndex( i ).Width;
        }

        //If the new width is smaller that 0, resize the last scrollable column.  Only do this
        //if we are adjusting the width of the last scrolled column.
        if( newWidth < 0 )
        {
          // When the other columns already overflow, for example summing to 30 more than the
          // space, a given resized column is shrunk by 30. The last column is clamped to 0, and
          // the callers here pass null, so only the clamp applies.
          if( resizedColumn != null )
            resizedColumn.Width += newWidth;
          newWidth = 0;
        }

        lastScrollingColumn.Width = newWidth;
      }
    }

    /// <summary>
    /// Walks up through each ParentGrid's ParentDataRow and returns the outermost DataRow. A row in
    /// the detail grid of top-level row R gives R, and R itself gives R. A null row, or a top-level
    /// row that is not a DataRow, gives null.
    /// </summary>
    private DataRow GetRootDataRow( Row row )
    {
      DataRow parentDataRow = row as DataRow;

      while( row != null )
      {
        row = row.ParentGrid.ParentDataRow;
        if( row != null )
        {
          parentDataRow = row as DataRow;
        }
      }
      return parentDataRow;
    }

    /// <summary>
    /// A column shown or hidden changes the space left over, so ExtendLastColumn mode refills the
    /// last column.
    /// </summary>
    private void Column_VisibleChanged( object sender, EventArgs e )
    {
      this.UpdateColumnsWidth( false, true );
    }


    private void SubscribeToGridColumnEvents( Column column )
    {
      column.VisibleChanged += new EventHandler( this.Column_VisibleChanged );
    }



    /// <summary>
    /// Pushes the current top-level row's Index to the combo box, or -1 when CurrentRow is not a
    /// DataRow, for example null. This uses ParentWinComboBox directly, so callers call it while
    /// hosted by a combo box.
    /// </summary>
    internal void SynchComboBoxSelectedIndex()
    {
      WinComboBox parent = this.ParentWinComboBox;
      DataRow row = this.CurrentRow as DataRow;

      if( row == null )
        parent.SetSelectedIndexCore( -1 );
      else
      {
        parent.SetSelectedIndexCore( row.Index );
      }
    }
    #endregion
  }

  /// <summary>
  /// Splitter part for the drop-down grid. It is invisible by default, and CreateInstance copies it
  /// through the template constructor.
  /// </summary>
  internal class ListBoxGridFixedColumnSplitter : FixedColumnSplitter
  {
    public ListBoxGridFixedColumnSplitter()
    {
    }

    protected ListBoxGridFixedColumnSplitter( ListBoxGridFixedColumnSplitter template )
      : base( template )
    {
    }

    protected internal override FixedColumnSplitter CreateInstance()
    {
      return new ListBoxGridFixedColumnSplitter( this );
    }

    protected override bool DefaultVisible
    {
      get
      {
        return false;
      }
    }
  }

  /// <summary>
  /// Row selector pane for the drop-down grid. It is invisible by default, so rows show no selector
  /// column, and CreateInstance copies it for the given parent group.
  /// </summary>
  internal class ListBoxGridRowSelectorPane : RowSelectorPane
  {
    public ListBoxGridRowSelectorPane()
    {

    }

    protected ListBoxGridRowSelectorPane( ListBoxGridRowSelectorPane template, GroupBase parentGroup )
      : base( template, parentGroup )
    {

    }

    protected internal override GroupMargin CreateInstance( GroupBase parentGroup )
    {
      return new ListBoxGridRowSelectorPane( this, parentGroup );
    }

    protected override bool DefaultVisible
    {
      get
      {
        return false;
      }
    }
  }

  /// <summary>
  /// Carries an item and its display format to a handler, which sets Text to the string to show.
  /// Text stays null until a handler sets it.
  /// </summary>
  public class QueryItemTextEventArgs : System.EventArgs
  {
    private ComboBoxItem m_comboBoxItem;
    private string m_displayFormat;
    private string m_text;

    public QueryItemTextEventArgs( ComboBoxItem item, string displayFormat )
    {
      m_comboBoxItem = item;
      m_displayFormat = displayFormat;
    }

    public ComboBoxItem Item
    {
      get
      {
        return m_comboBoxItem;
      }
    }

    public string DisplayFormat
    {
      get
      {
        return m_displayFormat;
      }
    }

    public string Text
    {
      get
      {
        return m_text;
      }
      set
      {
        m_text = value;
      }
    }
  }
}
