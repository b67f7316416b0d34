/*
 * StyleSheet groups one style object per kind of grid element and can read and write itself as XML
 * through XmlSerializer. The stock sheets are read on demand from XML resources embedded in this
 * assembly and kept in static fields, while Default builds a new empty sheet on each call. To
 * style a grid, ApplyToGroupList walks groups and their subgroups depth first. It calls
 * ApplyToGroup, which styles the group, its side margin and its header and footer rows;
 * ApplyToRowList picks each row's style by row type and otherwise uses the style it was given.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Xceed.Grid;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
  public class StyleSheet : ICloneable
  {
    /// <summary>
    /// The resource name is built from the sheet name, so "Tan" becomes
    /// "Xceed.Grid.StyleSheets.Tan.xml". If no such resource exists, GetManifestResourceStream
    /// returns null and Load(Stream) throws ArgumentNullException.
    /// </summary>
    private static StyleSheet LoadStockStyleSheet( string name )
    {
      using( Stream s = StyleSheetType.Assembly.GetManifestResourceStream( "Xceed.Grid.StyleSheets." + name + ".xml" ) )
      {
        return StyleSheet.Load( s );
      }
    }

    // -------- STOCK STYLE SHEETS -----------

    public static StyleSheet Default
    {
      get
      {
        // A new instance on each call, so changes to the returned sheet never reach other callers;
        // every style in it is a fresh default.
        return new StyleSheet();
      }
    }

    /// <summary>
    /// This and every other stock property below load their resource on first access and cache it.
    /// Later accesses return that same instance, so a change made to it shows up for every caller.
    /// </summary>
    public static StyleSheet WinForm
    {
      get
      {
        if( _WinForm == null )
          _WinForm = LoadStockStyleSheet( "WinForm" );
        return _WinForm;
      }
    }

    public static StyleSheet Xceed
    {
      get
      {
        if( _Xceed == null )
          _Xceed = LoadStockStyleSheet( "Xceed" );
        return _Xceed;
      }
    }

    public static StyleSheet Tan
    {
      get
      {
        if( _Tan == null )
          _Tan = LoadStockStyleSheet( "Tan" );
        return _Tan;
      }
    }

    public static StyleSheet Classic
    {
      get
      {
        if( _Classic == null )
          _Classic = LoadStockStyleSheet( "Classic" );
        return _Classic;
      }
    }

    public static StyleSheet Document
    {
      get
      {
        if( _Document == null )
          _Document = LoadStockStyleSheet( "Document" );
        return _Document;
      }
    }

    public static StyleSheet Gradient
    {
      get
      {
        if( _Gradient == null )
          _Gradient = LoadStockStyleSheet( "Gradient" );
        return _Gradient;
      }
    }

    public static StyleSheet Army
    {
      get
      {
        if( _Army == null )
          _Army = LoadStockStyleSheet( "Army" );
        return _Army;
      }
    }

    public static StyleSheet InverseGreen
    {
      get
      {
        if( _InverseGreen == null )
          _InverseGreen = LoadStockStyleSheet( "InverseGreen" );
        return _InverseGreen;
      }
    }

    public static StyleSheet Sunshine
    {
      get
      {
        if( _Sunshine == null )
          _Sunshine = LoadStockStyleSheet( "Sunshine" );
        return _Sunshine;
      }
    }

    public static StyleSheet Terminal
    {
      get
      {
        if( _Terminal == null )
          _Terminal = LoadStockStyleSheet( "Terminal" );
        return _Terminal;
      }
    }

    public static StyleSheet TheBlues
    {
      get
      {
        if( _TheBlues == null )
          _TheBlues = LoadStockStyleSheet( "TheBlues" );
        return _TheBlues;
      }
    }

    public static StyleSheet TheLargeBlues
    {
      get
      {
        if( _TheLargeBlues == null )
          _TheLargeBlues = LoadStockStyleSheet( "TheLargeBlues" );
        return _TheLargeBlues;
      }
    }

    public static StyleSheet Office2007Blue
    {
      get
      {
        if( _Office2007Blue == null )
          _Office2007Blue = LoadStockStyleSheet( "Office2007Blue" );
        return _Office2007Blue;
      }
    }

    public static StyleSheet Office2007Gray
    {
      get
      {
        if( _Office2007Gray == null )
          _Office2007Gray = LoadStockStyleSheet( "Office2007Gray" );
        return _Office2007Gray;
      }
    }

    // -------- PUBLIC PROPERTIES -----------

    public GridStyle Grid
    {
      get
      {
        return m_grid;
      }
      set
      {
        // A null value is swapped for a new default style so the field stays non-null. The Apply
        // methods below call Apply on these styles without checking for null; the other setters
        // keep the same rule.
        m_grid = ( value != null ) ? value : new GridStyle();
      }
    }

    public VisualGridElementStyle FixedHeader
    {
      get
      {
        return m_fixedHeader;
      }
      set
      {
        m_fixedHeader = ( value != null ) ? value : new VisualGridElementStyle();
      }
    }

    public VisualGridElementStyle FixedFooter
    {
      get
      {
        return m_fixedFooter;
      }
      set
      {
        m_fixedFooter = ( value != null ) ? value : new VisualGridElementStyle();
      }
    }

    public VisualGridElementStyle GridHeader
    {
      get
      {
        return m_gridHeader;
      }
      set
      {
        m_gridHeader = ( value != null ) ? value : new VisualGridElementStyle();
      }
    }

    public VisualGridElementStyle GridFooter
    {
      get
      {
        return m_gridFooter;
      }
      set
      {
        m_gridFooter = ( value != null ) ? value : new VisualGridElementStyle();
      }
    }

    public VisualGridElementStyle ColumnManagerRow
    {
      get
      {
        return m_columnManagerRow;
      }
      set
      {
        m_columnManagerRow = ( value != null ) ? value : new VisualGridElementStyle();
      }
    }

    public GridElementStyle Group
    {
      get
      {
        return m_group;
      }
      set
      {
        m_group = ( value != null ) ? value : new GridElementStyle();
      }
    }

    public VisualGridElementStyle GroupMargin
    {
      get
      {
        return m_groupMargin;
      }
      set
      {
        m_groupMargin = ( value != null ) ? value : new VisualGridElementStyle();
      }
    }

    public VisualGridElementStyle GroupManagerRow
    {
      get
      {
        return m_groupManagerRow;
      }
      set
      {
        m_groupManagerRow = ( value != null ) ? value : new VisualGridElementStyle();
      }
    }

    public VisualGridElementStyle GroupHeader
    {
      get
      {
        return m_groupHeader;
      }
      set
      {
        m_groupHeader = ( value != null ) ? value : new VisualGridElementStyle();
      }
    }

    public VisualGridElementStyle GroupFooter
    {
      get
      {
        return m_groupFooter;
      }
      set
      {
        m_groupFooter = ( value != null ) ? value : new VisualGridElementStyle();
      }
    }

    /// <summary>
    /// There is no setter, so the list object is fixed for the life of the sheet and only its
    /// contents change. XmlSerializer fills such a read-only collection property by adding items to
    /// the existing list.
    /// </summary>
    public VisualGridElementStyleList DataRows
    {
      get
      {
        return m_dataRows;
      }
    }

    public VisualGridElementStyle RowSelectorPane
    {
      get
      {
        return m_rowSelectorPane;
      }
      set
      {
        m_rowSelectorPane = ( value != null ) ? value : new VisualGridElementStyle();
      }
    }

    public VisualGridElementStyle InsertionRow
    {
      get
      {
        return m_insertionRow;
      }
      set
      {
        m_insertionRow = ( value != null ) ? value : new VisualGridElementStyle();
      }
    }

    public GroupByRowStyle GroupByRow
    {
      get
      {
        return m_groupByRow;
      }
      set
      {
        m_groupByRow = ( value != null ) ? value : new GroupByRowStyle();
      }
    }

    // -------- PUBLIC METHODS -----------

    public object Clone()
    {
      // This is a shallow copy, so the clone shares its style objects and the DataRows list with
      // the original. Editing a property of a style changes both sheets, while replacing a whole
      // style through a setter changes only one.
      return this.MemberwiseClone();
    }

    public static StyleSheet Load( string fileName )
    {
      // FileMode.Open throws if the file is missing, and FileShare.Read lets other readers open it
      // at the same time. Errors from opening the file come before Load(Stream), so they are not
      // wrapped in GridException.
      using( FileStream s = new FileStream( fileName, FileMode.Open, FileAccess.Read, FileShare.Read ) )
      {
        return StyleSheet.Load( s );
      }
    }

    public static StyleSheet Load( Stream stream )
    {
      // The null check sits outside the try, so ArgumentNullException reaches the caller as is
      // instead of being wrapped.
      if( stream == null )
        throw new ArgumentNullException( "stream" );

      // Any deserialization failure, such as malformed XML, is rethrown as a GridException with
      // the original exception kept as the inner exception.
      try
      {
        XmlSerializer serializer = new XmlSerializer( StyleSheet.StyleSheetType );
        return (StyleSheet) serializer.Deserialize( stream );
      }
      catch( Exception ex )
      {
        throw new GridException( "The style sheet could not be loaded.", ex );
      }
    }

    public void Save( string fileName, bool replaceIfExists )
    {
      // When replaceIfExists is false, CreateNew throws if the file already exists. When it is
      // true, Create overwrites and truncates an existing file.
      using( FileStream s = new FileStream( fileName, replaceIfExists ? FileMode.Create : FileMode.CreateNew, FileAccess.Write, FileShare.Read ) )
      {
        this.Save( s );
      }
    }

    public void Save( Stream stream )
    {
      if( stream == null )
        throw new ArgumentNullException( "stream" );

      // Serialization errors are wrapped the same way as in Load, with the cause kept as the inner
      // exception.
      try
      {
        XmlSerializer serializer = new XmlSerializer( StyleSheet.StyleSheetType );
        serializer.Serialize( stream, this );
      }
      catch( Exception ex )
      {
        throw new GridException( "The style sheet could not be saved.", ex );
      }
    }

    // -------- INTERNAL METHODS -----------

    internal void ApplyToRowList( RowList rowList, GridElementStyle commonStyle )
    {
      if( rowList == null )
        throw new ArgumentNullException( "rowList" );

      // The type checks run in order and only the first match applies. A row that is none of the
      // four special types gets commonStyle, or is left untouched when commonStyle is null. For
      // example, ApplyToGroup passes GroupHeader, so a plain row among a group's header rows takes
      // GroupHeader while a ColumnManagerRow there takes ColumnManagerRow.
      foreach( Row oRow in rowList )
      {
        if( oRow is ColumnManagerRow )
          this.ColumnManagerRow.Apply( oRow );
        else if( oRow is GroupManagerRow )
          this.GroupManagerRow.Apply( oRow );
        else if( oRow is InsertionRow )
          this.InsertionRow.Apply( oRow );
        else if( oRow is GroupByRow )
        {
          this.GroupByRow.Apply( oRow );
          // GroupTemplate is only read after the cast; a null template is skipped.
          Group template = ( (GroupByRow) oRow ).GroupTemplate;
          if( template != null )
          {
            // This is very important. Applying the StyleSheet to the Group template
            // to get a look similar to other Groups in the grid even if they have
            // not used yet.
            this.ApplyToGroup( template );
          }
        }
        else
        {
          if( commonStyle != null )
            commonStyle.Apply( oRow );
        }
      }
    }

    internal void ApplyToGroup( Group group )
    {
      // The group style goes on first, then the margin, then the header and footer rows. A group
      // with no SideMargin gets no margin style.
      this.Group.Apply( group );

      if( group.SideMargin != null )
        this.GroupMargin.Apply( group.SideMargin );
      
      // Header rows use GroupHeader and footer rows use GroupFooter for any row that is not one of
      // the special row types.
      this.ApplyToRowList( group.HeaderRows, this.GroupHeader );
      this.ApplyToRowList( group.FooterRows, this.GroupFooter );
    }

    internal void ApplyToGroupList( ReadOnlyGroupList groupList )
    {
      // The walk is pre-order: each group is styled before its subgroups, and recursion goes as
      // deep as the groups are nested.
      foreach( Group group in groupList )
      {
        this.ApplyToGroup( group );
        ReadOnlyGroupList subGroupList = group.Groups;
        
        // Leaf groups have an empty Groups list, so the recursion stops there.
        if( subGroupList.Count > 0 )
          this.ApplyToGroupList( subGroupList );
      }
    }

    // -------- PRIVATE MEMBERS -----------

    internal static readonly Type StyleSheetType = typeof( StyleSheet );

    /// <summary>
    /// Each field starts as a new default style, so a new sheet has every style set before any
    /// setter or deserialization runs.
    /// </summary>
    private GridStyle m_grid = new GridStyle();
    private VisualGridElementStyle m_fixedHeader = new VisualGridElementStyle();
    private VisualGridElementStyle m_fixedFooter = new VisualGridElementStyle();
    private VisualGridElementStyle m_gridHeader = new VisualGridElementStyle();
    private VisualGridElementStyle m_gridFooter = new VisualGridElementStyle();
    private VisualGridElementStyle m_columnManagerRow = new VisualGridElementStyle();
    private GridElementStyle m_group = new GridElementStyle();
    private VisualGridElementStyle m_groupMargin = new VisualGridElementStyle();
    private VisualGridElementStyle m_groupManagerRow = new VisualGridElementStyle();
    private VisualGridElementStyle m_groupHeader = new VisualGridElementStyle();
    private VisualGridElementStyle m_groupFooter = new VisualGridElementStyle();
    private VisualGridElementStyleList m_dataRows = new VisualGridElementStyleList();
    private VisualGridElementStyle m_rowSelectorPane = new VisualGridElementStyle();
    private VisualGridElementStyle m_insertionRow = new VisualGridElementStyle();
    private GroupByRowStyle m_groupByRow = new GroupByRowStyle();

    /// <summary>
    /// Stock sheet caches stay null until their property is first read, which then fills them from
    /// the embedded resource.
    /// </summary>
    private static StyleSheet _WinForm = null;
    private static StyleSheet _Xceed = null;
    private static StyleSheet _Tan = null;
    private static StyleSheet _Classic = null;
    private static StyleSheet _Document = null;
    private static StyleSheet _Gradient = null;
    private static StyleSheet _Army = null;
    private static StyleSheet _InverseGreen = null;
    private static StyleSheet _Sunshine = null;
    private static StyleSheet _Terminal = null;
    private static StyleSheet _TheBlues = null;
    private static StyleSheet _TheLargeBlues = null;
    private static StyleSheet _Office2007Blue = null;
    private static StyleSheet _Office2007Gray = null;
  }
}
