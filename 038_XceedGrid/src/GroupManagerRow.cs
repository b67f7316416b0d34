/*
 * Heads a group: draws an expand/collapse glyph at the fixed ButtonRect and a title built from
 * TitleFormat. A click on the glyph, a double-click or certain keys toggle the parent group's
 * Collapsed state. Title is rebuilt on every read: each %name% in TitleFormat is resolved by
 * GetVariableText. That method handles group-specific names, or statistical functions over a
 * column, using SummaryRow's parameter parsing. The %DataRowCount% value comes from
 * m_dataRowCount, which OnSiblingDataRowsChanged refreshes from the parent group. When painting
 * borders, the bottom line is shortened by the group's side margin so the margin shows through.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Xceed.UI;

namespace Xceed.Grid
{
  /// <summary>
  /// GroupManagerRows are managed inside Groups.  They are the row that displays a custom title for the group. 
  /// To change the format of the title on a per-group basis, at any level, set the TitleFormat property of any
  /// Group.
  /// </summary>
[DefaultProperty("TitleFormat")]
  public class GroupManagerRow : Row
  {
    #region PRIVATE FIELDS

    /// <summary>
    /// The first key locates the TitleFormat value in the element's property store. The second
    /// locates TitleFormatChanged handlers in the base event list.
    /// </summary>
    private static readonly object TitleFormatPropertyKey = new object();
    private static readonly object TitleFormatChangedEventKey = new object();

    /// <summary>
    /// Glyph at (3,3), 10×10, so Bottom is 13. The same rectangle drives the default minimum height
    /// (15), the fitted minimum (14), the title offset (3*2+10 = 16 px) and the click hit test.
    /// </summary>
    private static readonly Rectangle ButtonRect = new Rectangle( 3, 3, 10, 10 );

    /// <summary>
    /// Cached count shown by %DataRowCount%. It stays 0 until OnSiblingDataRowsChanged runs and is
    /// copied by the template constructor.
    /// </summary>
    private int  m_dataRowCount;

    #endregion PRIVATE FIELDS

    #region PUBLIC PROPERTIES

    [Browsable(false)]
    public virtual string Title
    {
      get
      {
        // Without a parent group, no variables can be resolved, so a fixed text is returned and
        // TitleFormat is not parsed.
        if (this.ParentGroup == null)
          return "Unknown";

        string titleFormat = this.TitleFormat;

        StringBuilder buf = new StringBuilder(titleFormat.Length);
        int startIndex = 0;
        // Scans percent pairs left to right. For example, "Total %% %GroupKey%" appends "Total ",
        // then a literal '%' for the adjacent pair, then " ", then GetVariableText("GroupKey"),
        // then the empty remainder.
        int varStartIndex = titleFormat.IndexOf('%');
        while (varStartIndex != -1)
        {
          // Add the non-variable text
          buf.Append(titleFormat.Substring(startIndex, varStartIndex - startIndex));

          // Get the start of the next variable
          startIndex = varStartIndex + 1;
          varStartIndex = titleFormat.IndexOf('%', startIndex);
          // An opening '%' with no closing partner throws. The setter's even-count check prevents
          // this for stored values, but a DefaultTitleFormat override with an odd count would
          // reach it.
          if (varStartIndex == -1)
            throw new GridInternalException("The value of the TitleFormat property is set to an unexpected value : " + titleFormat + ".");

          // Two adjacent percent signs are the escape for one literal '%'.
          if (varStartIndex == startIndex)
          {
            // Add a percent symbol
            buf.Append('%');
          }
          else
          {
            // Get the variable's text (between the two percent symbols).
            buf.Append(this.GetVariableText(titleFormat.Substring(startIndex, varStartIndex - startIndex)));
          }

          // Get the start of the next variable
          startIndex = varStartIndex + 1;
          varStartIndex = titleFormat.IndexOf('%', startIndex);
        }

        // Add the remaining non-variable text
        buf.Append(titleFormat.Substring(startIndex));

        return buf.ToString();
      }
    }

    #region VisibleWhenCollapsed Property

    /// <summary>
    /// Hidden from the designer and property browser; it simply forwards to the base property,
    /// whose default here is true (see DefaultVisibleWhenCollapsed), so the header stays visible
    /// while its group is collapsed.
    /// </summary>
    [
      ApplyToDesigner( false )
    ]
    [
     DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
     EditorBrowsable( EditorBrowsableState.Never ),
     Browsable( false )
    ]
    new public bool VisibleWhenCollapsed
    {
      get
      {
        return base.VisibleWhenCollapsed;
      }
      set
      {
        base.VisibleWhenCollapsed = value;
      }
    }

    #endregion VisibleWhenCollapsed Property

    #region TitleFormat Property

    [
    Description( "A variable containing string representing the text displayed by the GroupManagerRow." ),
    Category( "Appearance" ),
    AmbientValue( null ),
    Localizable( true )
    ]
    [ApplyToDesigner( true )]
    public string TitleFormat
    {
      get
      {
        object val = this.GetPropertyValue( GroupManagerRow.TitleFormatPropertyKey );

        // Unset is detected with the PropertyNotSetObject sentinel rather than null.
        if( val != GridElementBase.PropertyNotSetObject )
          return ( string )val;

        return this.DefaultTitleFormat;
      }
      set
      {
        // Null resets to DefaultTitleFormat instead of storing null.
        if( value == null )
        {
          this.ResetTitleFormat();
          return;
        }

        // Reassigning the stored value returns early, with no repaint and no event.
        if( this.IsPropertyDefined( GroupManagerRow.TitleFormatPropertyKey ) && value.Equals( this.GetPropertyValue( GroupManagerRow.TitleFormatPropertyKey ) ) )
          return;

        // Each escaped "%%" adds two, so valid formats always have an even count. For example,
        // "50% done" has one and is rejected before anything is stored.
        int percentCount = 0;
        foreach( char ch in value.ToCharArray() )
        {
          if( ch == '%' )
            percentCount++;
        }
        if( percentCount % 2 != 0 )
          throw new ArgumentException( "The TitleFormat property must contain an even number of percent (%) characters.", "TitleFormat" );

        // Stores the value, repaints the row so the new title shows, then notifies subscribers.
        this.SetPropertyValue( GroupManagerRow.TitleFormatPropertyKey, value );
        this.SmartInvalidate( false, true );

        this.OnTitleFormatChanged( EventArgs.Empty );
      }
    }

    protected virtual string DefaultTitleFormat
    {
      get
      {
        // With a grouped column titled "Country", group title "Canada" and 12 data rows, this
        // yields "Country : Canada - 12 item(s)".
        return "%ColumnTitle% : %GroupTitle% - %DataRowCount% item(s)";
      }
    }

    public void ResetTitleFormat()
    {
      if( this.IsPropertyDefined( GroupManagerRow.TitleFormatPropertyKey ) )
      {
        this.RemovePropertyValue( GroupManagerRow.TitleFormatPropertyKey );
        this.SmartInvalidate( false, true );

        this.OnTitleFormatChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeTitleFormat()
    {
      // TitleFormat is persisted only when explicitly set, matching the reset rule.
      return this.IsPropertyDefined( GroupManagerRow.TitleFormatPropertyKey );
    }

    [
    Description( "Raised when the value of the TitleFormat property is changed." ),
    Category( "Property Changed" )
    ]
    public event EventHandler TitleFormatChanged
    {
      add
      {
        // Handlers live in the base class's keyed handler store rather than in a field of this
        // class.
        base.AddHandler( GroupManagerRow.TitleFormatChangedEventKey, value );
      }
      remove
      {
        base.RemoveHandler( GroupManagerRow.TitleFormatChangedEventKey, value );
      }
    }

    protected virtual void OnTitleFormatChanged( EventArgs e )
    {
      base.RaiseEvent( GroupManagerRow.TitleFormatChangedEventKey, e );
    }

    #endregion TitleFormat Property 

    #endregion

    protected override bool DefaultVisibleWhenCollapsed
    {
      get
      {
        return true;
      }
    }

    protected override bool DefaultIndented
    {
      get
      {
        return false;
      }
    }

    protected override int DefaultMinHeight
    {
      get
      {
        // 13 + 2 = 15 pixels, so the glyph and a margin beneath it always fit.
        return GroupManagerRow.ButtonRect.Bottom + 2;
      }
    }

    protected override bool DefaultCanBeSelected
    {
      get
      {
        return true;
      }
    }

    protected override Color DefaultBackColor
    {
      get
      {
        return SystemColors.ControlLight;
      }
    }

    protected override System.Drawing.StringTrimming DefaultTrimming
    {
      get
      {
        return System.Drawing.StringTrimming.EllipsisCharacter;
      }
    }

    #region PUBLIC CONSTRUCTORS

    public GroupManagerRow()
    {
    }

    public GroupManagerRow( RowSelector rowSelector )
      : base( rowSelector )
    {
    }

    #endregion

    #region PROTECTED CONSTRUCTORS

    protected GroupManagerRow( GroupManagerRow template )
      : base( ( Row )template )
    {
      m_dataRowCount = template.m_dataRowCount;
    }

    #endregion

    protected internal override Row CreateInstance()
    {
      return new GroupManagerRow( this );
    }

    protected internal override int GetFittedDisplayHeight( AutoHeightMode mode, Graphics graphics, bool printing )
    {
      if( graphics == null )
        throw new ArgumentNullException( "graphics" );

      if( mode == AutoHeightMode.None )
        throw new ArgumentException( "GetFittedHeight cannot be called with AutoHeightMode.None.", "mode" );

      // The height is the font's line height rounded up, plus 2, but never below 14. For example,
      // a 13.6 px font gives 14 + 2 = 16.
      int measuredHeight = ( int )Math.Ceiling( this.Font.GetHeight( graphics ) );

      // Two extra pixels for some margin around the text
      measuredHeight += 2;

      int minHeight = GroupManagerRow.ButtonRect.Bottom + 1; // for the two vertical gray lines above and beneath the button.
      if( measuredHeight < minHeight )
        measuredHeight = minHeight;


      return measuredHeight;
    }

    /// <summary>
    /// Both overrides return false unconditionally, whether or not a value was set on this row.
    /// </summary>
    public override bool IsBackColorAmbient
    {
      get
      {
        // The GroupManagerRow is never ambient.
        return false;
      }
    }

    public override bool IsTrimmingAmbient
    {
      get
      {
        // The GroupManagerRow is never ambient.
        return false;
      }
    }    

    /// <summary>
    /// Splits the variable into a function name, column title, format string and level, with level
    /// starting at -1. Group-specific names are checked first; other names are tried as statistical
    /// functions. Anything unrecognized yields an empty string.
    /// </summary>
    protected virtual string GetVariableText( string variableName )
    {
      if( variableName == null )
        throw new ArgumentNullException( "variableName" );

      Group group = this.ParentGroup as Group;
      string function;
      string columnTitle;
      string dataFormatString;
      int level = -1;
      SummaryRow.ExtractParameters( variableName, out function, out columnTitle, out dataFormatString, ref level );

      // Check for group specific variables
      if( function != null )
      {
        switch( function )
        {
          case "COLUMNFIELDNAME":
            // Falls back to "Unknown" when there is no Group or it groups by an empty name.
            if( ( group != null ) && ( group.GroupBy != string.Empty ) )
              return group.GroupBy;

            return "Unknown";
          case "GROUPKEY":

            // A null group key renders as an empty string rather than "null".
            if( ( group == null ) || ( group.Key == null ) )
              return string.Empty;

            return group.Key.ToString();

          case "GROUPTITLE":

            if( group == null )
              return string.Empty;

            return group.Title;

          case "DATAROWCOUNT":

            // The cached count is formatted with the current culture.
            return m_dataRowCount.ToString( CultureInfo.CurrentCulture );

          case "COLUMNTITLE":
            Column column = null;

            // The column is looked up by the GroupBy name. If there is no group, no grid, or no
            // column with that name, "Unknown grouping" is returned.
            if( ( group != null ) && ( group.GroupBy != string.Empty ) && ( group.ParentGrid != null ) )
              column = group.ParentGrid.Columns[group.GroupBy];

            // Be careful, it is not because the ColumnTitle variable is specified, but that a column is not found, that it 
            // means that the field list was not specified...
            if( column != null )
              return column.Title;

            return "Unknown grouping";
        }
      }

      // Check for stat function values
      StatFunction statFunction = SummaryRow.GetStatFunctionFromName( function );
      if( statFunction != StatFunction.None )
      {
        // A statistical function needs a column title. Without one, "Unspecified field" is
        // returned.
        if( columnTitle.Length > 0 )
        {
          DetailGrid parentGrid = this.ParentGrid;
          GroupBase parentGroup = this.ParentGroup;
          if( parentGrid != null && parentGroup != null )
          {
            Column column = parentGrid.Columns[ columnTitle ];
            // An unknown column shows its name between '#' marks, e.g. "#Price#".
            if( column == null )
              return "#" + columnTitle + "#";

            object statValue = null;
            try
            {
              statValue = parentGroup.GetStatFunctionPreciseResult( statFunction, column.DataType, columnTitle, level );
            }
            catch( OverflowException )
            {
              // An overflow in the statistic shows the grid's OverflowErrorText, or "(Overflow)"
              // when the row has no grid control.
              GridControl parentGridControl = this.GridControl;
              return ( parentGridControl != null ) ? parentGridControl.OverflowErrorText : "(Overflow)";
            }

            // A format string of "N2" becomes "{0:N2}". It is applied with the column's
            // FormatProvider, or the current culture if the column has none.
            string format = ( dataFormatString.Length > 0 ) ? ( "{0:" + dataFormatString + "}" ) : "{0}";
            IFormatProvider formatProvider = column.FormatProvider;
            if( formatProvider != null )
              return string.Format( formatProvider, format, statValue );
            else
              return string.Format( CultureInfo.CurrentCulture, format, statValue );
          }
        }
        else
        {
          return "Unspecified field";
        }
      }

      return string.Empty;
    }

    protected internal override void OnSiblingDataRowsChanged( EventArgs e )
    {
      base.OnSiblingDataRowsChanged( e );

      GroupBase parentGroup = this.ParentGroup;
      // The count is refreshed from the parent group, or set to 0 without one, and the row is then
      // invalidated so %DataRowCount% repaints.
      m_dataRowCount = ( parentGroup == null ) ? 0 : parentGroup.GetSortedDataRowCount( true );
      this.Invalidate();
    }     

    protected internal override void PaintBorders( GridPaintEventArgs e )
    {
      GroupBase parentGroup = this.ParentGroup;

      if( parentGroup == null )
      {
        // We should never end up here...
        base.PaintBorders( e );
        // Without a parent group, the standard border painting is used.
        return;
      }

      GridControl gridControl = this.GridControl;
      if( gridControl == null )
        return;

      PaintManager gpm = gridControl.PaintManager;
      Rectangle displayRectangle = e.DisplayRectangle;
      Borders borders = this.Borders;

      // The left edge starts at the client rectangle's left, while the other edges extend the
      // display rectangle outward by the border widths.
      int borderX = e.ClientRectangle.Left;
      int borderRight = ( displayRectangle.Right + borders.Right ) - 1;
      int borderY = displayRectangle.Top - borders.Top;
      int borderBottom = ( displayRectangle.Bottom + borders.Bottom ) - 1;

      if( borders.Top > 0 )
      {
        // A horizontal line on the top edge of the rectangle
        gpm.DrawHorizontalGridLine(
          e.Graphics,
          borderX,
          borderY,
          borderRight - borderX + 1,
          ( e.ClientPosition.X + displayRectangle.X + borderX ) );
      }
      if( borders.Bottom > 0 )
      {
        // A horizontal line on the bottom edge of the rectangle
        int additionalPaintedWidth = 0;

        GroupMargin sideMargin = parentGroup.SideMargin;

        // The line width starts from the event's bottom border width, less the distance borderX
        // lies left of the display rectangle.
        int lineWidth = e.BottomBorderWidth - ( borderX - displayRectangle.Left );
        // The bottom line is only cut when the side margin is paintable, the row is not indented,
        // and this row is not the group's last paintable row.
        if ( ( sideMargin != null )
             && sideMargin.GetPaintableAssumingParentIsPaintable() 
             && !this.Indented 
             && ( parentGroup.GetLastRow( RowState.Paintable , ref additionalPaintedWidth ) != this ) 
            )
        {
          // Covers one pixel less than the margin width. For example, with a 16 px margin, 15 px
          // are filled with the back color, and the grid line starts 15 px further right and is 15
          // px shorter.
          int marginWidth = sideMargin.Width - 1;

          if( marginWidth > 0 ) 
          { 
            //The border line is 1 pixel smaller because of the 
            // pixel painted by the group margin.

            using( SolidBrush solidBrush = new SolidBrush( e.DisplayVisualStyle.BackColor ) )
            {
              e.Graphics.FillRectangle( solidBrush, borderX, borderBottom, marginWidth, borders.Bottom );
            }

            // Cut the border by the same margin pixel width
            borderX += marginWidth;
            lineWidth -= marginWidth;            
          }
        }

        // A margin at least as wide as the line leaves nothing to draw, so the call is skipped.
        if( lineWidth > 0 )
          gpm.DrawHorizontalGridLine( e.Graphics, borderX, borderBottom, lineWidth, e.ClientPosition.X + displayRectangle.X + borderX );
      }
      if( borders.Left > 0 )
      {
        // A vertical line on the left edge of the rectangle
        gpm.DrawVerticalGridLine(
          e.Graphics,
          borderX,
          borderY,
          borderBottom - borderY + 1,
          e.ClientPosition.Y + displayRectangle.Y + borderY );
      }
      if( borders.Right > 0 )
      {
        // A vertical line on the right edge of the rectangle
        gpm.DrawVerticalGridLine(
          e.Graphics,
          borderRight,
          borderY,
          borderBottom - borderY + 1,
          e.ClientPosition.Y + displayRectangle.Y + borderY );
      }
    }    

    protected internal override void PaintForeground( GridPaintEventArgs e )
    {
      Graphics graphics = e.Graphics;
      Rectangle rectangle = e.ClientRectangle;

      // Paint the expand/collapse button
      GroupBase parentGroup = this.ParentGroup;
      if( parentGroup == null )
        return;

      // The glyph state follows the parent group: a zero state for collapsed, the Expanded flag
      // otherwise.
      if( parentGroup.Collapsed )
      {
        Theme.PaintGroup( graphics, GroupManagerRow.ButtonRect, new GroupUIState( 0 ), 1.0 );
      }
      else
      {
        Theme.PaintGroup( graphics, GroupManagerRow.ButtonRect, new GroupUIState( GroupUIState.Expanded ), 1.0 );
      }

      // Paint the title
      int xOffset = ( GroupManagerRow.ButtonRect.X * 2 ) + GroupManagerRow.ButtonRect.Width;
      rectangle.X += xOffset;
      rectangle.Width -= xOffset;

      rectangle.Y += 1;
      rectangle.Height -= 2;

      rectangle.Width -= 1;

      using( Brush brush = new SolidBrush( e.DisplayVisualStyle.ForeColor ) )
      using( StringFormat stringFormat = this.GetStringFormat( e.DisplayVisualStyle.HorizontalAlignment,
                                                               e.DisplayVisualStyle.VerticalAlignment,
                                                               e.DisplayVisualStyle.WordWrap,
                                                               e.DisplayVisualStyle.ClipPartialLine,
                                                               e.DisplayVisualStyle.Trimming ) )
      {
        // Title is rebuilt here on each paint, using the resolved display style's font, color,
        // alignment, wrapping and trimming.
        graphics.DrawString( this.Title, e.DisplayVisualStyle.Font, brush, rectangle, stringFormat );
      }
    }

    protected internal override void OnClick( EventArgs e )
    {
      try
      {
        GroupBase parentGroup = this.ParentGroup;
        if( parentGroup != null )
        {
          MouseEventArgs mouseEventArgs = e as MouseEventArgs;
          if( mouseEventArgs != null )
          {
            // Only clicks inside ButtonRect toggle the group; the mouse coordinates are compared
            // directly with that rectangle.
            if( GroupManagerRow.ButtonRect.Contains( mouseEventArgs.X, mouseEventArgs.Y ) )
            {
              this.UserActionCollaps( !parentGroup.Collapsed );
            }
          }
        }
      }
      finally
      {
        // Base click handling runs in the finally block, so it always follows the toggle attempt.
        base.OnClick( e );
      }
    }

    protected internal override void OnDoubleClick( EventArgs e )
    {
      try
      {
        GroupBase parentGroup = this.ParentGroup;
        if( parentGroup != null )
        {
          // A double-click anywhere on the row toggles the group.
          this.UserActionCollaps( !parentGroup.Collapsed );
        }
      }
      finally
      {
        base.OnDoubleClick( e );
      }
    }

    protected internal override void OnKeyDown( KeyEventArgs e )
    {
      base.OnKeyDown( e );

      // If base handling already handled the key, or there is no group, the key is left alone.
      if( ( e.Handled )
         || ( this.ParentGroup == null ) )
        return;

      bool handled = true;
      bool collapsed = this.ParentGroup.Collapsed;
      bool newCollapsed = collapsed;

      // Expand the Group if the user press the '+' (numpad)
      switch( e.KeyData )
      {
        case Keys.Add:
          newCollapsed = false;
          break;
        case Keys.Subtract:
          newCollapsed = true;
          break;
        case Keys.Space:
          newCollapsed = !collapsed;
          break;
        case Keys.Left:
          newCollapsed = true;
          break;
        case Keys.Right:
          newCollapsed = false;
          break;
        case Keys.Return:
          newCollapsed = !collapsed;
          break;
        default:
          handled = false;
          break;
      }

      // e.Handled is set only when the state actually changes. For example, Right on an already
      // expanded group stays unhandled, so other handling can still use the key.
      if( ( handled == true ) && ( newCollapsed != collapsed ) ) 
      {
        this.UserActionCollaps( newCollapsed );
        e.Handled = true;
      }
    }

    protected internal override bool IsInputKey( Keys keyData )
    {
      // Claims the six keys OnKeyDown uses, so Windows Forms delivers them to the row instead of
      // treating them as dialog or navigation keys.
      switch( keyData )
      {
        case Keys.Add:
        case Keys.Subtract:
        case Keys.Space:
        case Keys.Left:
        case Keys.Right:
        case Keys.Return:
          return true;
      }

      return base.IsInputKey( keyData );

    }

    private void UserActionCollaps( bool collapsed )
    {
      GroupBase parentGroup = this.ParentGroup;

      if( parentGroup != null )
      {
        try
        {
          // A wait cursor is shown while the group expands or collapses. Any exception from
          // setting Collapsed is discarded, and the cursor is set back to Default rather than to
          // the previous cursor.
          Cursor.Current = Cursors.WaitCursor; // set the cursor to waiting

          parentGroup.Collapsed = collapsed;
        }
        catch
        {
        }
        finally
        {

          Cursor.Current = Cursors.Default; // set back the cursor to default
        }

      }
    }
  }
}
