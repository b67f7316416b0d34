/*
 * Acts as the list inside a WinComboBox drop-down when hosted in a DropDownContainer bound to a
 * WinComboBox. It highlights the top-level data row under the mouse, makes a clicked top-level row
 * current and closes the drop-down, and copies the current row's index into the combo's selected
 * index. Combo settings drive it: MaxDropDownItems caps the preferred height, DropDownGripLocation
 * sets the grip on show, and ColumnWidthAdjustment chooses between fitting columns to content
 * after row changes and stretching the last column after size or column-visibility changes.
 * Binding events are forwarded to the combo, and many inherited properties are re-declared only to
 * hide them from the designer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Utils.Data;
using Xceed.UI;

namespace Xceed.Editors
{
  [ ToolboxItem( false ) ]
  internal class ListBoxGrid : GridControl, ISupportIntegralResizing, ICloneable
  {
    /// <summary>
    /// Passes a row selector pane and a fixed column splitter that are both invisible by default,
    /// so the list shows only cells. The grid gets its own BindingContext and starts with CanSelect
    /// off.
    /// </summary>
    public ListBoxGrid()
      : base( typeof( ListBoxGrid ),
      new ListBoxGridRowSelectorPane(),
      new ListBoxGridFixedColumnSplitter() )

    {
      this.BindingContext = new BindingContext();
      this.CanSelect = false;
    }

    /// <summary>
    /// Copy constructor used by Clone. The base copy brings the columns, but their VisibleChanged
    /// handlers must be hooked here so width adjustment still follows visibility changes. Selection
    /// and current row are then rebuilt from this grid's own DataRows by matching Index. Rows
    /// inside detail grids, whose ParentGrid has a ParentDataRow, are skipped.
    /// </summary>
    protected ListBoxGrid( ListBoxGrid template )
      : base( template )
    {
      // Each copy gets a fresh BindingContext rather than the template's.
      this.BindingContext = new BindingContext();

      // Don't share DataRow objects.
      ColumnList columns = this.Columns;

      int count = columns.Count;

      for( int i = 0; i < count; i++ )
      {
        this.SubscribeToGridColumnEvents( columns[ i ] );
      }

      SelectedRowList list = template.SelectedRows;
      int selCount = list.Count;

      for( int i = 0; i < selCount; i++ )
      {
        DataRow row = list[ i ] as DataRow;
        // Only top-level rows are mapped, because DataRows holds only the root grid's rows and
        // Index is taken relative to it.
        if( ( row != null ) && ( row.ParentGrid.ParentDataRow == null ) )
        {
          this.SelectedRows.Add( this.DataRows[ row.Index ] );
        }
      }

      DataRow currentRow = template.CurrentRow as DataRow;

      if( ( currentRow != null ) && ( currentRow.ParentGrid.ParentDataRow == null ) )
      {
        this.CurrentRow = this.DataRows[ currentRow.Index ];
      }
    }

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
    /// Together with the other Default overrides below, these values give the grid a list-box look:
    /// no focus rectangle, no cell navigation, transparent grid lines, no border, a vertical
    /// scrollbar only, and not selectable.
    /// </summary>
    protected internal override bool DefaultShowFocusRectangle
    {
      get
      {
        return false;
      }
    }

    [Description( "Indicates if the button can be selected." )]
    [Category( "Behavior" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new bool CanSelect
    {
      get
      {
        return base.CanSelect;
      }
      set
      {
        base.CanSelect = value;
      }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    protected override bool DefaultCanSelect
    {
      get
      {
        return false;
      }
    }

    [Description( "The blink style of the error icon (on the row selector) and the background of cells and rows when an error occurs in the grid." )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new ErrorBlinkStyle ErrorBlinkStyle
    {
      get
      {
        return base.ErrorBlinkStyle;
      }
      set
      {
        base.ErrorBlinkStyle = value;
      }
    }

    [Description( "The blink rate of the error icon (on the row selector and the background of cells and rows when an error occurs in the grid." )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [ApplyToDesigner( true )]
    public new int ErrorBlinkRate
    {
      get
      {
        return base.ErrorBlinkRate;
      }
      set
      {
        base.ErrorBlinkRate = value;
      }
    }

    [Description( "The behavior the grid will exhibit if an error occurs." )]
    [Category( "Behavior" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [ApplyToDesigner( true )]
    public new ErrorBehaviors ErrorBehaviors
    {
      get
      {
        return base.ErrorBehaviors;
      }
      set
      {
        base.ErrorBehaviors = value;
      }
    }

    [Description( "The error icon displayed on the row selector when an error occurs in the grid." )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [ApplyToDesigner( true )]
    public new Icon ErrorIcon
    {
      get
      {
        return base.ErrorIcon;
      }
      set
      {
        base.ErrorIcon = value;
      }
    }

    [Description( "The background color that is used when an error occurs in the grid." )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new Color ErrorBackColor
    {
      get
      {
        return base.ErrorBackColor;
      }
      set
      {
        base.ErrorBackColor = value;
      }
    }

    [Description( "The foreground color that is used when an error occurs in the grid." )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new Color ErrorForeColor
    {
      get
      {
        return base.ErrorForeColor;
      }
      set
      {
        base.ErrorForeColor = value;
      }
    }

    [Description( "Indicates if the grid can be edited." )]
    [Category( "Behavior" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [ApplyToDesigner( false )]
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

    [Description( "Indicates whether the selected item in the grid remains highlighted when the grid loses focus." )]
    [Category( "Behavior" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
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

    [Description( "Indicates if the cell editor should be activated when the cell receives focus." )]
    [Category( "Behavior" )]
    [Browsable( true )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [ApplyToDesigner( true )]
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

    [Description( "The selection mode of the grid." )]
    [Category( "Behavior" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new SelectionMode SelectionMode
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

    [Description( "The location of the resizing grip when the grid is dock-filled on a form." )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [ApplyToDesigner( true )]
    public new GripLocation GripLocation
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

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    new public DockStyle Dock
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
    /// True unless IntegralHeightKey is stored in Properties. Only false is ever stored, so setting
    /// false stores the key and setting true removes it. Writing the current value does nothing.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public bool IntegralHeight
    {
      get
      {
        if( this.IsPropertyDefined( ListBoxGrid.IntegralHeightKey ) )
          return false;
        else
          return true;
      }
      set
      {
        if( value.Equals( this.GetPropertyValue( ListBoxGrid.IntegralHeightKey ) ) )
          return;

        if( value == false )
          this.Properties[ ListBoxGrid.IntegralHeightKey ] = value;
        else if( this.IsPropertyDefined( ListBoxGrid.IntegralHeightKey ) )
          this.RemovePropertyValue( ListBoxGrid.IntegralHeightKey );
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public bool IntegralWidth
    {
      get
      {
        return false;
      }
      set
      {
        throw new NotSupportedException( "Setting the IntegralWidth is not supported by the WinComboBox control." );
      }
    }

    public int GetPreferredWidth( int width )
    {
      return width;
    }

    /// <summary>
    /// Rounds the requested height down to a whole number of rows, caps the count at
    /// MaxDropDownItems when that is positive, then adds room for the border. Example with rows 18
    /// high and a request of 100: 100 / 18 = 5 rows, min(5, 8) = 5 gives 90, and FixedSingle adds 2
    /// for 92. With MaxDropDownItems 3 the result is 3 * 18 + 2 = 56. Without a parent combo the
    /// height is returned unchanged.
    /// </summary>
    public int GetPreferredHeight( int height )
    {
      WinComboBox parentCombo = this.ParentWinComboBox;

      if( parentCombo == null )
        return height;

      int defaultRowHeight = this.DataRowTemplate.Height;

      if( parentCombo.MaxDropDownItems <= 0 )
      {
        // No positive item limit means no cap, only rounding down to whole rows.
        height = ( height / defaultRowHeight ) * defaultRowHeight;
      }
      else
      {
        height = Math.Min( height / defaultRowHeight, parentCombo.MaxDropDownItems ) * defaultRowHeight;
      }

      // The extra pixels cover the border on both edges: 1 per side for FixedSingle and 2 per side
      // for Fixed3D. Other border styles add nothing.
      switch( this.BorderStyle )
      {
        case BorderStyle.FixedSingle:
          height += 2;
          break;
        case BorderStyle.Fixed3D:
          height += 4;
          break;
      }

      return height;
    }

    protected internal override bool DefaultAllowCellNavigation
    {
      get
      {
        return false;
      }
    }

    protected internal override Color DefaultGridLineColor
    {
      get
      {
        return Color.Transparent;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    new public object DataSource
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

    protected internal override BorderStyle DefaultBorderStyle
    {
      get
      {
        return BorderStyle.None;
      }
    }

    /// <summary>
    /// Inactive selection uses the normal highlight color, so the hovered row looks the same
    /// whether or not the grid has focus.
    /// </summary>
    protected internal override Color DefaultInactiveSelectionBackColor
    {
      get
      {
        return SystemColors.Highlight;
      }
    }

    protected internal override Color DefaultInactiveSelectionForeColor
    {
      get
      {
        // With the Vista themed renderer active and the UI style not overridden, black text is
        // used on the highlight instead of HighlightText.
        if( ( this.Theme != null ) && ( this.Theme.GetIsThemeVisualRenderOnVista() ) && ( !this.OverrideUIStyle ) )
          return Color.Black;
        else
          return SystemColors.HighlightText;
      }
    }

    protected internal override GridScrollBars DefaultScrollBars
    {
      get
      {
        return GridScrollBars.Vertical;
      }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    new public string Name
    {
      get { return base.Name; }
      set { base.Name = value; }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    new public Point Location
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

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new string DataMember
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

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new string ValueMember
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

    public override object Clone()
    {
      return new ListBoxGrid( this );
    }

    /// <summary>
    /// Each time the list is shown inside a combo, its grip takes the combo's DropDownGripLocation
    /// before the base handler runs.
    /// </summary>
    protected override void OnVisibleChanged( EventArgs e )
    {
      WinComboBox parentCombo = this.ParentWinComboBox;

      if( ( this.Visible ) && ( parentCombo != null ) )
        this.GripLocation = parentCombo.DropDownGripLocation;

      base.OnVisibleChanged( e );
    }

    /// <summary>
    /// Hover tracking: the row under the pointer becomes the sole selected row, as in a list box.
    /// The pointer is resolved to a row from a cell's parent row, a row selector's row, or, when no
    /// element is hit, the displayed row spanning that Y. Only a row that is itself top-level is
    /// selected; hovering a detail row leaves the selection alone.
    /// </summary>
    protected override void OnMouseMove( MouseEventArgs e )
    {
      base.OnMouseMove( e );

      // The work is skipped when the pointer has not moved since the last event. The -1 starting
      // values make the first event always count.
      if( ( e.X != m_previousX ) || ( e.Y != m_previousY ) )
      {
        VisualGridElement element = this.GetVisualGridElementAtPoint( e.X, e.Y );

        Row row;

        if( element == null )
        {
          row = this.GetRowFromY( e.Y );
        }
        else
        {
          row = element as Row;

          Cell c = element as Cell;

          if( c is Cell )
          {
            row = c.ParentRow;
          }
          else
          {
            RowSelector selector = element as RowSelector;

            if( selector is RowSelector )
            {
              row = selector.Row;
            }
          }
        }

        DataRow rootParentRow = this.GetRootDataRow( row );

        if( ( rootParentRow == row ) && ( !this.SelectedRows.Contains( rootParentRow ) ) )
        {
          // Contains is checked first, so the selection is reset only when the hovered row differs
          // from the selected one.
          this.SelectedRows.ResetTo( rootParentRow );
        }

        m_previousX = e.X;
        m_previousY = e.Y;
      }
    }

    /// <summary>
    /// Clicking a top-level row commits it. The row is made current, the combo's selected index is
    /// synced, and the drop-down closes. Clicks that resolve to no data row, or to a row inside a
    /// detail grid, leave the drop-down open.
    /// </summary>
    protected override void OnMouseDown( MouseEventArgs e )
    {
      // The current row is captured before the base handler runs, because the base handler may
      // change it on click.
      Row oldRow = this.CurrentRow;

      base.OnMouseDown( e );

      VisualGridElement element = this.GetVisualGridElementAtPoint( e.X, e.Y );

      Row row;

      if( element == null )
      {
        row = this.GetRowFromY( e.Y );
      }
      else
      {
        row = element as Row;

        Cell c = element as Cell;

        if( c is Cell )
        {
          row = c.ParentRow;
        }
        else
        {
          RowSelector selector = element as RowSelector;

          if( selector is RowSelector )
          {
            row = selector.Row;
          }
        }
      }

      DataRow rootParentRow = this.GetRootDataRow( row );

      if( rootParentRow == null )
      {
        return;
      }


      if( rootParentRow == row )
      {
        if( element == null )
        {
          // Outside grid, but in height of a row (so between columns with borders horizontally,
          // or just after last column), the grid does not change the current row by itself
          this.CurrentRow = rootParentRow;
        }

        if( oldRow == this.CurrentRow )
        {
          // Because the current row will already be rootParentRow, the change event will not be
          // raised, but in case we mouse down on current row, we still want to sync the combo box
          // selection because it might have have been changed without the grid knowing (by using the
          // keyboard for instance)
          this.SynchComboBoxSelectedIndex();
        }

        WinComboBox parentCombo = this.ParentWinComboBox;

        if( parentCombo != null )
          parentCombo.DroppedDown = false;
      }
    }

    /// <summary>
    /// Only ExtendLastColumn mode depends on the grid's size, so FitToItems is not re-run here.
    /// </summary>
    protected override void OnSizeChanged( EventArgs e )
    {
      this.UpdateColumnsWidth( false, true );

      base.OnSizeChanged( e );
    }

    protected internal override void OnCurrentRowChanged( EventArgs e )
    {
      WinComboBox parentCombo = this.ParentWinComboBox;

      // Syncs only while the drop-down is open, so current-row changes made while it is closed
      // leave the combo's index alone.
      if( ( parentCombo != null ) && ( parentCombo.DroppedDown ) )
      {
        this.SynchComboBoxSelectedIndex();
      }

      base.OnCurrentRowChanged( e );
    }

    #region 4.1

    /// <summary>
    /// The base handler runs first so the grid's new binding is in place before the combo rebuilds
    /// its columns from it and raises its own event. The current row is then cleared, so no stale
    /// row is synced.
    /// </summary>
    protected internal override void OnDataBindingChanged( EventArgs e )
    {
      base.OnDataBindingChanged( e );

      WinComboBox parentCombo = this.ParentWinComboBox;

      if( parentCombo != null )
      {
        parentCombo.UpdateColumnsWithNewDataBinding();
        parentCombo.OnDataBindingChanged( e );

        //reset the CurrentRow after a change in the ds.
        CurrentRow = null;
      }
    }

    protected internal override void OnDataSourceChanged( EventArgs e )
    {
      base.OnDataSourceChanged( e );

      WinComboBox parentCombo = this.ParentWinComboBox;

      if( parentCombo != null )
        parentCombo.OnDataSourceChanged( e );
    }

    protected internal override void OnDataMemberChanged( EventArgs e )
    {
      base.OnDataMemberChanged( e );

      WinComboBox parentCombo = this.ParentWinComboBox;

      if( parentCombo != null )
        parentCombo.OnDataMemberChanged( e );

    }

    /// <summary>
    /// New rows can change content widths, so only FitToItems mode is refreshed here.
    /// </summary>
    protected internal override void OnDataRowsChanged( EventArgs e )
    {
      this.UpdateColumnsWidth( true, false );

      base.OnDataRowsChanged( e );
    }

    protected internal override void OnColumnAdded( ColumnAddedEventArgs e )
    {
      this.SubscribeToGridColumnEvents( e.Column );

      base.OnColumnAdded( e );
    }

    /// <summary>
    /// Detaches the handler attached in OnColumnAdded or the copy constructor.
    /// </summary>
    protected internal override void OnColumnRemoved( ColumnRemovedEventArgs e )
    {
      e.Column.VisibleChanged -= new EventHandler( Column_VisibleChanged );

      base.OnColumnRemoved( e );
    }

    #endregion 4.1

    /// <summary>
    /// Null unless the parent is a DropDownContainer whose BoundControl is a WinComboBox. Every
    /// combo-related step checks this before use, except SynchComboBoxSelectedIndex.
    /// </summary>
    private WinComboBox ParentWinComboBox
    {
      get
      {
        DropDownContainer dropDownContainer = this.Parent as DropDownContainer;

        if( dropDownContainer == null )
          return null;

        return dropDownContainer.BoundControl as WinComboBox;
      }
    }

    /// <summary>
    /// Returns the first displayed row whose vertical range contains y, counting the top edge but
    /// not the bottom. Returns null when y falls below the last row or in a gap.
    /// </summary>
    private Row GetRowFromY( int y )
    {
      foreach( Row row in this.GetDisplayedRows() )
      {
        Rectangle rowRectangle = row.Bounds;

        if( ( y >= rowRectangle.Y ) && ( y < rowRectangle.Bottom ) )
          return row;
      }

      return null;
    }

    /// <summary>
    /// Each caller says which adjustment mode its event affects. The combo's ColumnWidthAdjustment
    /// then decides whether anything runs. Nothing runs during batch initialization, while EndInit
    /// suppresses updates, without a parent combo, or when the combo is in design mode.
    /// </summary>
    private void UpdateColumnsWidth( bool updateWhenFitToItems, bool updateWhenExtendLastColumn )
    {
      if( ( this.InBatchInitialization ) || ( m_preventUpdateColumnsWidth ) )
        return;

      WinComboBox parentCombo = this.ParentWinComboBox;

      if( ( parentCombo == null ) || ( parentCombo.GetDesignMode() ) )
        return;

      switch( parentCombo.ColumnWidthAdjustment )
      {
        case ColumnWidthAdjustment.FitToItems:

          if( updateWhenFitToItems )
          {
            this.FitColumnsToFittedWidth();
          }
          break;

        case ColumnWidthAdjustment.ExtendLastColumn:

          if( updateWhenExtendLastColumn )
          {
            this.ExtendLastColumn( null );
          }
          break;

        default:
          break;
      }
    }

    /// <summary>
    /// Sets every column, visible or not, to its own fitted width.
    /// </summary>
    private void FitColumnsToFittedWidth()
    {
      ColumnList columns = this.Columns;

      int columnCount = columns.Count;

      for( int i = 0; i < columnCount; i++ )
        columns[ i ].Width = columns[ i ].GetFittedWidth();
    }

    /// <summary>
    /// Width updates are suppressed while base.EndInit applies the deferred changes, which may
    /// raise size, row and visibility events. Both adjustments then run once. In nested
    /// initialization that last pass waits for the outermost EndInit.
    /// </summary>
    public override void EndInit()
    {
      m_preventUpdateColumnsWidth = true;

      base.EndInit();

      m_preventUpdateColumnsWidth = false;

      if( !this.InBatchInitialization )
        this.UpdateColumnsWidth( true, true );
    }

    /// <summary>
    /// Makes the last painted scrolling column absorb whatever width the fixed columns, row
    /// selector, side margin and other scrolling columns leave. Example: display width 300, fixed
    /// columns 50, hidden row selector, side margin 10, other scrolling columns 100 and 80 give 300
    /// - 50 - 10 - 180 = 60 for the last column. If the remainder is negative, say -20, a given
    /// resizedColumn shrinks by 20 and the last column gets width 0. Callers here pass null, so
    /// only the clamp to 0 applies.
    /// </summary>
    private void ExtendLastColumn( Column resizedColumn )
    {
      ColumnList columns = this.Columns;

      // Find last scrolling column.
      int paintableScrollingColumnCount = columns.PaintableScrollingColumnCount;

      // Nothing to extend when no scrolling column is painted.
      if( paintableScrollingColumnCount <= 0 )
        return;

      Column lastScrollingColumn = columns.GetScrollingColumnFromPaintIndex( paintableScrollingColumnCount - 1 );

      int paintableFixedColumnCount = columns.PaintableFixedColumnCount;

      // Calculate total fixed columns width.
      int fixedColumnsTotalWidth = 0;

      for( int i = 0; i < paintableFixedColumnCount; i++ )
        fixedColumnsTotalWidth += columns.GetFixedColumnFromPaintIndex( i ).Width;

      // Calculate width available for scrolling columns.
      int widthAvailable =
         this.DisplayRectangle.Width
         - fixedColumnsTotalWidth
         - ( this.RowSelectorPane.GetPaintable() ? this.RowSelectorPane.Width : 0 )
         - ( this.SideMargin.GetPaintable() ? this.SideMargin.Width : 0 );

      // The loop stops one short of the end so the last column's current width is not subtracted
      // from the width it will receive.
      for( int i = 0; i < paintableScrollingColumnCount - 1; i++ )
        widthAvailable -= columns.GetScrollingColumnFromPaintIndex( i ).Width;

      // If width available is negative, the ListContainer has a 
      // horizontal scrollbar. In such case, we must remove it.
      if( widthAvailable < 0 )
      {
        // If we have a resized column, we need to accomodate it.
        if( resizedColumn != null )
          resizedColumn.Width = resizedColumn.Width + widthAvailable;

        widthAvailable = 0;
      }

      // Update width.
      lastScrollingColumn.Width = widthAvailable;
    }

    /// <summary>
    /// Climbs through ParentGrid.ParentDataRow until a grid has no parent row. Returns the top-most
    /// data row, or the row itself as a DataRow when it is already top-level. Returns null for a
    /// null row. Callers compare the result with the row to tell top-level rows from rows in detail
    /// grids.
    /// </summary>
    private DataRow GetRootDataRow( Row row )
    {
      DataRow rootParentRow = row as DataRow;

      while( row != null )
      {
        row = row.ParentGrid.ParentDataRow;

        if( row != null )
          rootParentRow = row as DataRow;
      }

      return rootParentRow;
    }

    private void Column_VisibleChanged( object sender, EventArgs e )
    {
      UpdateColumnsWidth( false, true );
    }

    private void SubscribeToGridColumnEvents( Column column )
    {
      column.VisibleChanged += new EventHandler( Column_VisibleChanged );
    }

    /// <summary>
    /// Pushes the current row into the combo through SetSelectedIndexCore: the DataRow's Index, or
    /// -1 when the current row is null or not a DataRow. The parent combo is used without a null
    /// check, so this must be called only while the grid is hosted by a WinComboBox.
    /// </summary>
    internal void SynchComboBoxSelectedIndex()
    {
      WinComboBox parentCombo = this.ParentWinComboBox;

      DataRow dataRow = this.CurrentRow as DataRow;

      if( dataRow == null )
      {
        parentCombo.SetSelectedIndexCore( -1 );
      }
      else
      {
        parentCombo.SetSelectedIndexCore( dataRow.Index );
      }
    }

    private static readonly object SingleClickEditChangedEventKey = new object();
    private static readonly object IntegralHeightChangedEventKey = new object();

    /// <summary>
    /// Identity key for the IntegralHeight entry in the Properties store; its presence means false.
    /// </summary>
    private static readonly object IntegralHeightKey = new object();

    /// <summary>
    /// Set only for the duration of base.EndInit.
    /// </summary>
    private bool m_preventUpdateColumnsWidth;
    private int m_previousX = -1;
    private int m_previousY = -1;
  }
}
