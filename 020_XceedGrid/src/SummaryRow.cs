/*
 * Defines a grid row that shows a group's summary. It has a free-text line built from TextFormat,
 * in which %...% tokens are replaced by group information or statistical results, and per-cell
 * titles drawn in free space next to titled summary cells. The Text getter parses TextFormat and
 * hands each token to GetVariableText, which splits it with ExtractParameters and resolves it in
 * GetVariableTextCore. CalculateCellRectangles lays out the title areas, and both
 * GetFittedDisplayHeight and PaintForeground use that layout, so measuring and drawing agree.
 * FormatProvider, RunningStatGroupLevel and TextFormat live in the inherited property store and
 * fall back to overridable Default* values when unset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using Xceed.Editors;
using Xceed.Grid.Collections;
using Xceed.Grid.Reporting;
using Xceed.Grid.Stats;
using Xceed.Utils.Data;

namespace Xceed.Grid
{
  /// <summary>
  /// Cells of this row are SummaryCell instances: CellType and CreateCell agree on that type, and
  /// the cell loops below cast every cell to SummaryCell.
  /// </summary>
  public class SummaryRow : CellRow
  {
    public SummaryRow()
    {
    }

    protected SummaryRow( SummaryRow template )
      : base( template )
    {
    }

    public SummaryRow( RowSelector rowSelector )
      : base( rowSelector )
    {
    }

    protected internal sealed override Type CellType
    {
      get
      {
        return SummaryCell.SummaryCellType;
      }
    }

    protected internal override Cell  CreateCell( Column parentColumn )
    {
      return new SummaryCell( parentColumn );
    }

    /// <summary>
    /// Creates the copy through the protected template constructor, so a subclass that does not
    /// override this is copied as a plain SummaryRow.
    /// </summary>
    protected internal override Row CreateInstance()
    {
      return new SummaryRow( this );
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public IFormatProvider FormatProvider
    {
      // A stored value wins, even a stored null; only the PropertyNotSetObject sentinel means
      // unset, in which case DefaultFormatProvider is used.
      get
      {
        object storedValue = this.GetPropertyValue( FormatProviderPropertyKey );
        if( storedValue != PropertyNotSetObject )
          return ( IFormatProvider )storedValue;

        return this.DefaultFormatProvider;
      }
      set
      {
        // Skips storing, invalidating and raising the event only when a value is already stored
        // and is the same reference; assigning the default explicitly still marks the property as
        // defined.
        if( this.IsPropertyDefined( FormatProviderPropertyKey ) && this.GetPropertyValue( FormatProviderPropertyKey ) == value )
          return;

        this.SetPropertyValue( FormatProviderPropertyKey, value );
        // Invalidates the row because Text formats its statistics with this provider and must be
        // redrawn.
        this.SmartInvalidate( false, true );
        this.OnFormatProviderChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// A null provider makes GetVariableTextCore fall back to the column's FormatProvider and then
    /// to the current culture.
    /// </summary>
    protected virtual IFormatProvider DefaultFormatProvider
    {
      get
      {
        return null;
      }
    }

    /// <summary>
    /// Does nothing, and raises no event, when no value is stored.
    /// </summary>
    public void ResetFormatProvider()
    {
      if( this.IsPropertyDefined( FormatProviderPropertyKey ) )
      {
        this.RemovePropertyValue( FormatProviderPropertyKey );
        this.SmartInvalidate( false, true );
        this.OnFormatProviderChanged( EventArgs.Empty );      
      }
    }

    /// <summary>
    /// Follows the designer ShouldSerialize convention: the property is persisted only when a value
    /// has been stored.
    /// </summary>
    private bool ShouldSerializeFormatProvider()
    {
      return this.IsPropertyDefined( FormatProviderPropertyKey );
    }

    /// <summary>
    /// Each property and event uses its own private key object into the inherited stores, so the
    /// keys are distinct.
    /// </summary>
    private static readonly object FormatProviderPropertyKey    = new object();

    [Description( "Raised when the value of the FormatProvider property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler FormatProviderChanged
    {
      add
      {
        this.AddHandler( FormatProviderChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( FormatProviderChangedEventKey, value );
      }
    }
    private static readonly object FormatProviderChangedEventKey = new object();
    /// <summary>
    /// Raises through the inherited handler store under the same key the event accessors register
    /// with.
    /// </summary>
    protected virtual void OnFormatProviderChanged( EventArgs e )
    {
      base.RaiseEvent( FormatProviderChangedEventKey, e );
    }

    [Description( "Indicates for what group level the running statistical function will be calculated." )]
    [Category( "Data" )]
    public int RunningStatGroupLevel
    {
      get
      {
        object storedValue = this.GetPropertyValue( RunningStatGroupLevelPropertyKey );
        if( storedValue != PropertyNotSetObject )
          return( int )storedValue;

        return this.DefaultRunningStatGroupLevel;
      }
      set
      {
        // The int is boxed and compared with Equals, so assigning the level already stored is a
        // no-op.
        if( this.IsPropertyDefined( RunningStatGroupLevelPropertyKey ) && value.Equals( this.GetPropertyValue( RunningStatGroupLevelPropertyKey ) ) )
          return;

        this.SetPropertyValue( RunningStatGroupLevelPropertyKey, value );
        this.SmartInvalidate( false, true );
        this.OnRunningStatGroupLevelChanged( EventArgs.Empty );
      }
    }

    public void ResetRunningStatGroupLevel()
    {
      if( this.IsPropertyDefined( RunningStatGroupLevelPropertyKey ) )
      {
        this.RemovePropertyValue( RunningStatGroupLevelPropertyKey );
        this.SmartInvalidate( false, true );
        this.OnRunningStatGroupLevelChanged( EventArgs.Empty );      
      }
    }

    private bool ShouldSerializeRunningStatGroupLevel()
    {
      return this.IsPropertyDefined( RunningStatGroupLevelPropertyKey );
    }

    [Description( "Raised when the value of the RunningStatGroupLevel property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler RunningStatGroupLevelChanged
    {
      add
      {
        this.AddHandler( RunningStatGroupLevelChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( RunningStatGroupLevelChangedEventKey, value );
      }
    }
    private static readonly object RunningStatGroupLevelPropertyKey    = new object();
    private static readonly object RunningStatGroupLevelChangedEventKey = new object();
    /// <summary>
    /// Used when neither this property nor a token's level= option gives a level; it is passed
    /// unchanged to GetStatFunctionPreciseResult.
    /// </summary>
    protected virtual int DefaultRunningStatGroupLevel
    {
      get
      {
        return -1;
      }
    }
    protected virtual void OnRunningStatGroupLevelChanged( EventArgs e )
    {
      base.RaiseEvent( RunningStatGroupLevelChangedEventKey, e );
    }

    [Description( "The report style of the summary row." )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [Category( "Appearance" )]
    public new SummaryRowReportStyle ReportStyle
    {
      get
      {
        // The cast relies on CreateReportStyle supplying a SummaryRowReportStyle.
        return ( SummaryRowReportStyle )base.ReportStyle;
      }
    }

    internal override GridElementReportStyle CreateReportStyle()
    {
      return new SummaryRowReportStyle();
    }

    [Browsable( false )]
    public virtual string Text
    {
      // Builds the text by scanning TextFormat for pairs of percent signs: literal text is copied,
      // %% becomes one %, and anything between two signs is a token resolved by GetVariableText.
      // For example "Total: %SUM Amount% (%%)" yields "Total: ", the SUM result, " (", "%" and
      // ")".
      get
      {
        // Can only be in a group.

        if( ( ParentGroup == null ) || ( this.TextFormat.Length == 0 ) )
          return string.Empty;

        string formatString = this.TextFormat;

        StringBuilder s = new StringBuilder( formatString.Length );

        int tokenBeginIndex = 0;
        int tokenEndIndex   = formatString.IndexOf( '%' );

        while( tokenEndIndex != -1 )
        {
          s.Append( formatString.Substring( tokenBeginIndex, tokenEndIndex - tokenBeginIndex ) );
          
          tokenBeginIndex = tokenEndIndex + 1;
          tokenEndIndex   = formatString.IndexOf( '%', tokenBeginIndex );

          // The TextFormat setter rejects an odd number of percent signs and each loop pass
          // consumes exactly two, so a value set through it always finds a closing sign here.
          if( tokenEndIndex == -1 )
            throw new GridInternalException( "The value of the TextFormat property is set to an unexpected value : " + formatString + "." );

          if( tokenEndIndex == tokenBeginIndex )
          {
            // %% means % to appear in the Text.
            s.Append( '%' );
          }
          else
          {
            string sCurrentcommand = formatString.Substring( tokenBeginIndex, tokenEndIndex - tokenBeginIndex );
            s.Append( this.GetVariableText( sCurrentcommand ) );
          }

          // Resumes after the closing sign; whatever follows the last pair is appended after the
          // loop.
          tokenBeginIndex = tokenEndIndex + 1;
          tokenEndIndex   = formatString.IndexOf( '%', tokenBeginIndex );
        }

        s.Append( formatString.Substring( tokenBeginIndex ) );

        return s.ToString();
      }
    }

    [Description( "A string used to dynamically create the SummaryRow's text." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    public string TextFormat
    {
      get
      {
        object storedValue = this.GetPropertyValue( TextFormatPropertyKey );
        if( storedValue != PropertyNotSetObject )
          return( string )storedValue;

        return this.DefaultTextFormat;
      }
      set
      {
        // Null resets to DefaultTextFormat instead of being stored.
        if( value == null )
        {
          this.ResetTextFormat();
          return;
        }

        if( this.IsPropertyDefined( TextFormatPropertyKey ) && value.Equals( this.GetPropertyValue( TextFormatPropertyKey ) ) )
          return;

        int nbPercentCharacters = 0;
        foreach( char character in value.ToCharArray() )
        {
          if( character == '%' )
            nbPercentCharacters++;
        }

        // Only the count is checked: an even number guarantees that the Text getter pairs every
        // sign, but token contents are not validated until they are resolved.
        if( ( nbPercentCharacters % 2 ) != 0 )
          throw new ArgumentException( "The TextFormat property must contain an even number of percent (%) characters.", "TextFormat" );

        this.SetPropertyValue( TextFormatPropertyKey, value );
        this.SmartInvalidate( false, true );
        this.OnTextFormatChanged( EventArgs.Empty );
      }
    }

    protected virtual string DefaultTextFormat
    {
      get
      {
        return string.Empty;
      }
    }

    public void ResetTextFormat()
    {
      if( this.IsPropertyDefined( TextFormatPropertyKey ) )
      {
        this.RemovePropertyValue( TextFormatPropertyKey );
        this.SmartInvalidate( false, true );
        this.OnTextFormatChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeTextFormat()
    {
      return this.IsPropertyDefined( TextFormatPropertyKey );
    }

    private static readonly object TextFormatPropertyKey        = new object();

    [Description( "Raised when the value of the TextFormat property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler TextFormatChanged
    {
      add
      {
        this.AddHandler( TextFormatChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( TextFormatChangedEventKey, value );
      }
    }
    private static readonly object TextFormatChangedEventKey      = new object();
    protected virtual void OnTextFormatChanged( EventArgs e )
    {
      base.RaiseEvent( TextFormatChangedEventKey, e );
    }

    /// <summary>
    /// Layout result for one cell's title: the free area it is drawn in, relative to the row's left
    /// edge, and whether that area lies left of the cell (text aligned far, against the cell) or
    /// right of it (aligned near). It is a class, so the splitting step and PaintForeground change
    /// the Rectangle stored in the table.
    /// </summary>
    private class CellTitle
    {
      public Rectangle Rectangle;
      public bool    DisplayToLeft;

      public CellTitle( Rectangle rectangle, bool displayToLeft )
      {
        this.Rectangle = rectangle;
        this.DisplayToLeft = displayToLeft;
      }
    }

    /// <summary>
    /// Height is the largest of the base height, one line of the row font plus 2 pixels, and, in
    /// AllContent mode, each title's wrapped height within the width CalculateCellRectangles gives
    /// it.
    /// </summary>
    protected internal override int GetFittedDisplayHeight( AutoHeightMode mode, Graphics graphics, bool printing ) 
    {
      int maxHeight = base.GetFittedDisplayHeight( mode, graphics, printing );

      int textLineHeight = 0;
      textLineHeight = (int)Math.Ceiling( this.Font.GetHeight( graphics ) );
      textLineHeight += 2;
      if( textLineHeight > maxHeight )
        maxHeight = textLineHeight;

      

      if( mode == AutoHeightMode.AllContent )
      {
        SizeF sizeF = SizeF.Empty;

        Hashtable cellRectangles = this.CalculateCellRectangles();

        if( cellRectangles.Count > 0 )
        {
          int textHeight = 0;
          using(StringFormat stringFormat = this.GetDisplayStringFormat())
          {
            foreach( SummaryCell cell in this.Cells )
            {
              if( cell.Visible )
              {
                if( cell.TitleFormat.Length > 0 )
                {
                  if( cellRectangles.Contains( cell ) )
                  {
                    CellTitle cellTitle = (CellTitle)cellRectangles[ cell ];

                    // Alignment matches PaintForeground so the measured wrap equals the drawn one.
                    if( cellTitle.DisplayToLeft )
                      stringFormat.Alignment = StringAlignment.Far;
                    else
                      stringFormat.Alignment = StringAlignment.Near;

                    // Width is limited to the title area, so long titles wrap and make the row
                    // taller.
                    sizeF = graphics.MeasureString( cell.Title, cell.Font, new SizeF( cellTitle.Rectangle.Width, -1 ), stringFormat );

                    textHeight = (int)Math.Ceiling( sizeF.Height ) + 2;
                    if( textHeight > maxHeight )
                      maxHeight = textHeight;
                  }
                }
              }
            }
          }
        }
      }
      
      return maxHeight;
    }

    protected internal override void OnSiblingDataRowsChanged( EventArgs e )
    {
      // Statistics and row counts in Text depend on the sibling data rows, so a change there must
      // repaint this row.
      this.SmartInvalidate( false, true );

      base.OnSiblingDataRowsChanged( e );
    }

    protected internal override void PaintForeground( GridPaintEventArgs e )
    {
      base.PaintForeground( e );

      // Text is drawn before the title loop because both share one StringFormat, whose Alignment
      // the loop overwrites for each title.
      StatelessVisualGridElementStyle displayStyle = e.DisplayVisualStyle;

      using( Brush textBrush = new SolidBrush( displayStyle.ForeColor ) )
      {
        using( StringFormat stringFormat = this.GetStringFormat(
          displayStyle.HorizontalAlignment,
          displayStyle.VerticalAlignment,
          displayStyle.WordWrap,
          displayStyle.ClipPartialLine,
          displayStyle.Trimming ) )
        {
          if( this.TextFormat.Length > 0 )
          {            
            Rectangle textRect = e.DisplayRectangle;

            // Inset by one pixel on each side: a 100×20 display rectangle at (10,5) becomes 98×18
            // at (11,6).
            textRect.Width  -= 2;
            textRect.X      += 1;
            textRect.Height -= 2;
            textRect.Y      += 1;

            e.Graphics.DrawString( this.Text, displayStyle.Font, textBrush, textRect, stringFormat );
          }

          Hashtable cellRectangles = this.CalculateCellRectangles();

          if( cellRectangles.Count > 0 )
          {
            foreach( SummaryCell cell in this.Cells )
            {
              if( cell.Visible )
              {
                if( cell.TitleFormat.Length > 0 )
                {
                  if( cellRectangles.Contains( cell ) )
                  {
                    CellTitle cellTitle = ( CellTitle )cellRectangles[ cell ];

                    // Title rectangles are row-relative, so they are moved to the row's display
                    // position; changing them in place only affects this call's table, since
                    // CalculateCellRectangles builds new objects on each call.
                    cellTitle.Rectangle.Offset( e.DisplayRectangle.Location );
                    cellTitle.Rectangle.Inflate( -1, -1 );

                    if( cellTitle.DisplayToLeft )
                      stringFormat.Alignment = StringAlignment.Far;
                    else
                      stringFormat.Alignment = StringAlignment.Near;

                    e.Graphics.DrawString( cell.Title, displayStyle.Font, textBrush, cellTitle.Rectangle, stringFormat );
                  }
                }
              }
            }
          }
        }
      }

    }

    /// <summary>
    /// Resolves one token, starting from the row's RunningStatGroupLevel, which a level= option
    /// replaces. For example "SUM Amount format=C2 level=1" gives function SUM, field Amount,
    /// format C2 and level 1. The row's FormatProvider, possibly null, is passed on.
    /// </summary>
    protected virtual string GetVariableText( string variableName )
    {
      if( variableName == null )
        throw new ArgumentNullException( "variableName" );

      // If something is written after the function name and parameter, it will be ignored
      // (e.g. "Average LastName Hello!")
      // Function parameters can be join by spaces
      // (e.g. "SUM SalaryHours SalaryHours*SalaryRate")

      string functionName, fieldName, format;
      int level = this.RunningStatGroupLevel;
      ExtractParameters( variableName, out functionName, out fieldName, out format, ref level );

      return this.GetVariableTextCore( functionName, fieldName, format, level, this.FormatProvider );
    }

    /// <summary>
    /// Group-information names are handled first and answer even without a group; any other name is
    /// tried as a statistical function. An unknown name, or a statistic when the row lacks a parent
    /// grid or group, yields an empty string. functionName must already be uppercase, as
    /// ExtractParameters produces it.
    /// </summary>
    internal string GetVariableTextCore( string functionName, string fieldName, string format, int level, IFormatProvider provider )
    {
      if( functionName == null )
        throw new ArgumentNullException( "functionName" );

      if( fieldName == null )
        throw new ArgumentNullException( "fieldName" );

      if( format == null )
        throw new ArgumentNullException( "format" );

      Group summaryGroup = this.ParentGroup as Group;

      switch( functionName )
      {
        case "GROUPBYCOLUMNFIELDNAME":
          // An empty GroupBy is treated like a missing group.
          if( ( summaryGroup != null ) && ( summaryGroup.GroupBy != string.Empty ) )
            return summaryGroup.GroupBy;
          
          return "Unknown";

        case "GROUPKEY":
          if( ( summaryGroup != null ) && ( summaryGroup.Key != null ) )
            return summaryGroup.Key.ToString();

          return string.Empty;

        case "GROUPTITLE":
          if( summaryGroup != null )
            return summaryGroup.Title;

          return string.Empty;

        case "DATAROWCOUNT":
          int rowCount = 0;

          if( summaryGroup != null )
          {
            // Counts the group's sorted data rows; outside a group the grid's are counted, and
            // with neither the count stays 0.
            rowCount = summaryGroup.GetSortedDataRowCount( true );
          }
          else if( this.ParentGrid != null )
          {
            rowCount = this.ParentGrid.GetSortedDataRowCount( true );
          }

          // The provider only changes how the integer is printed; without one, ToString uses the
          // current culture.
          if( provider != null )
            return String.Format( provider, "{0}", rowCount );
          else
            return rowCount.ToString();          
        
        case "GROUPBYCOLUMNTITLE":
          Column columnBy = null;
          // The column is looked up by the GroupBy name in the group's own grid; a missing column
          // gives the fallback text.
          if( ( summaryGroup != null ) && ( summaryGroup.GroupBy != string.Empty ) && ( summaryGroup.ParentGrid != null ) )
            columnBy = summaryGroup.ParentGrid.Columns[ summaryGroup.GroupBy ];

          if( columnBy != null )
            return columnBy.Title;
          else
            return "Unknown grouping";
      }

      StatFunction function = SummaryRow.GetStatFunctionFromName( functionName );
      if( function != StatFunction.None )
      {
        // A statistic needs a field, so a bare "SUM" token shows "Unspecified field".
        if( fieldName.Length > 0 )
        {
          if( ( this.ParentGrid != null ) && ( this.ParentGroup != null ) )
          {
            Column column = this.ParentGrid.Columns[ fieldName ];
            // An unknown field name is echoed between # signs, so "SUM Amout" shows "#Amout#".
            if( column == null )
              return "#" + fieldName + "#";

            object value = null;

            try
            {
              // The parent group computes the statistic for the column's data type at the chosen
              // level.
              value = this.ParentGroup.GetStatFunctionPreciseResult(
                function,
                column.DataType,
                fieldName,
                level );
            }
            catch( System.OverflowException )
            {
              // An overflow shows the control's OverflowErrorText, or "(Overflow)" when the row is
              // in no control, instead of propagating.
              GridControl gridControl = this.GridControl;
              return ( gridControl == null ) ? "(Overflow)" : gridControl.OverflowErrorText;
            }

            // Builds a composite format: format C2 gives "{0:C2}", an empty format gives "{0}".
            string formatString = format.Length > 0 ? "{0:"+format+"}" : "{0}";

            // Provider precedence is the argument, then the column's FormatProvider, then the
            // current culture.
            if( provider == null )
              provider = column.FormatProvider;

            if( provider != null )
              return String.Format(provider, formatString, value);
            else
              return String.Format(CultureInfo.CurrentCulture, formatString, value );
          }
        }
        else
        {
          return "Unspecified field";
        }
      }

      return string.Empty;
    }

    /// <summary>
    /// Built on first use and shared by all rows; the pattern never changes, so it is compiled
    /// once.
    /// </summary>
    private static Regex s_regex = null;
    /// <summary>
    /// The outputs start empty and level keeps its incoming value, so a token that does not match
    /// yields an empty function name, which GetVariableTextCore turns into an empty string.
    /// </summary>
    internal static void ExtractParameters(string variableName, out string functionName, out string fieldName, out string format, ref int level )
    {
      functionName    = string.Empty;
      fieldName       = string.Empty;
      format          = string.Empty;

      // The pattern takes a word as function name, optional colons, a field that is a word or a
      // quoted string (for names with spaces, as in AVG "Unit Price"), then optional level=N and
      // format=X options, with level allowed before or after format. Matching ignores case, so
      // LEVEL= and Format= also work.
      if( s_regex == null )
      {
        // If something is written after the function name and parameter, it will be ignored
        // (e.g. "Average LastName Hello!")
        // Function parameters can be join by spaces
        // (e.g. "SUM SalaryHours SalaryHours*SalaryRate")
        s_regex = new Regex( @"^" +
          @"\s*(?<FctName>\w+)" + 
          @"\s*:*\s*" + 
          @"((?<FieldName>\w+)|(\""(?<FieldName>.+?)\""))*" +
          @"(\s+level\s*=\s*(?<Level>(\d+|-\d+)))*" + 
          @"(\s+format\s*=\s*((\""(?<Format>.+?)\"")|(?<Format>\w+)))*" + 
          @"(\s+level\s*=\s*(?<Level>(\d+|-\d+)))*" +
          @"\s*$",
          RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant );
      }

      Match match = s_regex.Match( variableName );

      if( match.Success )
      {
        // Result("${Name}") gives the group's last capture, or an empty string when it captured
        // nothing. The function name is uppercased invariantly to match the switch labels; field
        // and format keep their case.
        functionName = match.Result( "${FctName}" ).ToUpper( CultureInfo.InvariantCulture );
        fieldName    = match.Result( "${FieldName}" );
        format       = match.Result( "${Format}" );
        string levelStr = match.Result( "${Level}" );
        // The pattern admits only an optional minus and digits here; with no level option the
        // incoming level stays.
        if( levelStr.Length > 0 )
          level = int.Parse( levelStr );
      }
    }

    /// <summary>
    /// Walks columns in visible order and gives each titled summary cell an area of free space
    /// beside it: the summed widths of adjacent columns whose cells are invisible or untitled. A
    /// cell going left takes the gap just passed. Other cells become pending and take the gap after
    /// them, or, if that is empty and they are PreferablyRight, the gap before. Rectangles are
    /// row-relative, span the row height and start after the fixed column splitter when it is
    /// paintable.
    /// </summary>
    internal Hashtable CalculateCellRectangles()
    {
      Hashtable cellRectangles = new Hashtable( this.Cells.Count );

      DetailGrid parentGrid = this.ParentGrid;

      SummaryCell currentCell = null;
      SummaryCell pendingCell = null;

      Column currentColumn = null;
      Rectangle cellRect = new Rectangle( 0, 0, 0, this.Height );
      Rectangle pendingRect = cellRect;

      // With no parent grid there is no column layout, so the table is empty and no title is
      // drawn.
      if( parentGrid == null )
        return cellRectangles;

      FixedColumnSplitter fixedColumnSplitter = parentGrid.FixedColumnSplitter;

      if( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
        cellRect.X += fixedColumnSplitter.Width;

      ColumnList columns = parentGrid.Columns;

      int count = columns.Count;
      for( int i = 0; i < count; i++ )
      {
        currentColumn = columns.GetColumnAtVisibleIndex( i );

        DataBoundColumn dataBoundColumn = currentColumn as DataBoundColumn;

        // Unlinked data-bound columns and hidden columns take no space, unlike untitled cells,
        // whose column width is added to the current gap.
        if( dataBoundColumn != null )
        {
          if( !dataBoundColumn.Linked )
            continue;
        }

        if( currentColumn.Visible == false )
          continue;

        currentCell = ( SummaryCell )this.Cells[ currentColumn.Index ];

        if( ( currentCell.Visible == false ) || ( currentCell.TitleFormat.Length == 0 ) )
        {
          cellRect.Width += currentColumn.Width;
          continue;
        }

        // A new titled cell closes the gap after the pending one. The pending cell takes that gap
        // if it is wider than zero; otherwise a PreferablyRight cell falls back to the gap before
        // it, and any other pending cell gets no title area.
        if( pendingCell != null )
        {
          if( cellRect.Width > 0 )
          {
            cellRectangles[ pendingCell ] = new CellTitle( cellRect, false );
          }
          else if( ( pendingCell.TitlePosition == TitlePosition.PreferablyRight ) && ( pendingRect.Width > 0 ) )
          {
            cellRectangles[ pendingCell ] = new CellTitle( pendingRect, true );
          }
        }

        // AlwaysLeft goes left even into a zero-width gap; PreferablyLeft goes left only when the
        // gap before it is wider than zero; any other position waits for the next gap.
        bool displayToLeft = ( currentCell.TitlePosition == TitlePosition.AlwaysLeft ) || ( ( currentCell.TitlePosition == TitlePosition.PreferablyLeft ) && ( cellRect.Width > 0 ) );

        if( displayToLeft == false )
        {
          pendingCell = currentCell;
        }
        else
        {
          cellRectangles[ currentCell ] = new CellTitle( cellRect, true );
          pendingCell = null;
        }

        // pendingRect keeps the gap before the current cell for the PreferablyRight fallback, and
        // the next gap starts just past the current column.
        pendingRect = cellRect;
        cellRect.X += cellRect.Width + currentColumn.Width;
        cellRect.Width = 0;
      }

      // The last pending cell takes the gap running to the end of the columns, with the same
      // fallback.
      if( pendingCell != null )
      {
        if( cellRect.Width > 0 )
        {
          cellRectangles[ pendingCell ] = new CellTitle( cellRect, false );
        }
        else if( ( pendingCell.TitlePosition == TitlePosition.PreferablyRight ) && ( pendingRect.Width > 0 ) )
        {
          cellRectangles[ pendingCell ] = new CellTitle( pendingRect, true );
        }
      }

      // Check for cells having the exact same rectangles.
      // If so, split the cell space in half.

      foreach( Cell originCell in cellRectangles.Keys )
      {
        foreach( Cell newCell in cellRectangles.Keys )
        {
          if( originCell == newCell )
            continue;

          CellTitle originCellTitle = ( CellTitle )cellRectangles[ originCell ];
          CellTitle newCellTitle = ( CellTitle )cellRectangles[ newCell ];

          // Identical areas arise when a pending cell and the next cell both claim the gap between
          // them. For a gap at X 80 of width 60, the cell titled to its right keeps X 80 with
          // width 30, and the left-titled cell gets X 111 with width 30. After the split the two
          // rectangles differ, so the pair is not split again.
          if( originCellTitle.Rectangle == newCellTitle.Rectangle )
          {
            if( originCellTitle.DisplayToLeft )
            {
              originCellTitle.Rectangle.X += ( ( originCellTitle.Rectangle.Width / 2 ) + 1 );
            }
            else
            {
              newCellTitle.Rectangle.X += ( ( newCellTitle.Rectangle.Width / 2 ) + 1 );
            }

            originCellTitle.Rectangle.Width /= 2;
            newCellTitle.Rectangle.Width -= originCellTitle.Rectangle.Width;

            break;
          }
        }
      }

      return cellRectangles;
    }

    /// <summary>
    /// Maps an uppercase function name to its StatFunction; any other name, including a lowercase
    /// one, gives None, which GetVariableTextCore treats as no statistic.
    /// </summary>
    internal static StatFunction GetStatFunctionFromName( string functionName )
    {
      switch( functionName )
      {
        case "COUNT":  return StatFunction.Count;
        case "MIN":    return StatFunction.Minimum;
        case "MAX":    return StatFunction.Maximum;
        case "SUM":    return StatFunction.Sum;
        case "AVG":    return StatFunction.Average;
        case "STDEV":  return StatFunction.StandardDeviation;
        case "STDEVP": return StatFunction.StandardDeviationPopulation;
        case "VAR":    return StatFunction.Variance;
        case "VARP":   return StatFunction.VariancePopulation;
        case "MEDIAN": return StatFunction.Median;
        case "MODE":   return StatFunction.Mode;
        case "GEOMEAN": return StatFunction.GeometricMean;
        case "HARMEAN": return StatFunction.HarmonicMean;
        case "RMS": return StatFunction.RootMeanSquare;
        default:       return StatFunction.None;
      }
    }

    /// <summary>
    /// Maps a StatFunction to the Type of its function class; None or any unlisted value throws
    /// GridInternalException.
    /// </summary>
    internal static Type GetStatFunctionType( StatFunction statFunction )
    {
      switch( statFunction )
      {
        case StatFunction.Count: return CountFunction.CountFunctionType;
        case StatFunction.Minimum: return MinimumFunction.MinimumFunctionType;
        case StatFunction.Maximum: return MaximumFunction.MaximumFunctionType;
        case StatFunction.Sum: return SumFunction.SumFunctionType;
        case StatFunction.Average: return AverageFunction.AverageFunctionType;
        case StatFunction.StandardDeviation: return StandardDeviationFunction.StandardDeviationFunctionType;
        case StatFunction.StandardDeviationPopulation: return StandardDeviationPopulationFunction.StandardDeviationPopulationFunctionType;
        case StatFunction.Variance: return VarianceFunction.VarianceFunctionType;
        case StatFunction.VariancePopulation: return VariancePopulationFunction.VariancePopulationFunctionType;
        case StatFunction.Median: return MedianFunction.MedianFunctionType;
        case StatFunction.Mode: return ModeFunction.ModeFunctionType;
        case StatFunction.GeometricMean: return GeometricMeanFunction.GeometricMeanFunctionType;
        case StatFunction.HarmonicMean: return HarmonicMeanFunction.HarmonicMeanFunctionType;
        case StatFunction.RootMeanSquare: return RootMeanSquareFunction.RootMeanSquareFunctionType;
        default: throw new GridInternalException( "StatFunction is not valid" );
      }
    }

  }
}
