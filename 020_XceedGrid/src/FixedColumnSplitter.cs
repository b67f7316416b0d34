/*
 * A grid element drawn between a detail grid's fixed and scrolling columns that the user can drag
 * to change how many columns are fixed. Width and AllowRepositioning live in the element's
 * property store, fall back to overridable defaults and raise change events; a width change also
 * makes the parent grid recompute its rectangles. A drag runs through the mouse handlers:
 * OnMouseDown captures the mouse and records the grab offset, OnMouseDown and OnMouseMove call
 * CalculateSplitterNextLocation to pick a target column and draw a suggested line, and OnMouseUp
 * hands the target to ChangeFixedColumn, then clears the drag state. ChangeFixedColumn also backs
 * the Position setter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Xceed.Grid.Collections;
using Xceed.Grid;
using Xceed.UI;
using System.Windows.Forms;

namespace Xceed.Grid
{
  public class FixedColumnSplitter : VisualGridElement
  {
    public FixedColumnSplitter()
    {
    }

    protected FixedColumnSplitter( FixedColumnSplitter template )
      : base( template )
    {
    }

    #region Width Property

    /// <summary>
    /// Identity key for the Width entry in the property store; each key is its own object, so
    /// entries for different properties cannot collide.
    /// </summary>
    private static readonly object WidthPropertyKey = new object();

    [AmbientValue( Int32.MinValue )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    [Category( "Appearance" )]
    [Description( "The width, in pixels, of the fixed column splitter." )]
    public int Width
    {
      get
      {
        // PropertyNotSetObject marks a missing entry; any stored value is the int put there by the
        // setter.
        object val = this.GetPropertyValue( FixedColumnSplitter.WidthPropertyKey );
        if( val != PropertyNotSetObject )
          return ( int )val;

        return this.DefaultWidth;
      }
      set
      {
        // Int32.MinValue matches the AmbientValue attribute and means going back to the default,
        // so it removes the entry instead of failing the negative check below.
        if( value == int.MinValue )
        {
          this.ResetWidth();
          return;
        }

        if( value < 0 )
          throw new ArgumentException( "The Width must be greater than or equal to zero.", "Width" );

        // Only an explicitly stored equal value short-circuits; setting 6 while nothing is stored
        // still stores it and raises WidthChanged, and the width is then serialized.
        if( this.IsPropertyDefined( FixedColumnSplitter.WidthPropertyKey ) &&
          ( value.Equals( this.GetPropertyValue( FixedColumnSplitter.WidthPropertyKey ) ) ) )
          return;

        this.SetPropertyValue( FixedColumnSplitter.WidthPropertyKey, value );
        // The parent grid lays out around the splitter, so its rectangles are recomputed before
        // listeners hear of the change.
        DetailGrid parentGrid = this.ParentGrid;
        if( parentGrid != null )
          parentGrid.UpdateRectangles();

        this.OnWidthChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Used whenever no width is stored; a derived class can supply another value.
    /// </summary>
    protected virtual int DefaultWidth
    {
      get
      {
        return 6;
      }
    }

    public void ResetWidth()
    {
      // Nothing happens if no width is stored, so WidthChanged is raised only when an entry is
      // actually removed.
      if( this.IsPropertyDefined( WidthPropertyKey ) )
      {
        this.RemovePropertyValue( FixedColumnSplitter.WidthPropertyKey );
        DetailGrid parentGrid = this.ParentGrid;
        if( parentGrid != null )
          parentGrid.UpdateRectangles();

        this.OnWidthChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Found by the designer serializer through the ShouldSerialize naming pattern; only explicitly
    /// stored widths are written.
    /// </summary>
    private bool ShouldSerializeWidth()
    {
      return ( this.IsPropertyDefined( WidthPropertyKey ) );
    }

    private static readonly object WidthChangedEventKey = new object();

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the Width property is changed." )]
    public event EventHandler WidthChanged
    {
      add
      {
        // Handlers are kept in the element's handler store under this key rather than in a
        // delegate field.
        this.AddHandler( FixedColumnSplitter.WidthChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( FixedColumnSplitter.WidthChangedEventKey, value );
      }
    }

    protected virtual void OnWidthChanged( EventArgs e )
    {
      this.RaiseEvent( FixedColumnSplitter.WidthChangedEventKey, e );
    }

    #endregion

    #region AllowRepositioning Property

    private static readonly object AllowRepositioningPropertyKey = new object();

    [Category( "Behavior" )]
    [Description( "Indicates if the fixed column splitter can be moved allowing for fixed columns to be added or removed." )]
    public bool AllowRepositioning
    {
      get
      {
        object val = this.GetPropertyValue( FixedColumnSplitter.AllowRepositioningPropertyKey );
        if( val != PropertyNotSetObject )
          return ( bool )val;

        return this.DefaultAllowRepositioning;
      }
      set
      {
        // Same no-op rule as Width; unlike Width, a change here does not make the grid recompute
        // its rectangles.
        if( this.IsPropertyDefined( FixedColumnSplitter.AllowRepositioningPropertyKey ) &&
          ( value.Equals( this.GetPropertyValue( FixedColumnSplitter.AllowRepositioningPropertyKey ) ) ) )
          return;

        this.SetPropertyValue( FixedColumnSplitter.AllowRepositioningPropertyKey, value );

        this.OnAllowRepositioningChanged( EventArgs.Empty );
      }
    }

    protected virtual bool DefaultAllowRepositioning
    {
      get
      {
        return true;
      }
    }

    public void ResetAllowRepositioning()
    {
      if( this.IsPropertyDefined( FixedColumnSplitter.AllowRepositioningPropertyKey ) )
      {
        this.RemovePropertyValue( FixedColumnSplitter.AllowRepositioningPropertyKey );

        this.OnAllowRepositioningChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeAllowRepositioning()
    {
      return ( this.IsPropertyDefined( FixedColumnSplitter.AllowRepositioningPropertyKey ) );
    }

    private static readonly object AllowRepositioningChangedEventKey = new object();

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the AllowRepositioning property is changed." )]
    public event EventHandler AllowRepositioningChanged
    {
      add
      {
        this.AddHandler( FixedColumnSplitter.AllowRepositioningChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( FixedColumnSplitter.AllowRepositioningChangedEventKey, value );
      }
    }

    protected virtual void OnAllowRepositioningChanged( EventArgs e )
    {
      this.RaiseEvent( FixedColumnSplitter.AllowRepositioningChangedEventKey, e );
    }

    #endregion

    #region Position Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public int Position
    {
      get
      {
        // Without a parent grid the splitter reports 0; otherwise its position equals the number
        // of paintable fixed columns, so it sits right after them.
        if( m_parentGrid == null )
          return 0;

        return m_parentGrid.Columns.PaintableFixedColumnCount;
      }
      set
      {
        // Setting Position reorders columns at once through ChangeFixedColumn and throws
        // InvalidOperationException when no GridControl or PaintManager is available.
        this.ChangeFixedColumn( value );
      }
    }

    #endregion

    #region GridElement Overrides

    public override Borders Borders
    {
      get
      {
        return Borders.Empty;
      }
    }

    public override DetailGrid ParentGrid
    {
      get
      {
        return m_parentGrid;
      }
    }

    public override GridElement AmbientParent
    {
      get
      {
        return m_parentGrid;
      }
    }

    public override bool IsBackColorAmbient
    {
      get
      {
        // The splitter's back color never comes from the parent; DefaultBackColor applies unless a
        // color is set.
        return false;
      }
    }

    protected override bool DefaultVisible
    {
      get
      {
        // Visible by default only if fixed columns are allowed, asking the GridControl when
        // attached and the Licenser otherwise.
        GridControl gridControl = this.GridControl;

        if( gridControl != null )
          return gridControl.AllowFixedColumn;

        return Licenser.AllowFixedColumn;
      }
    }

    protected override Color DefaultBackColor
    {
      get
      {
        return SystemColors.ControlLight;
      }
    }

    public override void BringIntoView()
    {
      this.MakeVisible();
    }

    public virtual void PaintGripperBackground( ColumnManagerRow columnManagerRow, GridPaintEventArgs e )
    {
      // Header state is First when no fixed columns are painted, Last when no scrolling columns
      // are, and plain otherwise, so the theme can draw the gripper like the first or last header
      // cell.
      ColumnHeaderUIState uiState= ( m_parentGrid.Columns.PaintableFixedColumnCount == 0 )
        ? new ColumnHeaderUIState( ColumnHeaderUIState.First )
        : ( m_parentGrid.Columns.PaintableScrollingColumnCount == 0 )
          ? new ColumnHeaderUIState( ColumnHeaderUIState.Last )
          : new ColumnHeaderUIState( 0 );
		
      // This path consults the display style's OverrideUIStyle, while PaintGripperForeground
      // consults the element's own OverrideUIStyle.
      Theme theme = ( e.DisplayVisualStyle.OverrideUIStyle ) ? ThemeCache.WindowsClassic : this.Theme;
      theme.PaintColumnHeaderBackground( e.Graphics, e.ClientRectangle, uiState, SystemColors.ControlText, e.DisplayVisualStyle.BackColor, 1.0 );
    }

    public virtual void PaintGripperForeground( ColumnManagerRow columnManagerRow, GridPaintEventArgs e )
    {
      ColumnHeaderUIState uiState = ( m_parentGrid.Columns.PaintableFixedColumnCount == 0 )
        ? new ColumnHeaderUIState( ColumnHeaderUIState.First )
        : ( m_parentGrid.Columns.PaintableScrollingColumnCount == 0 )
          ? new ColumnHeaderUIState( ColumnHeaderUIState.Last )
          : new ColumnHeaderUIState( 0 );

      Theme theme = ( this.OverrideUIStyle ) ? ThemeCache.WindowsClassic : this.Theme;

      Rectangle clientRect = e.ClientRectangle;
      Rectangle fixedSplitterRect;
      // The theme computes where inside the cell the splitter mark goes; the style's fore color is
      // then passed as the color argument of the paint call.
      theme.CalculateColumnHeaderFixedSplitterRectangles(
        clientRect, uiState, false, out fixedSplitterRect );

      Color backColor = e.DisplayVisualStyle.ForeColor;
      theme.PaintColumnHeaderFixedSplitter( e.Graphics, clientRect, uiState, backColor,
        SystemColors.Control, 1.0, fixedSplitterRect );
    }

    protected sealed override void SetVisibleCore( AmbientBool visible )
    {
      // Visibility changes the space the splitter takes, so the parent grid recomputes its
      // rectangles after the base has stored the new value.
      base.SetVisibleCore( visible );

      DetailGrid pGrid = this.ParentGrid;
      if( pGrid != null )
        pGrid.UpdateRectangles();
    }

    protected internal override void OnMouseDown( MouseEventArgs e )
    {
      try
      {
        // Starts a drag only for a left press with no other button held, and only when
        // repositioning is allowed; any other press cancels a drag in progress.
        if( ( e.Button == MouseButtons.Left ) && ( ( Control.MouseButtons & ~MouseButtons.Left ) == 0 ) &&
          ( this.AllowRepositioning ) )
        {
          this.Capture = true;
          // e.X is relative to the splitter, so this is the grab point;
          // CalculateSplitterNextLocation subtracts it so the splitter's left edge, not the
          // cursor, decides the target.
          this.MousePositionOffset = e.X;
          Cursor.Current = Cursors.SizeWE;
          this.CalculateSplitterNextLocation( e.X, e.Y );
        }
        else
          this.AbortSplitterMove();
      }
      finally
      {
        // Runs in finally, so base mouse handling happens even if starting the drag throws.
        base.OnMouseDown( e );
      }
    }

    protected internal override void OnMouseMove( MouseEventArgs e )
    {
      if( this.AllowRepositioning )
        Cursor.Current = Cursors.SizeWE;

      // Capture is true only during a drag started in OnMouseDown, so plain hovering does not
      // recompute the target.
      if( Capture && ( e.Button == MouseButtons.Left ) )
        this.CalculateSplitterNextLocation( e.X, e.Y );

      base.OnMouseMove( e );
    }

    protected internal override void OnMouseUp( MouseEventArgs e )
    {
      if( e.Button == MouseButtons.Left )
      {
        if( this.Capture )
        {
          try
          {
            // A failure here, such as the InvalidOperationException when no grid is attached, is
            // discarded so the drag state is still cleared below.
            this.ChangeFixedColumn( this.NewPosition );
          }
          catch
          {
          }
        }

        // Releases capture, clears the stored offset and target and calls the line painter with
        // -1; this runs for every left release, whether a drag was active or not.
        this.AbortSplitterMove();
      }
      base.OnMouseUp( e );
    }

    internal void PaintVerticalSplitterSugested( int positionX )
    {
      GridControl grid = this.GridControl;
      // Nothing is painted when the splitter has no grid control or paint manager; the line uses
      // this splitter's width.
      if( grid == null )
        return;

      PaintManager vpt = grid.PaintManager;
      if( vpt == null )
        return;

      vpt.PaintResizingLine( positionX, this.Width, false );
    }

    protected internal override void PaintBackground( GridPaintEventArgs e )
    {
      StatelessVisualGridElementStyle visualStyle = e.DisplayVisualStyle;
      Color backColor = visualStyle.BackColor;
      Graphics graphics = e.Graphics;
      Rectangle rectToPaint = e.DisplayRectangle;

      System.Drawing.Drawing2D.GraphicsContainer gContainer = graphics.BeginContainer();
      try
      {

        Point clientPos = e.ClientPosition;

        int fixedColumnCount = m_parentGrid.Columns.PaintableFixedColumnCount;

        // Each column manager row crossing the splitter gets a gripper drawn in its band; the cast
        // assumes the caller passes FixedColumnSplitterPaintEventArgs.
        foreach( VisibleRow visibleRow in ( ( FixedColumnSplitterPaintEventArgs )e ).AffectedRows )
        {
          ColumnManagerRow columnRow = visibleRow.Row as ColumnManagerRow;

          if( columnRow == null )
            continue;

          Point rowClientPos = visibleRow.ClientPosition;
          // The band spans the splitter's width and the row's height at the row's vertical client
          // position; clipRect is the same area in local coordinates starting at (0, 0).
          Rectangle rowRect = new Rectangle( clientPos.X, rowClientPos.Y, rectToPaint.Width, visibleRow.DisplayRectangle.Height );
          Rectangle clipRect = new Rectangle( 0, 0, rowRect.Width, rowRect.Height );

          // GraphicsManager moves the origin to the band and clips to it, and restores both on
          // dispose, so gripper painting works in band-local coordinates.
          using( GraphicsManager gManager = new GraphicsManager( graphics, clientPos, rowRect.Location, clipRect ) )
          {
            StatelessVisualGridElementStyle displayVisualStyle = columnRow.GetDisplayVisualStyle( VisualGridElementState.Idle );
            GridPaintEventArgs paintEventArgs = new GridPaintEventArgs( graphics, rowRect.Location, clipRect, clipRect, displayVisualStyle, clipRect.Width, e.Printing );

            this.PaintGripperBackground( columnRow, paintEventArgs );
            this.PaintGripperForeground( columnRow, paintEventArgs );
          }

          // Special case for the splitter that is not painted through PaintableFixedRows
          clipRect.Y += rowClientPos.Y - clientPos.Y;
          // Shifting clipRect by the row's offset from the splitter's top puts it in
          // splitter-relative coordinates; excluding it keeps the background painted below from
          // covering the gripper.
          graphics.SetClip( clipRect, System.Drawing.Drawing2D.CombineMode.Exclude );
        }

        // One pixel is held back on the right for the vertical grid line drawn after the
        // background, at rectToPaint.Right.
        rectToPaint.Width -= 1;

        GridPaintEventArgs args = new GridPaintEventArgs(
          e.Graphics,
          e.ClientPosition,
          e.ClientRectangle,
          rectToPaint,
          e.DisplayVisualStyle,
          e.BottomBorderWidth,
          e.Printing,
          e.GridControl );
        base.PaintBackground( args );
        this.GridControl.PaintManager.DrawVerticalGridLine( graphics, rectToPaint.Right, rectToPaint.Top, rectToPaint.Height, clientPos.Y );
      }
      finally
      {
        // Restores the transform and the clip changed by the exclusions above, so later painting
        // sees the state from before this method.
        graphics.EndContainer( gContainer );
      }

    }

    /// <summary>
    /// Same clipping as PaintBackground, but no gripper is drawn: column manager row bands are only
    /// excluded, so the hot-state paint leaves them untouched.
    /// </summary>
    protected internal override void PaintHotState( GridPaintEventArgs e )
    {
      StatelessVisualGridElementStyle visualStyle = e.DisplayVisualStyle;
      Color backColor = visualStyle.BackColor;
      Graphics graphics = e.Graphics;
      Rectangle rectToPaint = e.DisplayRectangle;

      System.Drawing.Drawing2D.GraphicsContainer gContainer = graphics.BeginContainer();
      try
      {

        Point clientPos = e.ClientPosition;

        int fixedColumnCount = m_parentGrid.Columns.PaintableFixedColumnCount;

        foreach( VisibleRow visibleRow in ( ( FixedColumnSplitterPaintEventArgs )e ).AffectedRows )
        {
          ColumnManagerRow columnRow = visibleRow.Row as ColumnManagerRow;

          if( columnRow == null )
            continue;

          Point rowClientPos = visibleRow.ClientPosition;
          Rectangle rowRect = new Rectangle( clientPos.X, rowClientPos.Y, rectToPaint.Width, visibleRow.DisplayRectangle.Height );
          Rectangle clipRect = new Rectangle( 0, 0, rowRect.Width, rowRect.Height );

          // Special case for the splitter that is not painted through PaintableFixedRows
          clipRect.Y += rowClientPos.Y - clientPos.Y;
          graphics.SetClip( clipRect, System.Drawing.Drawing2D.CombineMode.Exclude );
        }

        rectToPaint.Width -= 1;

        GridPaintEventArgs args = new GridPaintEventArgs(
          e.Graphics,
          e.ClientPosition,
          e.ClientRectangle,
          rectToPaint,
          e.DisplayVisualStyle,
          e.BottomBorderWidth,
          e.Printing,
          e.GridControl );

        base.PaintHotState( args );
        this.GridControl.PaintManager.DrawVerticalGridLine( graphics, rectToPaint.Right, rectToPaint.Top, rectToPaint.Height, clientPos.Y );
      }
      finally
      {
        graphics.EndContainer( gContainer );
      }

    }
    #endregion

    #region helpers

    protected internal virtual FixedColumnSplitter CreateInstance()
    {
      // Copies through the template constructor; the method is virtual so a derived class can
      // return its own type.
      return new FixedColumnSplitter( this );
    }

    internal void SetParentGrid( DetailGrid parent )
    {
      // Parent cannot be null; the painting and drag code reads m_parentGrid without checks, so
      // this must run before them.
      if( parent == null )
        throw new ArgumentNullException( "parent" );

      m_parentGrid = parent;
    }

    // NewPosition is the index of the column where the FixedColumnSplitter 
    // will be after the operation.
    private int NewPosition
    {
      get
      {
        // 0 doubles as not set: the setter removes the entry for 0 and the getter returns 0 when
        // it is absent.
        if( this.IsPropertyDefined( FixedColumnSplitter.NewPositionPropertyKey ) )
          return ( int )this.GetPropertyValue( FixedColumnSplitter.NewPositionPropertyKey );
        else
          return 0;
      }
      set
      {
        if( value == 0 )
          this.RemovePropertyValue( FixedColumnSplitter.NewPositionPropertyKey );
        else
          this.SetPropertyValue( FixedColumnSplitter.NewPositionPropertyKey, value );
      }
    }

    // MousePositionOffset records the horizontal position of the mouse within the
    // splitter at the start of the drag operation.
    private int MousePositionOffset
    {
      get
      {
        if( this.IsPropertyDefined( FixedColumnSplitter.MousePositionOffsetPropertyKey ) )
          return ( int )this.GetPropertyValue( FixedColumnSplitter.MousePositionOffsetPropertyKey );
        else
          return 0;
      }
      set
      {
        if( value == 0 )
          this.RemovePropertyValue( FixedColumnSplitter.MousePositionOffsetPropertyKey );
        else
          this.SetPropertyValue( FixedColumnSplitter.MousePositionOffsetPropertyKey, value );
      }
    }

    private static readonly object NewPositionPropertyKey = new object();
    private static readonly object MousePositionOffsetPropertyKey = new object();

    private void AbortSplitterMove()
    {
      this.Capture = false;
      this.MousePositionOffset = 0;
      this.NewPosition = 0;
      this.PaintVerticalSplitterSugested( -1 );
    }

    private void CalculateSplitterNextLocation( int x, int y )
    {
      GridControl grid = this.GridControl;
      if( grid == null )
        return;

      PaintManager vpt = grid.PaintManager;
      if( vpt == null )
        return;

      // Get the position of the mouse in the relative to the top left of the cell.
      Point clientPoint = this.ClientPointToGrid( new Point( x, y ) );
      // Removing the grab offset gives the splitter's would-be left edge in grid coordinates.
      int tempX = clientPoint.X - this.MousePositionOffset;

      Column[] columns;
      int[] columnPositions;
      vpt.GetVisibleColumnPositions( m_parentGrid, vpt.GetGridClientRectangle(), out columns, out columnPositions );

      int count = columns.Length;

      // Picks the first visible column whose midpoint lies right of that edge; e.g. with columns
      // at 100 (width 80) and 180 (width 60) and tempX 150, column 0's midpoint 140 is passed and
      // column 1's midpoint 210 is not, so the target is 1.
      for( int i = 0; i < count; i++ )
      {
        int columnPos = columnPositions[ i ];
        Column column = columns[ i ];
        int middle = column.Width / 2;

        if( tempX < ( columnPos + middle ) )
        {
          // The line is drawn Width pixels left of the column's start; for the first column the
          // group side margins are also subtracted, and Width only when no fixed columns are
          // painted. In the example the line goes at 180 - 6 = 174 with the default width.
          int added = 0;
          if( i == 0 )
          {
            GroupLevelList groupLevels = m_parentGrid.GroupLevels;
            int count2 = groupLevels.Count;
            for( int j = 0; j < count2; j++ )
            {
              added += groupLevels[ j ].GroupSideMarginWidth;
            }

            if( m_parentGrid.Columns.PaintableFixedColumnCount == 0 )
              added += this.Width;
          }
          else
            added = this.Width;

          this.PaintVerticalSplitterSugested( columnPos - added );
          this.NewPosition = i;
          return;
        }
      }

      // Past every midpoint the target is the last visible column, with the line before it; with
      // no visible columns nothing is drawn and NewPosition keeps its earlier value.
      if( count > 0 )
      {
        this.NewPosition = count - 1;
        this.PaintVerticalSplitterSugested( columnPositions[ count - 1 ] - this.Width );
      }
    }

    /// <summary>
    /// Walks the paintable columns in screen order, fixed ones from paint index 0 and then
    /// scrolling ones from the first visible scrolling column, counting each visited column. The
    /// first newSplitterPosition columns visited end up fixed and the rest unfixed; each moved
    /// column gets a VisibleIndex next to the column visited before it. E.g. target 2 with fixed A
    /// and scrolling B, C: A stays fixed, B is fixed after A, C stays scrolling.
    /// </summary>
    private void ChangeFixedColumn( int newSplitterPosition )
    {
      GridControl grid = this.GridControl;
      if( grid == null )
        throw new InvalidOperationException( "An attempt was made to set the position while the fixed column splitter is not associated with a grid." );

      PaintManager vpt = grid.PaintManager;
      if( vpt == null )
        throw new InvalidOperationException( "An attempt was made to set the position while the fixed column splitter is not associated with a grid." );

      bool enteredFixedColumns = false;

      // Select the first PaintableColumn
      ColumnList columns = m_parentGrid.Columns;
      Column previousColumn = null;
      Column column;

      if( columns.PaintableFixedColumnCount > 0 )
      {
        column = columns.GetFixedColumnFromPaintIndex( 0 );
        enteredFixedColumns = true;
      }
      else
      {
        // Without fixed columns the walk starts at the first visible scrolling column; scrolling
        // columns scrolled out to the left are never visited.
        enteredFixedColumns = false;

        if( columns.PaintableScrollingColumnCount > 0 )
          column = columns.GetScrollingColumnFromPaintIndex( vpt.GetFirstVisibleScrollingColumnPaintIndex( m_parentGrid ) );
        else
          column = null;
      }

      int count = 0;
      Column nextColumn;
      while( column != null )
      {
        // Get the next PaintableColumn
        nextColumn = column.GetNextPaintableColumn();
        // When the fixed chain ends, the walk jumps to the first visible scrolling column;
        // clearing enteredFixedColumns allows this jump only once.
        if( nextColumn == null )
        {
          if( enteredFixedColumns )
          {
            enteredFixedColumns = false;

            if( columns.PaintableScrollingColumnCount > 0 )
              nextColumn = columns.GetScrollingColumnFromPaintIndex( vpt.GetFirstVisibleScrollingColumnPaintIndex( m_parentGrid ) );
          }
        }

        // nextColumn was taken before Fixed changes below, so the walk follows the order as it
        // stood before this column moved.
        if( count >= newSplitterPosition )
        {
          if( column.Fixed )
          {
            // A fixed column at or past the target is unfixed and placed right after a preceding
            // scrolling column; if the previous column is fixed or absent, it goes just before the
            // first visible scrolling column.
            if( ( previousColumn != null ) && ( previousColumn.Fixed == false ) )
            {
              int newPos = previousColumn.VisibleIndex + 1;

              // When the target index is past the column's current one, one less is used: previous
              // at 3 and column at 1 gives VisibleIndex 3, previous at 3 and column at 6 gives 4.
              if( newPos > column.VisibleIndex )
                column.VisibleIndex = newPos - 1;
              else
                column.VisibleIndex = newPos;
            }
            else
            {
              int firstVisibleScrollColumn;

              if( columns.PaintableScrollingColumnCount == 0 )
                firstVisibleScrollColumn = 0;
              else
                firstVisibleScrollColumn = columns.GetScrollingColumnFromPaintIndex( vpt.GetFirstVisibleScrollingColumnPaintIndex( m_parentGrid ) ).VisibleIndex;

              if( firstVisibleScrollColumn > column.VisibleIndex )
                column.VisibleIndex = firstVisibleScrollColumn - 1;
              else
                column.VisibleIndex = firstVisibleScrollColumn;
            }

            column.Fixed = false;
          }
        }
        else
        {
          // A scrolling column before the target is fixed and placed right after the previous
          // column, which by then is fixed; the first column visited keeps its index.
          if( column.Fixed == false )
          {
            if( previousColumn != null )
            {
              int newPos = previousColumn.VisibleIndex + 1;

              if( newPos > column.VisibleIndex )
                column.VisibleIndex = newPos - 1;
              else
                column.VisibleIndex = newPos;
            }

            column.Fixed = true;
          }
        }

        count++;

        previousColumn = column;
        // Switch to the next column
        column = nextColumn;
      }
    }

    #endregion

    /// <summary>
    /// Set by SetParentGrid; while it is null, Position reads 0.
    /// </summary>
    private DetailGrid m_parentGrid;
  }
}
