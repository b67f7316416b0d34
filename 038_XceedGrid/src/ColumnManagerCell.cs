/*
 * Implements a column header cell whose value is its parent column's title, and which paints the
 * header and turns mouse input into resizing, dragging and sorting. Mouse handlers share one state
 * machine, stored as MouseState: Idle, ResizerReady, ResizingColumn, ColumnPressed and
 * MovingColumn. SetColumnState picks Idle or ResizerReady from the pointer position. OnMouseDown
 * moves to ResizingColumn or ColumnPressed, OnMouseMove drives the resize line or starts a drag,
 * and OnMouseUp or OnMouseLeave returns to Idle through ResetColumnState. The resize fields
 * (target column, starting line, line offset, pending width) are filled on mouse down and read on
 * every move and on mouse up.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Xceed.Editors;
using Xceed.UI;
using Xceed.Utils.Data;
using Xceed.Utils.Drawing;

namespace Xceed.Grid
{
  /// <summary>
  /// Header cell of a column manager row. Reads and writes go to the parent column's Title, and it
  /// has no borders and no cell viewer. Hot tracking and the transient mouse state are kept in the
  /// inherited property bag rather than in fields.
  /// </summary>
  [Designer( "Xceed.Grid.Design.ColumnManagerCellDesigner,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  public class ColumnManagerCell : Cell
  {
    /// <summary>
    /// Cached type object so other code can compare element types without calling typeof each time.
    /// </summary>
    internal static readonly Type ColumnManagerCellType = typeof( ColumnManagerCell );
    /// <summary>
    /// Unique key objects for the property bag. Reference identity alone tells the entries apart.
    /// </summary>
    private static readonly object HotTrackingPropertyKey = new object();
    private static readonly object MouseStatePropertyKey = new object();

    /// <summary>
    /// Floor applied on top of the column's MinWidth during resizing and auto-fit. A column can
    /// never be sized below 3 pixels from this cell.
    /// </summary>
    private const int m_resizeColumnMinWidth = 3;
    /// <summary>
    /// Width in pixels of the hot zone at each cell edge where the resize cursor is offered.
    /// </summary>
    private const int m_resizeCursorBoundary = 3;
    /// <summary>
    /// A press must move more than this many pixels on either axis before it becomes a column drag.
    /// A 3-pixel jitter still counts as a click.
    /// </summary>
    private const int m_mouseMoveThreshold = 3;

    /// <summary>
    /// Cell-client position of the pending press. It is Empty whenever no press is pending.
    /// </summary>
    private Point m_beginDragPosition = Point.Empty;
    /// <summary>
    /// Column whose width a resize changes: this cell's column for its right edge, or the previous
    /// paintable column for its left edge.
    /// </summary>
    private Column m_columnToManipulate = null;
    /// <summary>
    /// Width computed from the latest resize step, clamped to the min and max. OnMouseUp writes it
    /// to the column.
    /// </summary>
    private int m_validResizedWidth = 0;
    /// <summary>
    /// Grid X of the column edge that the resize started from.
    /// </summary>
    private int m_startingLine = 0;
    /// <summary>
    /// Offset added to the mouse X so the resize line starts exactly on the edge rather than where
    /// the pointer was inside the hot zone.
    /// </summary>
    private int m_lineDifference = 0;

    /// <summary>
    /// Creates a cell with no name and no parent column.
    /// </summary>
    public ColumnManagerCell()
      : base()
    {
    }

    /// <summary>
    /// Creates the cell and gives it a name through Initialize.
    /// </summary>
    public ColumnManagerCell( string name )
      : this()
    {
      Initialize( name );
    }

    /// <summary>
    /// Passes the name to the base initialization. It is public so a cell built with the
    /// parameterless constructor can be named later.
    /// </summary>
    public void Initialize( string name )
    {
      base.Initialize( name );
    }

    /// <summary>
    /// Copy constructor used by CreateInstance when the grid clones this cell.
    /// </summary>
    protected ColumnManagerCell( ColumnManagerCell template )
      : base( template )
    {
    }

    /// <summary>
    /// Creates the cell already bound to a column, which its value and sort state come from.
    /// </summary>
    protected internal ColumnManagerCell( Column parentColumn )
      : base( parentColumn )
    {
    }

    /// <summary>
    /// Clones by passing this cell as the template, so copies keep their runtime type.
    /// </summary>
    protected internal override Cell CreateInstance()
    {
      return new ColumnManagerCell( this );
    }

    #region HotTracking Property

    /// <summary>
    /// Resolution order: an explicitly stored value, then the ambient value from the parent row,
    /// then DefaultHotTracking (true).
    /// </summary>
    [Description( "Indicates if hot tracking is enabled for the grid element." )]
    [Category( "Behavior" )]
    public bool HotTracking
    {
      get
      {
        // PropertyNotSetObject is the bag's sentinel for a missing entry, which is why reference
        // comparison is used instead of a null check.
        object objTest = this.GetPropertyValue( ColumnManagerCell.HotTrackingPropertyKey );

        if( objTest != PropertyNotSetObject )
          return ( bool )objTest;

        if( this.IsHotTrackingAmbient )
          return this.AmbientHotTracking;

        return this.DefaultHotTracking;
      }
      set
      {
        // Setting the same value that is already stored returns early, so it causes no repaint.
        if( this.IsPropertyDefined( ColumnManagerCell.HotTrackingPropertyKey ) && value.Equals( this.GetPropertyValue( ColumnManagerCell.HotTrackingPropertyKey ) ) )
          return;

        // Storing any value, even one equal to the ambient value, makes the property non-ambient
        // until ResetHotTracking removes it.
        SetPropertyValue( ColumnManagerCell.HotTrackingPropertyKey, value );

        this.Invalidate();
      }
    }

    /// <summary>
    /// True while no value is stored, meaning the getter defers to the parent row.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public virtual bool IsHotTrackingAmbient
    {
      get
      {
        return !this.IsPropertyDefined( ColumnManagerCell.HotTrackingPropertyKey );
      }
    }

    /// <summary>
    /// Last-resort value used when there is no parent row. Subclasses may override it.
    /// </summary>
    protected virtual bool DefaultHotTracking
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Removes the stored value so the cell follows its row again. It repaints only if something
    /// was actually removed.
    /// </summary>
    public void ResetHotTracking()
    {
      if( this.IsPropertyDefined( ColumnManagerCell.HotTrackingPropertyKey ) )
      {
        RemovePropertyValue( ColumnManagerCell.HotTrackingPropertyKey );

        this.Invalidate();
      }
    }

    /// <summary>
    /// Found by name through the designer serialization convention. Only an explicitly set value is
    /// written out.
    /// </summary>
    private bool ShouldSerializeHotTracking()
    {
      return this.IsPropertyDefined( ColumnManagerCell.HotTrackingPropertyKey );
    }

    /// <summary>
    /// Takes the value from the parent row, cast to ColumnManagerRow, because this cell is meant to
    /// live in such a row.
    /// </summary>
    protected virtual bool AmbientHotTracking
    {
      get
      {
        Row parentRow = this.ParentRow;

        if( parentRow != null )
          return ( ( ColumnManagerRow )parentRow ).HotTracking;

        return this.DefaultHotTracking;
      }
    }

    #endregion

    #region MouseState Property

    /// <summary>
    /// Read-only view of the mouse state machine. A missing bag entry means Idle, so most cells
    /// store nothing.
    /// </summary>
    protected ColumnManagerCellMouseState MouseState
    {
      get
      {
        object objTest = this.GetPropertyValue( ColumnManagerCell.MouseStatePropertyKey );

        if( objTest != PropertyNotSetObject )
          return ( ColumnManagerCellMouseState )objTest;

        return ColumnManagerCellMouseState.Idle;
      }
    }

    /// <summary>
    /// Idle is stored by removing the entry rather than writing it, which keeps the bag empty in
    /// the common case.
    /// </summary>
    private void SetMouseState( ColumnManagerCellMouseState mouseState )
    {
      if( mouseState == ColumnManagerCellMouseState.Idle )
      {
        this.RemovePropertyValue( ColumnManagerCell.MouseStatePropertyKey );
      }
      else
      {
        this.SetPropertyValue( ColumnManagerCell.MouseStatePropertyKey, mouseState );
      }
    }

    /// <summary>
    /// Values stored as bytes in the property bag. Pressed and moving both paint the header as
    /// pushed down.
    /// </summary>
    protected internal enum ColumnManagerCellMouseState : byte
    {
      Idle,
      ResizerReady,
      ResizingColumn,
      ColumnPressed,
      MovingColumn,
    }

    #endregion

    #region Borders Property

    /// <summary>
    /// Always reports empty borders. Header edges are drawn by the theme or by PaintBackground
    /// instead.
    /// </summary>
    public override Xceed.Grid.Borders Borders
    {
      get
      {
        return Borders.Empty;
      }
    }

    #endregion

    #region AmbientBackColor Property

    /// <summary>
    /// A background image or gradient on the row wins over the cell's own color. Returning
    /// Transparent lets the row's painting show through.
    /// </summary>
    protected override Color AmbientBackColor
    {
      get
      {
        Row parentRow = this.ParentRow;

        if( parentRow != null )
        {
          if( parentRow.BackgroundImage != null
            || parentRow.GetGradientMapCore().GradientStops.Count != 0 )
          {
            return Color.Transparent;
          }
        }

        return base.AmbientBackColor;
      }
    }

    #endregion

    #region DefaultCellViewer Property

    /// <summary>
    /// Returns null so no cell viewer draws the value. PaintForeground draws the title text itself.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    protected override ICellViewer DefaultCellViewer
    {
      get
      {
        return null;
      }
    }

    #endregion

    #region IsCellViewerAmbient Property

    /// <summary>
    /// Never ambient: the viewer is fixed for this cell type rather than inherited from the row or
    /// column.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public override bool IsCellViewerAmbient
    {
      get
      {
        return false;
      }
    }

    #endregion

    #region IsVerticalAlignmentAmbient Property

    /// <summary>
    /// Reports the vertical alignment as never ambient, and the default below is Top.
    /// </summary>
    [Browsable( false )]
    public override bool IsVerticalAlignmentAmbient
    {
      get
      {
        return false;
      }
    }

    #endregion

    #region DefaultVerticalAlignment Property

    protected override Xceed.Grid.VerticalAlignment DefaultVerticalAlignment
    {
      get
      {
        return VerticalAlignment.Top;
      }
    }

    #endregion

    /// <summary>
    /// Subtracts the header margins from the width before measuring text and adds the vertical
    /// margins back to the result. Example: width 100, left and right margins of 4 each, sorted
    /// column, AllContent mode: 100 − 8 − 13 = 79 pixels are used for text wrapping.
    /// </summary>
    protected internal override int GetFittedDisplayHeight( AutoHeightMode mode, int cellDisplayWidth, Graphics graphics, bool printing )
    {
      Margins margins = Xceed.UI.Theme.ColumnHeaderMargins;

      cellDisplayWidth -= ( margins.Left + margins.Right );

      // The 13 pixels reserved for the sort glyph are removed only in AllContent mode and only
      // when the column is sorted.
      if( mode == AutoHeightMode.AllContent )
      {
        Column column = this.ParentColumn;

        if( ( column != null ) && ( column.SortDirection != SortDirection.None ) )
          cellDisplayWidth -= 13;
      }

      return base.GetFittedDisplayHeight( mode, cellDisplayWidth, graphics, printing ) + margins.Top + margins.Bottom;
    }

    /// <summary>
    /// Mirror of the height logic: base text width plus both horizontal margins, plus 13 pixels
    /// when a sort glyph is shown.
    /// </summary>
    protected internal override int GetFittedDisplayWidth( AutoWidthMode mode, Graphics graphics, bool printing )
    {
      Margins margins = Xceed.UI.Theme.ColumnHeaderMargins;
      int extraWidth = ( margins.Left + margins.Right );
      Column column = this.ParentColumn;

      if( ( column != null ) && ( column.SortDirection != SortDirection.None ) )
        extraWidth += 13;

      return base.GetFittedDisplayWidth( mode, graphics, printing ) + extraWidth;
    }

    /// <summary>
    /// Null and DBNull both display as an empty string. Other values use ToString.
    /// </summary>
    protected internal override string GetDisplayTextCore()
    {
      object value = this.Value;

      if( ( value == null ) || ( value == System.DBNull.Value ) )
        return string.Empty;

      return value.ToString();
    }

    /// <summary>
    /// Only strings are accepted, and only once a parent column exists. The string becomes the
    /// column's Title, so the cell itself holds no value.
    /// </summary>
    protected sealed override void SetValue( object value )
    {
      if( value == null )
        throw new ArgumentNullException( "value" );

      string str = ( value as string );

      if( str == null )
        throw new ArgumentOutOfRangeException( "value", value, "Only string values can be assigned to a ColumnManagerCell." );

      Column column = this.ParentColumn;

      if( column == null )
        throw new InvalidOperationException( "An attempt was made to set the value of a ColumnManagerCell that is not yet associated with a parent column." );

      column.Title = str;
    }

    /// <summary>
    /// Reads the title live from the parent column, or returns an empty string while the cell is
    /// unbound.
    /// </summary>
    protected sealed override object GetValue()
    {
      Column column = this.ParentColumn;

      if( column == null )
        return string.Empty;

      return column.Title;
    }

    /// <summary>
    /// Repaints on entry so the hot look computed in GetCurrentState shows at once.
    /// </summary>
    protected internal override void OnMouseEnter( EventArgs e )
    {
      base.OnMouseEnter( e );
      this.Invalidate();
    }

    /// <summary>
    /// Builds the header state, asks the theme where text and glyph go, then draws either a
    /// hand-made 3D bevel (style override) or the theme background, then the theme header content
    /// on top.
    /// </summary>
    protected internal override void PaintBackground( GridPaintEventArgs e )
    {
      StatelessVisualGridElementStyle style = e.DisplayVisualStyle;
      Rectangle displayRectangle = e.DisplayRectangle;
      Color backColor = style.BackColor;
      Graphics graphics = e.Graphics;
      Rectangle gridBodyRectangle = e.DisplayRectangle;
      bool overrideUIStyle = style.OverrideUIStyle;
      Xceed.UI.Theme theme;

      // With a style override the classic theme is used, and the base painter fills the back color
      // before the bevel lines are drawn.
      if( overrideUIStyle )
      {
        theme = ThemeCache.WindowsClassic;

        // Paint the back background ourself since we're using a visual styling different than the control's.
        base.PaintBackground( e );
      }
      else
      {
        theme = this.Theme;
      }

      // Pressed and MovingColumn are the states that may draw the header as down.
      ColumnManagerCellMouseState mouseState = MouseState;
      bool columnIsPressed = ( ( mouseState == ColumnManagerCellMouseState.MovingColumn || mouseState == ColumnManagerCellMouseState.ColumnPressed ) ? true : false );

      // Screen coordinates are passed because the state logic only needs position-independent
      // flags. The same call in PaintForeground keeps both passes consistent.
      ColumnHeaderUIState state = ColumnManagerCell.GetCurrentState(
        e.Printing,
        this.RectangleToScreen( e.ClientRectangle ),
        this.ParentColumn,
        this.Alignment,
        this.HotTracking,
        columnIsPressed,
        this.IsMouseOver
        );

      Rectangle glyphRectangle;
      Rectangle textRectangle;

      // Only glyphRectangle and textRectangle are used from this call. The RightToLeft flag lets
      // the theme mirror the glyph side.
      theme.CalculateColumnHeaderRectangles( displayRectangle, state,
        ( ( Control )this.GridControl ).RightToLeft == RightToLeft.Yes,
        8, out textRectangle, out glyphRectangle );

      if( overrideUIStyle )
      {
        // The bevel is drawn only for a header that is not pushed down, so a pressed header looks
        // flat.
        if( state.IsDown == false )
        {
          // Light and dark shades keep the back color's alpha, but a fully transparent back color
          // would make the lines invisible, so alpha 0 is forced to 255.
          Color lightColor = Color.FromArgb( backColor.A, ControlPaint.LightLight( backColor ) );
          if( lightColor.A == 0 )
            lightColor = Color.FromArgb( 255, lightColor );

          Color darkColor = Color.FromArgb( backColor.A, ControlPaint.Dark( backColor ) );
          if( darkColor.A == 0 )
            darkColor = Color.FromArgb( 255, darkColor );

          // Corners use Width−1 and Height−1 because the right and bottom edges of a rectangle lie
          // one pixel outside its last drawn pixel.
          Point bottomLeft = new Point( gridBodyRectangle.X, gridBodyRectangle.Y + gridBodyRectangle.Height - 1 );
          Point topLeft = new Point( gridBodyRectangle.X, gridBodyRectangle.Y );
          Point topRight = new Point( gridBodyRectangle.X + gridBodyRectangle.Width - 1, gridBodyRectangle.Y );
          Point bottomRight = new Point( gridBodyRectangle.X + gridBodyRectangle.Width - 1, gridBodyRectangle.Y + gridBodyRectangle.Height - 1 );

          // Each position draws a dark bottom line and a light top line. The vertical lines are
          // pulled in by 2 pixels at the top and 3 at the bottom so they do not touch the
          // horizontal ones.
          if( state.IsFirst )
          {
            // Bottom line
            DrawTool.DrawSolidColorLines( graphics, bottomLeft, bottomRight, darkColor );

            DrawTool.DrawSolidColorLines( graphics, topLeft, topRight, lightColor );

            // Right line
            bottomRight.Y -= 3;
            // The first header draws no left line. The grid's own left edge stands in for it.
            topRight.Y += 2;

            DrawTool.DrawSolidColorLines( graphics, topRight, bottomRight, darkColor );
          }
          else if( state.IsMiddle )
          {
            // Bottom line
            DrawTool.DrawSolidColorLines( graphics, bottomLeft, bottomRight, darkColor );

            // Top Line
            DrawTool.DrawSolidColorLines( graphics, topLeft, topRight, lightColor );

            // Left line
            bottomLeft.Y -= 3;
            topLeft.Y += 2;
            DrawTool.DrawSolidColorLines( graphics, topLeft, bottomLeft, lightColor );

            // Right line
            bottomRight.Y -= 3;
            topRight.Y += 2;
            DrawTool.DrawSolidColorLines( graphics, topRight, bottomRight, darkColor );
          }
          else if( state.IsLast )
          {
            // Bottom line
            DrawTool.DrawSolidColorLines( graphics, bottomLeft, bottomRight, darkColor );

            // Top Line
            DrawTool.DrawSolidColorLines( graphics, topLeft, topRight, lightColor );

            // Left line
            bottomLeft.Y -= 3;
            topLeft.Y += 2;
            DrawTool.DrawSolidColorLines( graphics, topLeft, bottomLeft, lightColor );

            // The last header's right line is shortened by only one pixel, so it runs nearly the
            // full height to meet the grid line drawn afterwards.
            bottomRight.Y -= 1;
            DrawTool.DrawSolidColorLines( graphics, topRight, bottomRight, darkColor );
          }
          else if( state.IsAlone )
          {
            // Bottom line
            DrawTool.DrawSolidColorLines( graphics, bottomLeft, bottomRight, darkColor );

            // Top Line
            DrawTool.DrawSolidColorLines( graphics, topLeft, topRight, lightColor );

            // Right line
            DrawTool.DrawSolidColorLines( graphics, topRight, bottomRight, darkColor );
          }
        }
      }
      else
      {
        theme.PaintColumnHeaderBackground( e.Graphics, displayRectangle, state,
          Color.Black, backColor, style.BackgroundImage, style.BackgroundImageAlignment, style.BackgroundImageStyle, 1 );
      }

      theme.PaintColumnHeader( e.Graphics, displayRectangle, state,
        Color.Black, backColor, null, ContentAlignment.MiddleLeft, ImageStyle.Default, 1,
        glyphRectangle, textRectangle );

      // After the content is painted, the last or only header gets a vertical grid line on its
      // rightmost pixel, which a pushed-down header does not.
      if( state.IsDown == false )
      {
        if( state.IsLast || state.IsAlone )
          this.GridControl.PaintManager.DrawVerticalGridLine( e.Graphics, displayRectangle.Right - 1, displayRectangle.Top, displayRectangle.Height, 0 );
      }
    }

    /// <summary>
    /// Hot highlighting from the base class is used only with the classic look: a style override,
    /// or a theme name where IndexOf finds "Classic" at a position greater than zero. Other themes
    /// show hot state through GetCurrentState.
    /// </summary>
    protected internal override void PaintHotState( GridPaintEventArgs e )
    {
      if( e.DisplayVisualStyle.OverrideUIStyle || this.Theme.Name.IndexOf( "Classic" ) > 0 )
        base.PaintHotState( e );
    }

    /// <summary>
    /// Draws the title inside the text rectangle the theme computes, so the text never overlaps the
    /// sort glyph area.
    /// </summary>
    protected internal override void PaintForeground( GridPaintEventArgs e )
    {
      // An empty title skips everything, including the state and layout work.
      string text = this.GetDisplayTextCore();

      if( text.Length != 0 )
      {
        StatelessVisualGridElementStyle style = e.DisplayVisualStyle;
        Xceed.UI.Theme theme = this.Theme;

        ColumnManagerCellMouseState mouseState = MouseState;
        bool columnIsPressed = ( ( mouseState == ColumnManagerCellMouseState.MovingColumn || mouseState == ColumnManagerCellMouseState.ColumnPressed ) ? true : false );

        // The state is rebuilt here rather than shared with PaintBackground, because each paint
        // pass is called on its own.
        ColumnHeaderUIState state = ColumnManagerCell.GetCurrentState(
          e.Printing,
          this.RectangleToScreen( e.ClientRectangle ),
          this.ParentColumn,
          this.Alignment,
          this.HotTracking,
          columnIsPressed,
          this.IsMouseOver
          );

        Rectangle glyphRectangle;
        Rectangle textRectangle;

        theme.CalculateColumnHeaderRectangles(
          e.DisplayRectangle,
          state,
          ( ( Control )this.GridControl ).RightToLeft == RightToLeft.Yes,
          8,
          out textRectangle,
          out glyphRectangle
          );

        // Brush and StringFormat are disposed as soon as the string is drawn.
        using( Brush brush = new SolidBrush( style.ForeColor ) )
        {
          using( StringFormat format = this.GetStringFormat(
            style.HorizontalAlignment, style.VerticalAlignment, style.WordWrap, style.ClipPartialLine, style.Trimming ) )
          {
            e.Graphics.DrawString( text, style.Font, brush, textRectangle, format );
          }
        }
      }
    }

    /// <summary>
    /// Handles a left press with no other mouse button held. Control.MouseButtons masks out Left,
    /// so a chord with any other button is treated as a reset instead.
    /// </summary>
    protected internal override void OnMouseDown( MouseEventArgs e )
    {
      try
      {
        // Only consider clicks with the left button and without any modifiers
        if( ( e.Button == MouseButtons.Left ) && ( ( ( int )( Control.MouseButtons & ( ~MouseButtons.Left ) ) ) == 0 ) )
        {
          // Otherwise, we could leave the Grid in an invalid state where a drop target
          //  is visible, but IsSortingByGroups == false.
          ColumnManagerRow parentColumnManagerRow = this.ParentRow as ColumnManagerRow;

          // Clears any leftover drop target before a new press, so a stale drag indicator cannot
          // survive.
          if( parentColumnManagerRow != null )
          {
            parentColumnManagerRow.ResetDropTarget();
          }

          // Capturing the mouse keeps move and up events coming to this cell while the pointer
          // leaves it during a resize or drag.
          this.Capture = true;
          // Re-checks the pointer zone, so MouseState is ResizerReady only if the press landed in
          // an edge hot zone.
          this.SetColumnState( this.ClientPointToGrid( new Point( e.X, e.Y ) ) );

          // From Idle the press becomes a pending click or drag. From ResizerReady it starts a
          // live resize. Any state already in progress is left alone.
          switch( this.MouseState )
          {
            case ColumnManagerCellMouseState.Idle:
              {
                SetMouseState( ColumnManagerCellMouseState.ColumnPressed );

                m_beginDragPosition = new Point( e.X, e.Y );
              }
              break;

            // The pending width starts at the current width, so a press and release with no
            // movement changes nothing.
            case ColumnManagerCellMouseState.ResizerReady:
              {
                if( this.m_columnToManipulate != null )
                {
                  m_validResizedWidth = this.m_columnToManipulate.Width;
                  SetMouseState( ColumnManagerCellMouseState.ResizingColumn );
                  Cursor.Current = Cursors.VSplit;

                  // The starting line is set so the first call to
                  // SetResizingColumnWidthToMousePosition reproduces the current width. Example:
                  // right edge at grid X 200 and mouse at 198 give an offset of 2, so the line is
                  // drawn at 200 and the width is unchanged.
                  if( this.ParentRow is ColumnManagerRow )
                  {
                    Point mousePoint = this.ClientPointToGrid( new Point( e.X, e.Y ) );
                    Rectangle cellBounds = this.Bounds;
                    // Uses the nearer of the cell's last pixel and the grid body's last pixel, so
                    // a column cut off by scrolling is measured against its visible edge.
                    int gridBodyRight = Math.Min( cellBounds.Right - 1, this.GridControl.PaintManager.GridBodyRectangle.Right - 1 );
                    m_lineDifference = 0;

                    if( mousePoint.X > gridBodyRight - m_resizeCursorBoundary )
                    {
                      m_startingLine = cellBounds.Right - 1;

                      // When the cell extends beyond the grid body, no offset is applied, and the
                      // width follows the raw mouse X relative to the cell's true right edge.
                      if( cellBounds.Right - 1 > gridBodyRight )
                        m_lineDifference = 0;
                      else
                        m_lineDifference = m_startingLine - mousePoint.X;
                    }
                    else
                    {
                      // A left-edge press resizes the previous column, whose right edge lies one
                      // pixel left of this cell.
                      m_startingLine = cellBounds.Left - 1;
                      m_lineDifference = m_startingLine - mousePoint.X;
                    }

                    // Draws the first resize line and sets the pending width right away.
                    this.SetResizingColumnWidthToMousePosition( mousePoint );
                  }
                }
              }
              break;

            default:
              break;
          }

          // Returns from inside the try, and the finally block still runs the base handler and the
          // repaint.
          return;
        }
        else
        {
          // A non-left or chorded press cancels any drag or resize and clears the drop target.
          this.ResetColumnState( true );
        }
      }
      finally
      {
        base.OnMouseDown( e );

        this.Invalidate();
      }
    }

    /// <summary>
    /// Commits a resize on left release, then returns to Idle. If no button is still held, it
    /// re-checks the pointer so the resize cursor can reappear at once.
    /// </summary>
    protected internal override void OnMouseUp( MouseEventArgs e )
    {
      try
      {
        if( e.Button == MouseButtons.Left )
        {
          // Capture is released only when held, to avoid a redundant change.
          if( this.Capture )
            this.Capture = false;

          // The pending width from the last move or double-click is written to the column only
          // now.
          if( ( MouseState == ColumnManagerCellMouseState.ResizingColumn ) && ( this.m_columnToManipulate != null ) )
          {
            this.m_columnToManipulate.Width = this.m_validResizedWidth;
          }
        }

        // False keeps the drop target, since a column drop may still need it after the release.
        this.ResetColumnState( false );

        // Only with all buttons released: re-running the hover logic while another button is held
        // would start a new ready state in the middle of a gesture.
        if( Control.MouseButtons == MouseButtons.None )
          this.SetColumnState( this.ClientPointToGrid( new Point( e.X, e.Y ) ) );
      }
      finally
      {
        base.OnMouseUp( e );

        this.Invalidate();
      }
    }

    /// <summary>
    /// Drives the live resize, promotes a press to a drag past the threshold, and otherwise updates
    /// hover zones when no button is down.
    /// </summary>
    protected internal override void OnMouseMove( MouseEventArgs e )
    {
      try
      {
        Point mousePoint = this.ClientPointToGrid( new Point( e.X, e.Y ) );
        // The parent row is cast directly to ColumnManagerRow. A cell without a row skips all
        // state handling.
        ColumnManagerRow columnManagerRow = ( ColumnManagerRow )this.ParentRow;

        if( columnManagerRow != null )
        {
          switch( this.MouseState )
          {
            // Each move recomputes the width from the fixed starting line, so repeated steps never
            // add up rounding errors.
            case ColumnManagerCellMouseState.ResizingColumn:
              {
                if( this.m_columnToManipulate != null )
                {
                  Cursor.Current = Cursors.VSplit;
                  this.SetResizingColumnWidthToMousePosition( mousePoint );
                }
              }
              break;

            case ColumnManagerCellMouseState.ColumnPressed:
              {
                // Uses cell-client coordinates on both sides. Example: press at (10,5), move to
                // (14,5): 4 > 3, so the drag begins.
                if( ( Math.Abs( e.X - m_beginDragPosition.X ) > m_mouseMoveThreshold )
                  || ( Math.Abs( e.Y - m_beginDragPosition.Y ) > m_mouseMoveThreshold ) )
                {
                  var grid = this.GridControl;

                  // If the grid could take focus but the focus attempt on mouse down failed, the
                  // drag is withheld, and the state stays ColumnPressed.
                  if( ( grid != null ) && grid.CanFocus && grid.CanSelect && grid.MouseDownFocusSucceeded == false )
                    break;

                  // The pending press position is cleared once the drag starts, and the row
                  // receives the screen position to drive the drag.
                  SetMouseState( ColumnManagerCellMouseState.MovingColumn );
                  m_beginDragPosition = Point.Empty;
                  columnManagerRow.BeginDrag( this, this.PointToScreen( new Point( e.X, e.Y ) ) );
                }
              }
              break;

            default:
              {
                // Hover zones are updated only with no button held, so a drag entering from
                // elsewhere does not turn on the resize cursor.
                if( e.Button == MouseButtons.None )
                {
                  SetColumnState( mousePoint );
                }
              }
              break;
          }
        }
      }
      finally
      {
        base.OnMouseMove( e );
      }
    }

    /// <summary>
    /// Leaving the cell cancels any pending press or resize and clears a drop target left over from
    /// a move.
    /// </summary>
    protected internal override void OnMouseLeave( EventArgs e )
    {
      try
      {
        this.ResetColumnState( true );
      }
      finally
      {
        base.OnMouseLeave( e );

        this.Invalidate();
      }
    }

    /// <summary>
    /// A click sorts only if the column allows sorting and the press is still ColumnPressed,
    /// meaning it never became a drag or a resize.
    /// </summary>
    protected internal override void OnClick( EventArgs e )
    {
      try
      {
        Column parentColumn = this.ParentColumn;

        if( ( parentColumn != null ) && ( parentColumn.CanBeSorted ) )
        {
          switch( this.MouseState )
          {
            case ColumnManagerCellMouseState.ColumnPressed:
              {
                this.SortColumn();
              }
              break;
          }
        }
      }
      finally
      {
        base.OnClick( e );
      }
    }

    /// <summary>
    /// A double-click on a resize hot zone, or during a resize, auto-fits the target column. The
    /// clamped width is stored as the pending width, which OnMouseUp writes to the column while the
    /// state is ResizingColumn.
    /// </summary>
    protected internal override void OnDoubleClick( EventArgs e )
    {
      try
      {
        ColumnManagerCellMouseState mouseState = this.MouseState;

        // Outside a resize, the row must allow resizing and a target column must have been chosen
        // by SetColumnState.
        if( ( ( ( this.ParentRow as ColumnManagerRow ).AllowColumnResize ) && ( m_columnToManipulate != null ) && ( mouseState == ColumnManagerCellMouseState.ResizerReady ) )
             || ( mouseState == ColumnManagerCellMouseState.ResizingColumn ) )
        {
          GridControl gridControl = this.GridControl;

          // We have to validate Graphics here, since a GetFittedDisplayWidth()
          //  might have been initiated
          if( gridControl != null )
            gridControl.PaintManager.GetGraphics();

          // Measuring every cell of a column can be slow, so a wait cursor is shown. The finally
          // block restores the default cursor.
          Cursor.Current = Cursors.WaitCursor;

          try
          {
            // Clamps the fitted width into the allowed range. Example: fitted 2 with MinWidth 0
            // gives 3. Fitted 300 with MaxWidth 250 gives 250.
            int fittedementWidth = this.m_columnToManipulate.GetFittedWidth();
            int minWidth = Math.Max( this.m_columnToManipulate.MinWidth, ColumnManagerCell.m_resizeColumnMinWidth );
            int maxWidth = m_columnToManipulate.MaxWidth;

            if( fittedementWidth < minWidth )
            {
              this.m_validResizedWidth = minWidth;
            }
            else
            {
              // If MaxWidth is -1, then there is no max width.
              if( ( maxWidth != -1 ) && ( fittedementWidth > maxWidth ) )
              {
                this.m_validResizedWidth = maxWidth;
              }
              else
              {
                this.m_validResizedWidth = fittedementWidth;
              }
            }
          }
          finally
          {
            // Releases the graphics obtained above even if measuring throws, keeping GetGraphics
            // and ReleaseGraphics paired.
            if( gridControl != null )
              gridControl.PaintManager.ReleaseGraphics();

            Cursor.Current = Cursors.Default;
          }
        }
      }
      finally
      {
        base.OnDoubleClick( e );
      }
    }

    /// <summary>
    /// Hot only while the mouse is over the cell and the parent row has hot tracking on.
    /// </summary>
    internal override bool GetHotUIState()
    {
      if( this.IsMouseOver )
      {
        ColumnManagerRow parentColumnManagerRow = ( ColumnManagerRow )this.ParentRow;

        if( parentColumnManagerRow != null )
          return parentColumnManagerRow.HotTracking;
      }

      return false;
    }

    /// <summary>
    /// Cycles the column's sort direction from Ascending to Descending to None and back to
    /// Ascending. Without Shift, it first clears other sort columns. With Shift held, the sort list
    /// is kept, which allows a sort on several columns at once.
    /// </summary>
    internal void SortColumn()
    {
      // Needs both a grid and a column. The row's AllowSort can then refuse the sort.
      DetailGrid parentGrid = this.ParentGrid;
      Column column = this.ParentColumn;

      if( ( parentGrid != null ) && ( column != null ) )
      {
        // allow fine tuning the AllowSort property
        if( ( ( ColumnManagerRow )this.ParentRow ).AllowSort == false )
        {
          return;
        }

        // The wait cursor is restored in the outer finally block on every path, including the
        // validation failure path.
        Cursor.Current = Cursors.WaitCursor;

        try
        {
          MasterGrid rootGrid = parentGrid.GetRootGrid();

          if( rootGrid != null )
          {
            // Commits the current row first when it belongs to the same synchronized grid tree,
            // because the resort could otherwise move it while it is being edited.
            Row currentRow = rootGrid.CurrentRow;

            if( ( currentRow != null ) && ( currentRow.ParentGrid != null ) && ( currentRow.ParentGrid.SynchronizedRootGrid == parentGrid.SynchronizedRootGrid ) )
            {
              rootGrid.GridControl.CommitCurrentRowAndCell( currentRow );
            }
          }

          // BeginInit and EndInit bracket the changes, so clearing the list and setting the
          // direction are applied as one update. EndInit always runs.
          parentGrid.BeginInit();

          try
          {
            int currentSortPosition = column.SortIndex;
            Collections.SortedColumnList sortedColumns = parentGrid.SortedColumns;

            // clear currently sorted columns if needed
            if( ( Control.ModifierKeys & Keys.Shift ) == 0 )
            {
              // Example: columns A and B sorted, click A without Shift: the list is cleared
              // because it has two entries. If A alone is sorted, the list is kept and A just
              // changes direction.
              if( ( currentSortPosition == -1 )
                || ( sortedColumns.Count > 1 ) )
              {
                sortedColumns.Clear();
              }
            }

            // modify the sorting of the current column
            switch( column.SortDirection )
            {
              // The switch reads SortDirection after any clearing above.
              case SortDirection.Ascending:
                {
                  column.SortDirection = SortDirection.Descending;
                }
                break;

              case SortDirection.Descending:
                {
                  column.SortDirection = SortDirection.None;
                }
                break;

              case SortDirection.None:
                {
                  column.SortDirection = SortDirection.Ascending;
                }
                break;

              // Any other enum value is treated as an internal error.
              default:
                throw new GridInternalException( "The value of the ColumnManagerCell's parent column's SortDirection property is set to an unexpected value : " + column.SortDirection.ToString() + "." );
            }
          }
          finally
          {
            parentGrid.EndInit();
          }
        }
        catch( GridValidationException )
        {
          // A validation failure, such as a commit the current row rejects, silently cancels the
          // sort.
          return;
        }
        finally
        {
          Cursor.Current = Cursors.Default;
        }
      }
    }

    /// <summary>
    /// Accessibility text: the default action is Sort.
    /// </summary>
    protected override string DefaultAccessibleDefaultActionDescription
    {
      get
      {
        return "Sort";
      }
    }

    /// <summary>
    /// Accessibility description of what the default action does.
    /// </summary>
    protected override string DefaultAccessibleDescription
    {
      get
      {
        return "Change the sort direction for this column";
      }
    }

    /// <summary>
    /// Returns the accessible object that wraps this cell for accessibility clients.
    /// </summary>
    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override GridElementAccessibleObject CreateAccessibilityInstance()
    {
      return new ColumnManagerCellAccessibleObject( this );
    }

    /// <summary>
    /// Combines position, sort, text-side and mouse flags into one header state. It is static, so
    /// other code can build the same state for any column.
    /// </summary>
    internal static ColumnHeaderUIState GetCurrentState( bool printing, Rectangle bounds, Column parentColumn,
      ContentAlignment alignment, bool hotTracking, bool canBeDown, bool isMouseOver )
    {
      // Bit flags are gathered in an int and wrapped in ColumnHeaderUIState only at the end.
      int state = 0;

      if( parentColumn != null )
      {
        // PaintIndex is zero-based, so this converts it to a one-based count that can be compared
        // with the paintable column counts.
        int columnPaintIndex = ( parentColumn.PaintIndex + 1 );
        DetailGrid parentGrid = parentColumn.ParentGrid;

        // For the first painted column: fixed or scrolling, alone or first, depending on what else
        // is painted after it.
        if( columnPaintIndex == 1 )
        {
          // For a fixed first column, it is Alone only if it is the only fixed column, no
          // scrolling column is painted and the fixed column splitter is not painted.
          if( parentColumn.Fixed )
          {
            if( parentGrid.Columns.PaintableFixedColumnCount == 1 )
            {
              // If this is true, that means there's no scrolling columns visible 
              // and also no fixed column splitter that could paint after this column
              if( ( parentGrid.Columns.PaintableScrollingColumnCount == 0 ) && ( parentGrid.FixedColumnSplitter.GetPaintableAssumingParentIsPaintable() == false ) )
              {
                // It is the only column painted, it thus has all rounded corners
                state |= ColumnHeaderUIState.Alone;
              }
              else
              {
                // It is the first column painted
                state |= ColumnHeaderUIState.First;
              }
            }
            else
            {
              // Just add the first state if there are more fixed columns
              state |= ColumnHeaderUIState.First;
            }
          }
          else
          {
            // If the FixedColumnSplitter is visible then this column is the last fixed column
            // We need to add the Last state.
            if( parentGrid.FixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
            {
              // If there is no scrolling column after, then the state to use is Last
              // so first is not On nor alone
              if( parentGrid.Columns.PaintableScrollingColumnCount == 1 )
              {
                // A single scrolling column after a painted splitter is marked Last. With more
                // scrolling columns, no position flag is set here.
                state |= ColumnHeaderUIState.Last;
              }
            }
            else if( parentGrid.Columns.PaintableScrollingColumnCount == 1 )
            {
              // With no splitter and one scrolling column, that column is the whole header row.
              state |= ColumnHeaderUIState.Alone;
            }
            else
            {
              // Example: no splitter and 4 scrolling columns: the column at paint index 0 is
              // First.
              state |= ColumnHeaderUIState.First;
            }
          }
        }
        else
        {
          // Not the first painted column: compare the position against the count for its own
          // section, fixed or scrolling.
          int paintableColumnCount;

          if( parentColumn.Fixed )
          {
            // A last fixed column is marked Last only when nothing is painted after it. An index
            // beyond the count marks it Alone.
            paintableColumnCount = parentGrid.Columns.PaintableFixedColumnCount;

            // Check if the current fixed column is the last one to be
            // painted in the to

            if( columnPaintIndex == paintableColumnCount )
            {
              // If this is true, it means there are no scrolling column
              // visible after it, it is then the last column painted.
              if( parentGrid.Columns.PaintableScrollingColumnCount == 0 && parentGrid.FixedColumnSplitter.GetPaintableAssumingParentIsPaintable() == false )
              {
                state |= ColumnHeaderUIState.Last;
              }
            }
            else if( columnPaintIndex >= paintableColumnCount )
            {
              // It has the boundary for this column if it's out of 
              // the range of visible fixed columns.
              state |= ColumnHeaderUIState.Alone;
            }
          }
          else
          {
            // Example: 5 scrolling columns: the column at paint index 4 gives 5 == 5 and is Last.
            // Indices 1 to 3 get no position flag.
            paintableColumnCount = parentGrid.Columns.PaintableScrollingColumnCount;

            if( columnPaintIndex == paintableColumnCount )
            {
              state |= ColumnHeaderUIState.Last;
            }
            else if( columnPaintIndex >= paintableColumnCount )
            {
              // It has the boundary for this column if it's out of 
              // the range of visible scrolling columns.
              state |= ColumnHeaderUIState.Alone;
            }
          }
        }

        // Adds the sort glyph flag matching the direction. None adds nothing.
        switch( parentColumn.SortDirection )
        {
          case SortDirection.Ascending:
            {
              state |= ColumnHeaderUIState.SortAscending;
            }
            break;

          case SortDirection.Descending:
            {
              state |= ColumnHeaderUIState.SortDescending;
            }
            break;
        }

        // Any right-side alignment puts the text right (and so the glyph left). All other
        // alignments, center included, put the text left.
        if( parentColumn.SortDirection != SortDirection.None )
        {
          // Add the TextAlign flags since the glyph is shown.
          switch( alignment )
          {
            case ContentAlignment.BottomRight:
            case ContentAlignment.MiddleRight:
            case ContentAlignment.TopRight:
              {
                state |= ColumnHeaderUIState.TextRight;
              }
              break;

            default:
              {
                state |= ColumnHeaderUIState.TextLeft;
              }
              break;
          }
        }
      }

      // Printed output never shows pressed or hot looks.
      if( printing == false )
      {
        // Down needs the left button physically held and a caller-allowed press. Otherwise hot
        // needs tracking on, no button held and the pointer over the cell.
        if( ( Control.MouseButtons == MouseButtons.Left )
          && ( canBeDown ) )
        {
          state |= ColumnHeaderUIState.Down;
        }
        else if( ( hotTracking ) && ( Control.MouseButtons == MouseButtons.None ) && ( isMouseOver ) )
        {
          state |= ColumnHeaderUIState.Hot;
        }
      }

      // Wraps the combined flags in the state object that the theme methods accept.
      return new ColumnHeaderUIState( state );
    }

    /// <summary>
    /// Decides whether the pointer sits in a resize hot zone. It sets ResizerReady with the VSplit
    /// cursor and a target column, or Idle with no target.
    /// </summary>
    private void SetColumnState( Point mousePoint )
    {
      // A resize, press or drag in progress is never disturbed by hover updates.
      switch( this.MouseState )
      {
        case ColumnManagerCellMouseState.ResizingColumn:
        case ColumnManagerCellMouseState.MovingColumn:
        case ColumnManagerCellMouseState.ColumnPressed:
          return;

        default:
          break;
      }

      GridControl gridControl = this.GridControl;
      DetailGrid parentGrid = this.ParentGrid;
      Column parentColumn = this.ParentColumn;
      ColumnManagerRow parentColumnManagerRow = this.ParentRow as ColumnManagerRow;

      // Without a grid, column or column manager row there is nothing to resize, so the state is
      // left untouched.
      if( ( gridControl == null ) || ( parentColumn == null ) || ( parentColumnManagerRow == null ) )
        return;

      // With resizing disallowed on the row, the cell always drops to Idle.
      if( parentColumnManagerRow.AllowColumnResize )
      {
        Rectangle cellBounds = this.Bounds;
        // Example: cell right edge 201 within the grid body gives gridBodyRight 200, so X from 198
        // to 200 is the right hot zone.
        int gridBodyRight = Math.Min( cellBounds.Right - 1, gridControl.PaintManager.GridBodyRectangle.Right - 1 );

        if( mousePoint.X > gridBodyRight - m_resizeCursorBoundary )
        {
          // The right zone resizes this cell's own column. A column whose MaxWidth equals its
          // MinWidth has a fixed width and gets no resize cursor.
          m_columnToManipulate = parentColumn;

          if( ( m_columnToManipulate != null ) && ( m_columnToManipulate.MaxWidth != m_columnToManipulate.MinWidth ) )
          {
            SetMouseState( ColumnManagerCellMouseState.ResizerReady );
            Cursor.Current = Cursors.VSplit;
            return;
          }
        }
        else if( mousePoint.X < cellBounds.Left + m_resizeCursorBoundary )
        {
          // The left zone, X below Left + 3, resizes the previous paintable column, since the
          // boundary belongs to its right edge.
          m_columnToManipulate = parentColumn.GetPreviousPaintableColumn();
          PaintManager paintManager = this.GridControl.PaintManager;

          // Make sure the FirstFixedColumnLeftPosition is calcultated before testing.           
          paintManager.FirstFixedColumnLeftPosition( this.ParentGrid );

          // The first visible scrolling column cannot be resized from its left edge. Fixed columns
          // can.
          if( ( m_columnToManipulate != null ) && ( m_columnToManipulate.MaxWidth != m_columnToManipulate.MinWidth )
            // Excludes the first column, since we always want the header's 
            // gridline on the left of the first column to remain fixed.
            && ( parentColumn.Fixed || ( parentColumn.PaintIndex != paintManager.GetFirstVisibleScrollingColumnPaintIndex( parentGrid ) ) ) )
          {
            SetMouseState( ColumnManagerCellMouseState.ResizerReady );
            Cursor.Current = Cursors.VSplit;
            return;
          }
        }
        else
        {
          // Pointer in the middle of the cell: no target and Idle.
          m_columnToManipulate = null;
          SetMouseState( ColumnManagerCellMouseState.Idle );
          return;
        }
      }
      else
      {
        // Resizing is disallowed, so any earlier target is dropped.
        m_columnToManipulate = null;
        SetMouseState( ColumnManagerCellMouseState.Idle );
      }
    }

    /// <summary>
    /// Ends the current gesture and returns to Idle. It clears the pending press position in every
    /// case, and a drop target only for a move when asked.
    /// </summary>
    private void ResetColumnState( bool resetDropTarget )
    {
      // Other states need no cleanup beyond the common reset below.
      switch( this.MouseState )
      {
        case ColumnManagerCellMouseState.MovingColumn:
          {
            // Only reset drop target when we are dealing with a column.
            // When resizing / sorting, we still want to keep it.
            if( resetDropTarget )
            {
              ColumnManagerRow parentColumnManagerRow = this.ParentRow as ColumnManagerRow;

              if( parentColumnManagerRow != null )
              {
                parentColumnManagerRow.ResetDropTarget();
              }
            }
          }
          break;

        case ColumnManagerCellMouseState.ResizingColumn:
          {
            // A resize is abandoned by passing -1 to the resizing line before the target column is
            // dropped. The pending width stays, but nothing applies it after this.
            this.PaintResizingLine( -1 );
            this.m_columnToManipulate = null;
          }
          break;
      }

      // Clearing the press position means a later move cannot be taken as a drag from an old
      // press.
      m_beginDragPosition = Point.Empty;

      SetMouseState( ColumnManagerCellMouseState.Idle );
    }

    /// <summary>
    /// Forwards the X position to the paint manager's resizing line, with no effect when the cell
    /// is not in a grid.
    /// </summary>
    private void PaintResizingLine( int positionX )
    {
      GridControl gridControl = this.GridControl;

      // Both guards matter because this also runs from ResetColumnState, which may happen after
      // the cell leaves its grid.
      if( gridControl == null )
        return;

      PaintManager paintManager = gridControl.PaintManager;

      if( paintManager == null )
        return;

      paintManager.PaintResizingLine( positionX, 1, false );
    }

    /// <summary>
    /// Turns a mouse position into a clamped width and a line position. When a limit stops the
    /// width, the line is pulled back by the same overflow, so it stays on the limiting edge.
    /// </summary>
    private void SetResizingColumnWidthToMousePosition( Point mousePoint )
    {
      // Mouse X plus the start offset gives the grid X where the moved edge would be.
      int positionDifference = ( mousePoint.X + m_lineDifference );
      int newWidth = ( this.m_columnToManipulate.Width + positionDifference - m_startingLine );
      int maxWidth = this.m_columnToManipulate.MaxWidth;
      // MaxWidth −1 means no upper limit, which is why the max branch checks for it. The minimum
      // is never below 3.
      int minWidth = Math.Max( this.m_columnToManipulate.MinWidth, m_resizeColumnMinWidth );

      // If we reach MaxWidth, calculate the up extra pixels that 
      // make it go further and apply it to the resizing line.
      if( ( newWidth > maxWidth ) && ( maxWidth != -1 ) )
      {
        // Example: MaxWidth 120 and computed width 130: overflow 10, so the width becomes 120 and
        // the line moves back 10 pixels to the real edge.
        int overflow = ( newWidth - maxWidth );
        newWidth = maxWidth;
        positionDifference -= overflow;
      }
      else if( newWidth < minWidth )
      {
        // If we reach MinWidth, calculate the down extra pixels that 
        // make the resizing line not reach it and apply it now.
        int underflow = ( minWidth - newWidth );
        // The line is pushed right by the shortfall, so it sits where the minimum-width edge
        // actually is.
        newWidth = minWidth;
        positionDifference += underflow;
      }

      // Only the clamped width is kept. OnMouseUp applies it when the button is released.
      this.m_validResizedWidth = newWidth;

      // Force the line to keep moving to follow the mouse's position, if we reach the limit.
      this.PaintResizingLine( positionDifference );
    }
  }
}
