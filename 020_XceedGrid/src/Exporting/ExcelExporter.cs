/*
 * Writes a grid's visible rows through an XmlWriter as an XML Spreadsheet document, made of
 * Workbook, Styles, Worksheet, Table, Column, Row and Cell elements in the office spreadsheet
 * namespace. Export checks its arguments and sets up per-export state: the root grid, a dictionary
 * of distinct cell styles, a list of column widths and a Graphics for measuring text.
 * WriteDocument then runs a gathering pass over visible rows and detail grids, and afterwards
 * writes styles, columns and rows in document order. Each Workbook, Worksheet, Table, Column, Row
 * and Cell start raises a Writing event whose handlers may change the attributes before they are
 * written. Options live in a lazily created property table and cannot be changed while an export
 * runs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml;
using Xceed.Utils.Collections;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Exporting;
using System.Globalization;

namespace Xceed.Grid.Exporting

{
  /// <summary>
  /// The Graphics held in m_graphics exists only for the span of one Export call and is disposed in
  /// its finally block, so the type owns a disposable field only while exporting.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable" )]
  public class ExcelExporter
  {
    #region Constructors

    /// <summary>
    /// The custom style list is the only state created here and lives as long as the exporter;
    /// everything used while writing is created per export.
    /// </summary>
    public ExcelExporter()
    {
      m_customStyleList = new CustomStyleList( this );
    }


    #endregion Constructors

    #region Methods


    /// <summary>
    /// Maps a CLR type to the ss:Type string written on each Data element. A Nullable&lt;T&gt; is
    /// unwrapped first, the listed numeric types give Number, bool gives Boolean, and any other
    /// type, such as DateTime or string, gives String.
    /// </summary>
    private static string GetSpreadsheetDataType( Type dataType )
    {
      // For int? the type is generic with definition Nullable<>, so it becomes int and then maps
      // to Number.
      if( ( dataType.IsGenericType ) && ( dataType.GetGenericTypeDefinition() == typeof( Nullable<> ) ) )
      {
        dataType = Nullable.GetUnderlyingType( dataType );
      }

      if( ( dataType == typeof( int ) )
       || ( dataType == typeof( double ) )
       || ( dataType == typeof( decimal ) )
       || ( dataType == typeof( float ) )
       || ( dataType == typeof( short ) )
       || ( dataType == typeof( Single ) )
       || ( dataType == typeof( ushort ) )
       || ( dataType == typeof( uint ) )
       || ( dataType == typeof( ulong ) )
       || ( dataType == typeof( short ) )
       || ( dataType == typeof( long ) ) )
      {
        return ExcelNumberDataType;
      }

      if( dataType == typeof( bool ) )
      {
        return ExcelBooleanDataType;
      }

      return ExcelStringDataType;
    }

    /// <summary>
    /// In DisplayText mode the written value is the grid's display text, so the type is String
    /// whatever the value holds. Otherwise the runtime type of the value decides, falling back to
    /// the column's declared DataType when the value is null.
    /// </summary>
    private static string GetSpreadsheetDataType( Cell cell, CellDataFormat cellDataFormat )
    {
      if( cellDataFormat == CellDataFormat.DisplayText )
        return ExcelStringDataType;

      // DBNull.Value is not null, so a cell holding it takes the DBNull type and is typed String.
      if( cell.Value != null )
        return GetSpreadsheetDataType( cell.Value.GetType() );

      return GetSpreadsheetDataType( cell.ParentColumn.DataType );
    }

    /// <summary>
    /// Delegates to the DetailGrid overload with the control's root grid after its own null check.
    /// </summary>
    public void Export( GridControl gridControl, string filename )
    {
      if( gridControl == null )
        throw new ArgumentNullException( "gridControl" );

      this.Export( gridControl.RootGrid, filename );
    }

    /// <summary>
    /// Writes a file through the stream overload, passing false for closeOutputStream because the
    /// using block disposes the FileStream itself.
    /// </summary>
    public void Export( DetailGrid detailGrid, string filename )
    {
      if( detailGrid == null )
      {
        throw new ArgumentNullException( "DetailGrid cannot be null", "detailGrid" );
      }

      // FileMode.Create truncates an existing file, so a failed export can leave a partly written
      // file behind.
      using( FileStream fileStream = new FileStream( filename, FileMode.Create ) )
        this.Export( detailGrid, fileStream, false );
    }

    /// <summary>
    /// This overload closes the caller's stream when the writer closes; the overload below lets the
    /// caller keep it open.
    /// </summary>
    public void Export( GridControl gridControl, Stream stream )
    {
      if( gridControl == null )
        throw new ArgumentNullException( "gridControl" );

      this.Export( gridControl.RootGrid, stream, true );
    }

    public void Export( GridControl gridControl, Stream stream, bool closeOutputStream )
    {
      if( gridControl == null )
        throw new ArgumentNullException( "gridControl" );

      this.Export( gridControl.RootGrid, stream, closeOutputStream );
    }

    /// <summary>
    /// Relies on the overload below for every argument check.
    /// </summary>
    public void Export( DetailGrid detailGrid, Stream stream )
    {
      this.Export( detailGrid, stream, true );
    }

    /// <summary>
    /// Validates in order (grid, owning control, license, stream, writability), then sets the
    /// per-export fields that the writing methods share, writes the document, and always resets
    /// those fields. Exceptions from argument checks before the try reach the caller unchanged.
    /// </summary>
    public void Export( DetailGrid detailGrid, Stream stream, bool closeOutputStream )
    {
      if( detailGrid == null )
        throw new ArgumentNullException( "DetailGrid cannot be null", "detailGrid" );

      if( detailGrid.GridControl == null )
        throw new ArgumentException( "DetailGrid must belong to a GridControl." );

      detailGrid.GridControl.VerifyLicense( FeatureID.ExcelExporter );

      if( stream == null )
        throw new ArgumentNullException( "Destination stream cannot be null", "stream" );

      if( !stream.CanWrite )
        throw new ArgumentException( "Destination stream cannot be written to.", "stream" );

      // While this is set, every property setter and Reset method throws, so options cannot change
      // between the gathering pass and the writing pass.
      m_exportInProgress = true;

      m_rootGrid = detailGrid;
      // A fresh dictionary per export means styles gathered from an earlier grid never appear in
      // this document.
      m_gridStyleDictionary = new GridStyleDictionary( this );
      // The capacity is only a hint; GatherExportInformation fills the list with one width per
      // spreadsheet column.
      m_spreadsheetColumnWidths = new ArrayList( m_rootGrid.Columns.Count );
      // Used only to measure column titles during the gathering pass.
      m_graphics = m_rootGrid.GridControl.CreateGraphics();

      try
      {
        // Joined mode positions detail columns from the synchronized root grid's templates (see
        // GetSpreadsheetColumnIndex), so it is refused when the control does not synchronize
        // detail grids. Because this throw is inside the try, the caller sees it as the inner
        // exception of the generic exception below.
        if( ( this.IncludeDetailGrids == true )
         && ( this.DetailGridsMode == DetailGridsMode.Joined )
         && ( m_rootGrid.GridControl.SynchronizeDetailGrids == false ) )
        {
          throw new InvalidOperationException( "Cannot join DetailGrids when SynchronizeDetailGrid is set to false on the gridControl being exported." );
        }

        // CloseOutput decides whether closing the XmlWriter also closes the destination stream;
        // Indent only adds line breaks and indentation to the output.
        XmlWriterSettings xmlSettings = new XmlWriterSettings();
        {
          xmlSettings.CloseOutput = closeOutputStream;
          xmlSettings.Indent = true;
        }

        // Assigned before WriteDocument because every writing method reads m_xmlWriter rather than
        // receiving it.
        m_xmlWriter = XmlWriter.Create( stream, xmlSettings );

        this.WriteDocument();

        // Closing flushes buffered output to the stream, and with CloseOutput set also closes the
        // stream.
        m_xmlWriter.Close();
      }
      catch( Exception ex )
      {
        // Every failure inside the try, including a handler's exception from a Writing event,
        // reaches the caller as the inner exception of this one.
        throw new InvalidOperationException( "An exception occurred while exporting.", ex );
      }
      finally
      {
        // Clearing all per-export state lets the same instance export again and unlocks the
        // setters.
        m_rootGrid = null;
        m_gridStyleDictionary.Clear();
        m_gridStyleDictionary = null;
        m_spreadsheetColumnWidths = null;
        m_graphics.Dispose();
        m_graphics = null;
        // Reset so that a row left open by a failed export does not make the next export's first
        // WriteSpreadsheetRow skip its StartWritingRow.
        m_rowStarted = false;

        m_exportInProgress = false;
      }
    }

    #endregion Methods

    #region Properties

    /// <summary>
    /// Returns the stored style or, when none is stored, DefaultColumnHeaderStyle, which is null in
    /// this class; header cells then carry no StyleID.
    /// </summary>
    public ExcelStyle ColumnHeaderStyle
    {
      get
      {
        object value = this.GetPropertyValue( ColumnHeaderStylePropertyKey );

        if( value != null )
          return ( ExcelStyle )value;

        return this.DefaultColumnHeaderStyle;
      }

      set
      {
        if( m_exportInProgress )
        {
          throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );
        }

        ExcelStyle previousValue = this.GetPropertyValue( ColumnHeaderStylePropertyKey ) as ExcelStyle;
        // value.Equals runs on the new value, so a null value throws NullReferenceException here;
        // ResetColumnHeaderStyle returns the property to its default. An equal style changes
        // nothing and raises no event.
        if( value.Equals( previousValue ) )
          return;

        // The style being replaced gives up its ID, and the new one takes "header1", the ID that
        // WriteStyle emits and that header cells reference through StyleID.
        if( previousValue != null )
          previousValue.SetID( string.Empty );

        value.SetID( DefaultColumnHeaderStyleID );
        this.Properties[ ColumnHeaderStylePropertyKey ] = value;

        this.OnColumnHeaderStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Because this is null, WriteDocument's first Styles condition holds only when a header style
    /// was assigned or a subclass overrides this.
    /// </summary>
    protected virtual ExcelStyle DefaultColumnHeaderStyle
    {
      get
      {
        return null;
      }
    }

    /// <summary>
    /// Removing the stored value makes the getter fall back to the default; the change event fires
    /// only when something was actually stored. The other Reset methods follow the same pattern.
    /// </summary>
    public void ResetColumnHeaderStyle()
    {
      if( m_exportInProgress )
      {
        throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );
      }

      if( this.IsPropertyDefined( ColumnHeaderStylePropertyKey ) )
      {
        this.RemovePropertyValue( ColumnHeaderStylePropertyKey );
        this.OnColumnHeaderStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Follows the designer's ShouldSerialize convention: true only when a value was explicitly
    /// stored, even if it equals the default.
    /// </summary>
    internal bool ShouldSerializeColumnHeaderStyle()
    {
      return this.IsPropertyDefined( ColumnHeaderStylePropertyKey );
    }

    /// <summary>
    /// Handlers are kept in the lazily created EventHandlerTable under a static key, and RaiseEvent
    /// invokes them.
    /// </summary>
    public event EventHandler ColumnHeaderStyleChanged
    {
      add
      {
        this.Events.AddHandler( ColumnHeaderStyleChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( ColumnHeaderStyleChangedEventKey, value );
      }
    }

    protected virtual void OnColumnHeaderStyleChanged( EventArgs e )
    {
      this.RaiseEvent( ColumnHeaderStyleChangedEventKey, e );
    }

    /// <summary>
    /// When true, GatherExportInformation adds each distinct cell style to the dictionary, and
    /// cells reference those styles through StyleID.
    /// </summary>
    public bool IncludeGridStyles
    {
      get
      {
        object value = this.GetPropertyValue( IncludeGridStylesPropertyKey );

        if( value != null )
          return ( bool )value;

        return this.DefaultIncludeGridStyles;
      }

      set
      {
        if( m_exportInProgress )
        {
          throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );
        }

        // GetPropertyValue returns null when nothing is stored, and true.Equals(null) is false. So
        // assigning the default true to a fresh exporter still stores it, makes
        // ShouldSerializeIncludeGridStyles true and raises the event, while assigning true a
        // second time returns here.
        if( value.Equals( this.GetPropertyValue( IncludeGridStylesPropertyKey ) ) )
          return;

        this.Properties[ IncludeGridStylesPropertyKey ] = value;
        this.OnIncludeGridStylesChanged( EventArgs.Empty );
      }
    }

    protected virtual bool DefaultIncludeGridStyles
    {
      get
      {
        return true;
      }
    }

    public void ResetIncludeGridStyles()
    {
      if( m_exportInProgress )
      {
        throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );
      }

      if( this.IsPropertyDefined( IncludeGridStylesPropertyKey ) )
      {
        this.RemovePropertyValue( IncludeGridStylesPropertyKey );
        this.OnIncludeGridStylesChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeIncludeGridStyles()
    {
      return this.IsPropertyDefined( IncludeGridStylesPropertyKey );
    }

    public event EventHandler IncludeGridStylesChanged
    {
      add
      {
        this.Events.AddHandler( IncludeGridStylesChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( IncludeGridStylesChangedEventKey, value );
      }
    }

    protected virtual void OnIncludeGridStylesChanged( EventArgs e )
    {
      this.RaiseEvent( IncludeGridStylesChangedEventKey, e );
    }

    /// <summary>
    /// Controls whether WriteSpreadsheetRow descends into detail grids and whether joined headers
    /// include template columns. GatherExportInformation visits detail grids whatever this is set
    /// to.
    /// </summary>
    public bool IncludeDetailGrids
    {
      get
      {
        object value = this.GetPropertyValue( IncludeDetailGridsPropertyKey );

        if( value != null )
          return ( bool )value;

        return this.DefaultIncludeDetailGrids;
      }

      set
      {
        if( m_exportInProgress )
        {
          throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );
        }

        if( value.Equals( this.GetPropertyValue( IncludeDetailGridsPropertyKey ) ) )
          return;

        this.Properties[ IncludeDetailGridsPropertyKey ] = value;
        this.OnIncludeDetailGridsChanged( EventArgs.Empty );
      }
    }

    protected virtual bool DefaultIncludeDetailGrids
    {
      get
      {
        return true;
      }
    }

    public void ResetIncludeDetailGrids()
    {
      if( m_exportInProgress )
      {
        throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );
      }

      if( this.IsPropertyDefined( IncludeDetailGridsPropertyKey ) )
      {
        this.RemovePropertyValue( IncludeDetailGridsPropertyKey );
        this.OnIncludeDetailGridsChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeIncludeDetailGrids()
    {
      return this.IsPropertyDefined( IncludeDetailGridsPropertyKey );
    }

    public event EventHandler IncludeDetailGridsChanged
    {
      add
      {
        this.Events.AddHandler( IncludeDetailGridsChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( IncludeDetailGridsChangedEventKey, value );
      }
    }

    protected virtual void OnIncludeDetailGridsChanged( EventArgs e )
    {
      this.RaiseEvent( IncludeDetailGridsChangedEventKey, e );
    }

    /// <summary>
    /// Enables the header row at the top and the Styles entry for the header style. In Independent
    /// mode it also adds a header row before each detail grid.
    /// </summary>
    public bool IncludeColumnHeaders
    {
      get
      {
        object value = this.GetPropertyValue( IncludeColumnHeadersPropertyKey );

        if( value != null )
          return ( bool )value;

        return this.DefaultIncludeColumnHeaders;
      }

      set
      {
        if( m_exportInProgress )
        {
          throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );
        }

        if( value.Equals( this.GetPropertyValue( IncludeColumnHeadersPropertyKey ) ) )
          return;

        this.Properties[ IncludeColumnHeadersPropertyKey ] = value;
        this.OnIncludeColumnHeadersChanged( EventArgs.Empty );
      }
    }

    protected virtual bool DefaultIncludeColumnHeaders
    {
      get
      {
        return true;
      }
    }

    public void ResetIncludeColumnHeaders()
    {
      if( m_exportInProgress )
      {
        throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );
      }

      if( this.IsPropertyDefined( IncludeColumnHeadersPropertyKey ) )
      {
        this.RemovePropertyValue( IncludeColumnHeadersPropertyKey );
        this.OnIncludeColumnHeadersChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeIncludeColumnHeaders()
    {
      return this.IsPropertyDefined( IncludeColumnHeadersPropertyKey );
    }

    public event EventHandler IncludeColumnHeadersChanged
    {
      add
      {
        this.Events.AddHandler( IncludeColumnHeadersChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( IncludeColumnHeadersChangedEventKey, value );
      }
    }

    protected virtual void OnIncludeColumnHeadersChanged( EventArgs e )
    {
      this.RaiseEvent( IncludeColumnHeadersChangedEventKey, e );
    }

    /// <summary>
    /// When true, each detail row starts with the cells of all its ancestor rows (see
    /// StartWritingRow). In Independent mode each detail header row also repeats the parent's
    /// cells.
    /// </summary>
    public bool RepeatParentData
    {
      get
      {
        object value = this.GetPropertyValue( RepeatParentDataPropertyKey );

        if( value != null )
          return ( bool )value;

        return this.DefaultRepeatParentData;
      }

      set
      {
        if( m_exportInProgress )
        {
          throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );
        }

        if( value.Equals( this.GetPropertyValue( RepeatParentDataPropertyKey ) ) )
          return;

        this.Properties[ RepeatParentDataPropertyKey ] = value;
        this.OnRepeatParentDataChanged( EventArgs.Empty );
      }
    }

    protected virtual bool DefaultRepeatParentData
    {
      get
      {
        return true;
      }
    }

    public void ResetRepeatParentData()
    {
      if( m_exportInProgress )
      {
        throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );
      }

      if( this.IsPropertyDefined( RepeatParentDataPropertyKey ) )
      {
        this.RemovePropertyValue( RepeatParentDataPropertyKey );
        this.OnRepeatParentDataChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeRepeatParentData()
    {
      return this.IsPropertyDefined( RepeatParentDataPropertyKey );
    }

    public event EventHandler RepeatParentDataChanged
    {
      add
      {
        this.Events.AddHandler( RepeatParentDataChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( RepeatParentDataChangedEventKey, value );
      }
    }

    protected virtual void OnRepeatParentDataChanged( EventArgs e )
    {
      this.RaiseEvent( RepeatParentDataChangedEventKey, e );
    }

    /// <summary>
    /// Joined places every detail level's columns to the right of the root columns on shared rows;
    /// Independent gives each detail grid its own rows and, with headers, its own header row.
    /// </summary>
    public DetailGridsMode DetailGridsMode
    {
      get
      {
        object value = this.GetPropertyValue( DetailGridsModePropertyKey );

        if( value != null )
          return ( DetailGridsMode )value;

        return this.DefaultDetailGridsMode;
      }

      set
      {
        if( m_exportInProgress )
        {
          throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );
        }

        if( value.Equals( this.GetPropertyValue( DetailGridsModePropertyKey ) ) )
          return;

        this.Properties[ DetailGridsModePropertyKey ] = value;
        this.OnDetailGridsModeChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Joined is the default, so an exporter with default options needs SynchronizeDetailGrids to
    /// be true when detail grids are included.
    /// </summary>
    protected virtual DetailGridsMode DefaultDetailGridsMode
    {
      get
      {
        return DetailGridsMode.Joined;
      }
    }

    public void ResetDetailGridsMode()
    {
      if( m_exportInProgress )
      {
        throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );
      }

      if( this.IsPropertyDefined( DetailGridsModePropertyKey ) )
      {
        this.RemovePropertyValue( DetailGridsModePropertyKey );
        this.OnDetailGridsModeChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeDetailGridsMode()
    {
      return this.IsPropertyDefined( DetailGridsModePropertyKey );
    }

    public event EventHandler DetailGridsModeChanged
    {
      add
      {
        this.Events.AddHandler( DetailGridsModeChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( DetailGridsModeChangedEventKey, value );
      }
    }

    protected virtual void OnDetailGridsModeChanged( EventArgs e )
    {
      this.RaiseEvent( DetailGridsModeChangedEventKey, e );
    }

    /// <summary>
    /// Selects between the grid's display text, written as String, and the raw cell value, typed
    /// Number, Boolean or String.
    /// </summary>
    public CellDataFormat CellDataFormat
    {
      get
      {
        object value = this.GetPropertyValue( CellDataFormatPropertyKey );

        if( value != null )
          return ( CellDataFormat )value;

        return this.DefaultCellDataFormat;
      }

      set
      {
        if( m_exportInProgress )
        {
          throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );
        }

        if( value.Equals( this.GetPropertyValue( CellDataFormatPropertyKey ) ) )
          return;

        this.Properties[ CellDataFormatPropertyKey ] = value;
        this.OnCellDataFormatChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// With this default every Data element is typed String and holds what the grid displays.
    /// </summary>
    protected virtual CellDataFormat DefaultCellDataFormat
    {
      get
      {
        return CellDataFormat.DisplayText;
      }
    }

    public void ResetCellDataFormat()
    {
      if( m_exportInProgress )
      {
        throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );
      }

      if( this.IsPropertyDefined( CellDataFormatPropertyKey ) )
      {
        this.RemovePropertyValue( CellDataFormatPropertyKey );
        this.OnCellDataFormatChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeCellDataFormat()
    {
      return this.IsPropertyDefined( CellDataFormatPropertyKey );
    }

    public event EventHandler CellDataFormatChanged
    {
      add
      {
        this.Events.AddHandler( CellDataFormatChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CellDataFormatChangedEventKey, value );
      }
    }

    protected virtual void OnCellDataFormatChanged( EventArgs e )
    {
      this.RaiseEvent( CellDataFormatChangedEventKey, e );
    }


    /// <summary>
    /// The same list instance for the life of the exporter; its styles are written after the grid
    /// styles in every Styles element.
    /// </summary>
    public CustomStyleList CustomStyles
    {
      get
      {
        return m_customStyleList;
      }
    }

    /// <summary>
    /// An empty colour, the default, means no Borders element is written in any style.
    /// </summary>
    public Color GridLineColor
    {
      get
      {
        object value = this.GetPropertyValue( GridLineColorPropertyKey );

        if( value != null )
          return ( Color )value;

        return this.DefaultGridLineColor;
      }

      set
      {
        if( m_exportInProgress )
        {
          throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );
        }

        // Assigning the default removes any stored colour instead of storing Color.Empty, so
        // ShouldSerializeGridLineColor stays false. Color equality also compares name and
        // known-colour state, so only Color.Empty itself takes this path.
        if( value == this.DefaultGridLineColor )
        {
          this.ResetGridLineColor();
          return;
        }

        if( value.Equals( this.GetPropertyValue( GridLineColorPropertyKey ) ) )
          return;

        this.Properties[ GridLineColorPropertyKey ] = value;
        this.OnGridLineColorChanged( EventArgs.Empty );
      }
    }

    protected virtual Color DefaultGridLineColor
    {
      get
      {
        return Color.Empty;
      }
    }

    public void ResetGridLineColor()
    {
      if( m_exportInProgress )
      {
        throw new InvalidOperationException( "Property setters or methods cannot be called when the component is currently exporting." );
      }

      if( this.IsPropertyDefined( GridLineColorPropertyKey ) )
      {
        this.RemovePropertyValue( GridLineColorPropertyKey );
        this.OnGridLineColorChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeGridLineColor()
    {
      return this.IsPropertyDefined( GridLineColorPropertyKey );
    }

    public event EventHandler GridLineColorChanged
    {
      add
      {
        this.Events.AddHandler( GridLineColorChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( GridLineColorChangedEventKey, value );
      }
    }

    protected virtual void OnGridLineColorChanged( EventArgs e )
    {
      this.RaiseEvent( GridLineColorChangedEventKey, e );
    }

    /// <summary>
    /// Exposes the flag that is set for the span of Export to other types in the assembly.
    /// </summary>
    internal bool ExportInProgress
    {
      get
      {
        return m_exportInProgress;
      }
    }


    #endregion Properties

    #region Events

    #region WritingWorkbook Event

    public event WritingElementEventHandler WritingWorkbook
    {
      add
      {
        this.Events.AddHandler( WritingWorkbookEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( WritingWorkbookEventKey, value );
      }
    }

    protected virtual void OnWritingWorkbook( WritingElementEventArgs e )
    {
      this.RaiseEvent( WritingWorkbookEventKey, e );
    }

    /// <summary>
    /// Opens the root element with the spreadsheet namespace as the default namespace. Handlers run
    /// before any child content, because XmlWriter only accepts attributes while the start tag is
    /// still open.
    /// </summary>
    private void StartWritingWorkbook()
    {
      m_xmlWriter.WriteStartElement( "Workbook", "urn:schemas-microsoft-com:office:spreadsheet" );

      // These xmlns attributes bind the o, x, ss and html prefixes. Later elements and attributes
      // written with the ss prefix and a null namespace rely on the ss declaration being in scope.
      XMLSSAttributeCollection attributes = new XMLSSAttributeCollection();
      attributes.Add( new XMLSSAttribute( "xmlns", "o", null, "urn:schemas-microsoft-com:office:office" ) );
      attributes.Add( new XMLSSAttribute( "xmlns", "x", null, "urn:schemas-microsoft-com:office:excel" ) );
      attributes.Add( new XMLSSAttribute( "xmlns", "ss", null, "urn:schemas-microsoft-com:office:spreadsheet" ) );
      attributes.Add( new XMLSSAttribute( "xmlns", "html", null, "http://www.w3.org/TR/REC-html40" ) );

      // Handlers receive the collection itself and may add, remove or replace entries; whatever is
      // left is written.
      WritingElementEventArgs e = new WritingElementEventArgs( attributes );
      this.OnWritingWorkbook( e );

      this.WriteElementAttributes( e.Attributes );
    }

    private void EndWritingWorkbook()
    {
      m_xmlWriter.WriteEndElement();
    }

    #endregion

    #region WritingWorksheet Event

    public event WritingElementEventHandler WritingWorksheet
    {
      add
      {
        this.Events.AddHandler( WritingWorksheetEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( WritingWorksheetEventKey, value );
      }
    }

    protected virtual void OnWritingWorksheet( WritingElementEventArgs e )
    {
      this.RaiseEvent( WritingWorksheetEventKey, e );
    }

    /// <summary>
    /// Opens the single worksheet, named after the root grid's title.
    /// </summary>
    private void StartWritingWorksheet()
    {
      m_xmlWriter.WriteStartElement( "ss", "Worksheet", null );

      XMLSSAttributeCollection attributes = new XMLSSAttributeCollection();
      // An empty title falls back to "Sheet1"; handlers of WritingWorksheet can still rename it.
      string worksheetName = m_rootGrid.Title == string.Empty ? "Sheet1" : m_rootGrid.Title;
      attributes.Add( new XMLSSAttribute( "Name", worksheetName ) );

      WritingElementEventArgs e = new WritingElementEventArgs( attributes );
      this.OnWritingWorksheet( e );

      this.WriteElementAttributes( e.Attributes );
    }

    private void EndWritingWorksheet()
    {
      m_xmlWriter.WriteEndElement();
    }

    #endregion

    #region WritingTable Event

    public event WritingElementEventHandler WritingTable
    {
      add
      {
        this.Events.AddHandler( WritingTableEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( WritingTableEventKey, value );
      }
    }

    protected virtual void OnWritingTable( WritingElementEventArgs e )
    {
      this.RaiseEvent( WritingTableEventKey, e );
    }

    /// <summary>
    /// Writes the Table start, its handler-adjusted attributes, and one Column element per gathered
    /// width. The Column elements come before any Row, and the nth of them belongs to spreadsheet
    /// column n.
    /// </summary>
    private void StartWritingTable()
    {
      m_xmlWriter.WriteStartElement( "Table" );

      WritingElementEventArgs e = new WritingElementEventArgs( new XMLSSAttributeCollection() );
      this.OnWritingTable( e );
      this.WriteElementAttributes( e.Attributes );

      // The widths are already complete here because WriteDocument runs the gathering pass before
      // the table starts.
      int spreadsheetColumnCount = m_spreadsheetColumnWidths.Count;
      for( int dataColumnIndex = 0; dataColumnIndex < spreadsheetColumnCount; dataColumnIndex++ )
      {
        this.WriteColumn( ( int )m_spreadsheetColumnWidths[ dataColumnIndex ] );
      }
    }

    private void EndWritingTable()
    {
      m_xmlWriter.WriteEndElement();
    }

    #endregion

    #region WritingColumn Event

    public event WritingElementEventHandler WritingColumn
    {
      add
      {
        this.Events.AddHandler( WritingColumnEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( WritingColumnEventKey, value );
      }
    }

    protected virtual void OnWritingColumn( WritingElementEventArgs e )
    {
      this.RaiseEvent( WritingColumnEventKey, e );
    }

    /// <summary>
    /// Writes the width exactly as measured during gathering, formatted with the invariant culture,
    /// unless a WritingColumn handler changes the attribute.
    /// </summary>
    private void WriteColumn( int width )
    {
      m_xmlWriter.WriteStartElement( "Column" );

      XMLSSAttributeCollection attributes = new XMLSSAttributeCollection();
      attributes.Add( new XMLSSAttribute( "Width", width.ToString( CultureInfo.InvariantCulture ) ) );

      WritingElementEventArgs e = new WritingElementEventArgs( attributes );
      this.OnWritingColumn( e );
      this.WriteElementAttributes( e.Attributes );

      m_xmlWriter.WriteEndElement();
    }

    #endregion

    #region WritingRow Event

    public event WritingRowElementEventHandler WritingRow
    {
      add
      {
        this.Events.AddHandler( WritingRowEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( WritingRowEventKey, value );
      }
    }

    protected virtual void OnWritingRow( WritingRowElementEventArgs e )
    {
      this.RaiseEvent( WritingRowEventKey, e );
    }

    /// <summary>
    /// Opens a Row and raises WritingRow with the grid data row, or with null for header rows. When
    /// asked, it also writes the cells of every ancestor row before the caller writes the row's own
    /// cells, each at its computed column index.
    /// </summary>
    private void StartWritingRow( DataRow dataRow, bool repeatParentDataInSubLevelGrids )
    {
      m_xmlWriter.WriteStartElement( "ss", "Row", null );

      WritingRowElementEventArgs e = new WritingRowElementEventArgs( new XMLSSAttributeCollection(), dataRow );
      this.OnWritingRow( e );
      this.WriteElementAttributes( e.Attributes );

      // Every later WriteCell relies on these two fields: the row is now open, and index 0 means a
      // first cell at column 1 needs no Index attribute.
      m_rowStarted = true;
      m_lastCellIndex = 0;

      // Header rows pass null, and callers pass false when RepeatParentData is off.
      if( ( repeatParentDataInSubLevelGrids == false )
       || ( dataRow == null ) )
      {
        return;
      }

      // Climbs from the row's grid through ParentDataRow until reaching the exported root grid,
      // collecting the nearest ancestor first. For a row in grid G2 under P1 in G1 under P0 in the
      // root, the list is P1, P0.
      DetailGrid currentDetailGrid = dataRow.ParentGrid;
      ArrayList reversedParentDataRowList = new ArrayList( 4 );
      while( ( currentDetailGrid != null ) && ( currentDetailGrid != m_rootGrid ) )
      {
        DataRow parentDataRow = currentDetailGrid.ParentDataRow;
        reversedParentDataRowList.Add( parentDataRow );
        currentDetailGrid = parentDataRow.ParentGrid;
      }

      int parentDataRowCount = reversedParentDataRowList.Count;
      // Reversed so the outermost ancestor is written first: P0's cells, then P1's, then the
      // caller adds the row's own cells.
      reversedParentDataRowList.Reverse( 0, parentDataRowCount );
      for( int parentDataRowIndex = 0; parentDataRowIndex < parentDataRowCount; parentDataRowIndex++ )
      {
        DataRow parentDataRow = ( DataRow )reversedParentDataRowList[ parentDataRowIndex ];
        currentDetailGrid = parentDataRow.ParentGrid;

        VisibleColumnList columnsToExport = this.GetVisibleColumns( currentDetailGrid );
        int columnsToExportCount = columnsToExport.Count;
        for( int columnIndex = 0; columnIndex < columnsToExportCount; columnIndex++ )
        {
          Column column = columnsToExport[ columnIndex ];
          Cell cell = parentDataRow.Cells[ column.FieldName ];

          this.WriteCell( cell );
        }
      }
    }

    /// <summary>
    /// Safe to call repeatedly: it ends the element only when a row is open, so WriteSpreadsheetRow
    /// can call it on several paths without writing an unmatched end tag.
    /// </summary>
    private void EndWritingRow()
    {
      if( m_rowStarted == false )
      {
        return;
      }

      m_xmlWriter.WriteEndElement();
      m_rowStarted = false;
    }

    #endregion

    #region WritingCell Event

    public event WritingCellElementEventHandler WritingCell
    {
      add
      {
        this.Events.AddHandler( WritingCellEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( WritingCellEventKey, value );
      }
    }

    protected virtual void OnWritingCell( WritingElementEventArgs e )
    {
      this.RaiseEvent( WritingCellEventKey, e );
    }

    /// <summary>
    /// Derives everything a data cell needs from the grid and hands it to the general overload.
    /// </summary>
    private void WriteCell( Cell cell )
    {
      int index = this.GetSpreadsheetColumnIndex( cell.ParentColumn );
      // A hidden cell takes its row's style instead of its own. This is the same choice
      // GatherExportInformation makes, so the lookup finds the style gathered there.
      ExcelStyle excelStyle = cell.Visible ? new ExcelStyle( cell ) : new ExcelStyle( cell.ParentRow );
      // The dictionary entry carries the ID the Styles element declared. When the lookup yields
      // null, the overload below writes no StyleID.
      ExcelStyle style = m_gridStyleDictionary[ excelStyle ];
      // The type is computed for hidden cells too, so they keep their column's Type even though
      // their value is written empty.
      string dataType = GetSpreadsheetDataType( cell, this.CellDataFormat );
      string value = cell.Visible ? this.FormatCellValue( cell, dataType ) : string.Empty;

      this.WriteCell( cell, index, style, dataType, value );
    }

    private void WriteCell( Cell cell, int index, ExcelStyle style, string dataType, string value )
    {
      // Index is written only when cells are not contiguous. After a cell at 2, one at 3 needs
      // nothing, but one at 5 gets Index="5" and columns 3 and 4 stay empty.
      bool isIndexWritingRequired = false;
      if( ( m_lastCellIndex + 1 ) != index )
      {
        isIndexWritingRequired = true;
      }

      XMLSSAttributeCollection attributes = new XMLSSAttributeCollection();

      m_xmlWriter.WriteStartElement( "ss", "Cell", null );

      if( isIndexWritingRequired == true )
      {
        attributes.Add( new XMLSSAttribute( "Index", index.ToString() ) );
      }

      if( style != null )
      {
        attributes.Add( new XMLSSAttribute( "StyleID", style.ID ) );
      }

      // Type belongs on the Data child rather than the Cell element, so it travels separately in
      // the event args; handlers may replace it, and the value, before both are written.
      XMLSSAttribute typeAttribute = new XMLSSAttribute( "Type", dataType );

      WritingCellElementEventArgs e = new WritingCellElementEventArgs( attributes, cell, typeAttribute, value );
      this.OnWritingCell( e );

      this.WriteElementAttributes( e.Attributes );

      // Cell attributes must all be written before this child element starts, since XmlWriter
      // cannot add attributes to Cell afterwards.
      m_xmlWriter.WriteStartElement( "ss", "Data", null );
      e.TypeAttribute.WriteWith( m_xmlWriter );
      m_xmlWriter.WriteString( e.Value );
      m_xmlWriter.WriteEndElement();

      m_xmlWriter.WriteEndElement();

      // Recorded for the contiguity check of the next cell in this row.
      m_lastCellIndex = index;
    }

    /// <summary>
    /// Raw values use ToString with the current culture, except numeric values, which use the
    /// invariant culture so a decimal such as 1.5 stays "1.5" while the Type says Number.
    /// </summary>
    private string FormatCellValue( Cell cell, string dataType )
    {
      // In this mode dataType is always String, so it is not consulted.
      if( this.CellDataFormat == CellDataFormat.DisplayText )
        return cell.GetDisplayText();

      object valueToConvert = cell.Value;

      // Null and DBNull both become an empty Data element.
      if( ( valueToConvert == null ) || ( valueToConvert == DBNull.Value ) )
        return string.Empty;

      Type valueType = valueToConvert.GetType();
      // Written as "1" or "0", matching the Boolean type GetSpreadsheetDataType gives bool values.
      if( valueType == typeof( bool ) )
      {
        if( ( bool )cell.Value == true )
          return "1";

        return "0";
      }

      if( dataType == ExcelNumberDataType )
        return Convert.ToString( valueToConvert, CultureInfo.InvariantCulture );

      // the rest is the responsability of the ToString() method of the cell value object

      return valueToConvert.ToString();
    }

    #endregion

    #region WritingStyles

    /// <summary>
    /// Writes styles in this order: the header style (only with headers on and a style set), the
    /// gathered grid styles in the dictionary's enumeration order, then the custom styles. A header
    /// style that is set while headers are off makes WriteDocument open Styles, but it is not
    /// written.
    /// </summary>
    private void StartWritingStyles()
    {
      m_xmlWriter.WriteStartElement( "Styles" );

      if( IncludeColumnHeaders == true )
      {
        ExcelStyle columnHeaderStyle = this.ColumnHeaderStyle;
        if( columnHeaderStyle != null )
        {
          this.WriteStyle( columnHeaderStyle );
        }
      }

      // Copies the dictionary values into a list so they can be walked by index.
      ArrayList gridStyleList = new ArrayList( m_gridStyleDictionary.Values );
      int gridStylesCount = gridStyleList.Count;
      for( int gridStyleIndex = 0; gridStyleIndex < gridStylesCount; gridStyleIndex++ )
      {
        ExcelStyle gridStyle = ( ExcelStyle )gridStyleList[ gridStyleIndex ];
        this.WriteStyle( gridStyle );
      }

      // Custom styles are written whether or not IncludeGridStyles is set.
      int customStylesCount = m_customStyleList.Count;
      for( int customStyleIndex = 0; customStyleIndex < customStylesCount; customStyleIndex++ )
      {
        ExcelStyle customStyle = m_customStyleList[ customStyleIndex ];
        this.WriteStyle( customStyle );
      }
    }

    private void EndWritingStyles()
    {
      m_xmlWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes one Style with its ss:ID, then optional Alignment, optional Borders, Font every time,
    /// and optional Interior.
    /// </summary>
    private void WriteStyle( ExcelStyle style )
    {
      m_xmlWriter.WriteStartElement( "Style" );
      m_xmlWriter.WriteAttributeString( "ss", "ID", null, style.ID );

      // Excel defaults to left, bottom, so no reason to write it
      if( style.ContentAlignment != ContentAlignment.BottomLeft )
      {
        this.WriteStyleAlignment( style.ContentAlignment );
      }

      Color gridLineColor = this.GridLineColor;
      // Borders go into every style only when a grid line colour is set. An empty colour means no
      // Borders element at all; WriteStyleBorders writes none for a transparent one either.
      if( gridLineColor.IsEmpty == false )
      {
        this.WriteStyleBorders( gridLineColor );
      }

      this.WriteStyleFont( style.Font, style.ForeColor );

      // Excel defaults to white, so no reason to write it
      if( style.BackColor != SystemColors.Window )
      {
        // Color equality also compares name and known-colour state, so a back colour built with
        // FromArgb from the same RGB as SystemColors.Window is not equal to it and still gets an
        // Interior element.
        this.WriteStyleInterior( style.BackColor );
      }

      m_xmlWriter.WriteEndElement();
    }

    /// <summary>
    /// Splits the nine ContentAlignment values into a horizontal and a vertical part. MiddleRight
    /// gives Horizontal Right and Vertical Center. A value outside the nine matches no case and
    /// leaves the element without attributes.
    /// </summary>
    private void WriteStyleAlignment( ContentAlignment contentAlignment )
    {
      m_xmlWriter.WriteStartElement( "Alignment" );

      switch( contentAlignment )
      {
        case ContentAlignment.TopLeft:
        case ContentAlignment.MiddleLeft:
        case ContentAlignment.BottomLeft:
          m_xmlWriter.WriteAttributeString( "ss", "Horizontal", null, "Left" );
          break;
        case ContentAlignment.TopCenter:
        case ContentAlignment.MiddleCenter:
        case ContentAlignment.BottomCenter:
          m_xmlWriter.WriteAttributeString( "ss", "Horizontal", null, "Center" );
          break;
        case ContentAlignment.TopRight:
        case ContentAlignment.MiddleRight:
        case ContentAlignment.BottomRight:
          m_xmlWriter.WriteAttributeString( "ss", "Horizontal", null, "Right" );
          break;
      }

      // Second pass over the same value for the vertical part; each value falls into one case of
      // each switch.
      switch( contentAlignment )
      {
        case ContentAlignment.TopLeft:
        case ContentAlignment.TopCenter:
        case ContentAlignment.TopRight:
          m_xmlWriter.WriteAttributeString( "ss", "Vertical", null, "Top" );
          break;
        case ContentAlignment.MiddleLeft:
        case ContentAlignment.MiddleCenter:
        case ContentAlignment.MiddleRight:
          m_xmlWriter.WriteAttributeString( "ss", "Vertical", null, "Center" );
          break;
        case ContentAlignment.BottomLeft:
        case ContentAlignment.BottomCenter:
        case ContentAlignment.BottomRight:
          m_xmlWriter.WriteAttributeString( "ss", "Vertical", null, "Bottom" );
          break;
      }

      m_xmlWriter.WriteEndElement();
    }

    /// <summary>
    /// Transparent maps to an empty string so callers skip the attribute. Known colours use their
    /// RGB values, as others do, in HTML hex such as "#1A2B3C".
    /// </summary>
    private static string GetSpreadsheetColor( Color color )
    {
      // Only the named Transparent colour matches; a FromArgb colour with zero alpha is not equal
      // to it and becomes a hex string.
      if( color == Color.Transparent )
        return string.Empty;

      // ColorTranslator.ToHtml returns names for known colours, such as "Red", so these are
      // formatted from their components: Color.Red gives "#FF0000", and a system colour gives its
      // current RGB on this machine.
      if( color.IsKnownColor )
        return string.Format( CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B );

      // Alpha is dropped here as in the branch above, so a half-transparent colour comes out
      // opaque.
      return System.Drawing.ColorTranslator.ToHtml( color );
    }

    /// <summary>
    /// Writes four identical one-weight continuous borders (bottom, left, right and top) in the
    /// given colour, or nothing when the colour maps to an empty string.
    /// </summary>
    private void WriteStyleBorders( Color lineColor )
    {
      string spreadsheetColor = GetSpreadsheetColor( lineColor );
      if( spreadsheetColor == string.Empty )
        return;

      m_xmlWriter.WriteStartElement( "Borders" );

      m_xmlWriter.WriteStartElement( "Border" );
      m_xmlWriter.WriteAttributeString( "ss", "Position", null, "Bottom" );
      m_xmlWriter.WriteAttributeString( "ss", "LineStyle", null, "Continuous" );
      m_xmlWriter.WriteAttributeString( "ss", "Weight", null, "1" );
      m_xmlWriter.WriteAttributeString( "ss", "Color", null, spreadsheetColor );
      m_xmlWriter.WriteEndElement();

      m_xmlWriter.WriteStartElement( "Border" );
      m_xmlWriter.WriteAttributeString( "ss", "Position", null, "Left" );
      m_xmlWriter.WriteAttributeString( "ss", "LineStyle", null, "Continuous" );
      m_xmlWriter.WriteAttributeString( "ss", "Weight", null, "1" );
      m_xmlWriter.WriteAttributeString( "ss", "Color", null, spreadsheetColor );
      m_xmlWriter.WriteEndElement();

      m_xmlWriter.WriteStartElement( "Border" );
      m_xmlWriter.WriteAttributeString( "ss", "Position", null, "Right" );
      m_xmlWriter.WriteAttributeString( "ss", "LineStyle", null, "Continuous" );
      m_xmlWriter.WriteAttributeString( "ss", "Weight", null, "1" );
      m_xmlWriter.WriteAttributeString( "ss", "Color", null, spreadsheetColor );
      m_xmlWriter.WriteEndElement();

      m_xmlWriter.WriteStartElement( "Border" );
      m_xmlWriter.WriteAttributeString( "ss", "Position", null, "Top" );
      m_xmlWriter.WriteAttributeString( "ss", "LineStyle", null, "Continuous" );
      m_xmlWriter.WriteAttributeString( "ss", "Weight", null, "1" );
      m_xmlWriter.WriteAttributeString( "ss", "Color", null, spreadsheetColor );
      m_xmlWriter.WriteEndElement();

      m_xmlWriter.WriteEndElement();
    }

    /// <summary>
    /// Writes the font name and size, then the colour and style flags only where they differ from
    /// what the format assumes.
    /// </summary>
    private void WriteStyleFont( Font font, Color foreColor )
    {
      m_xmlWriter.WriteStartElement( "Font" );
      m_xmlWriter.WriteAttributeString( "ss", "FontName", null, font.Name );
      // Invariant formatting keeps a size such as 8.25 as "8.25" on machines whose culture uses a
      // decimal comma.
      m_xmlWriter.WriteAttributeString( "ss", "Size", null, font.Size.ToString( CultureInfo.InvariantCulture ) );

      // Excel assumes black, so no reason to write it
      string spreadsheetFontColor = GetSpreadsheetColor( foreColor );
      // The colour is skipped both for WindowText and for Transparent, which GetSpreadsheetColor
      // maps to an empty string.
      if( ( foreColor != SystemColors.WindowText ) && ( spreadsheetFontColor != string.Empty ) )
      {
        m_xmlWriter.WriteAttributeString( "ss", "Color", null, spreadsheetFontColor );
      }

      // Each flag is written only when set, with "1" for the boolean ones and "Single" for
      // underline.
      if( font.Bold == true )
      {
        m_xmlWriter.WriteAttributeString( "ss", "Bold", null, "1" );
      }

      if( font.Italic == true )
      {
        m_xmlWriter.WriteAttributeString( "ss", "Italic", null, "1" );
      }
      if( font.Strikeout == true )
      {
        m_xmlWriter.WriteAttributeString( "ss", "StrikeThrough", null, "1" );
      }

      if( font.Underline == true )
      {
        m_xmlWriter.WriteAttributeString( "ss", "Underline", null, "Single" );
      }

      m_xmlWriter.WriteEndElement();
    }

    /// <summary>
    /// Fills the cell with a solid colour; Transparent writes no Interior element.
    /// </summary>
    private void WriteStyleInterior( Color backColor )
    {
      string spreadsheetBackColor = GetSpreadsheetColor( backColor );
      if( spreadsheetBackColor == string.Empty )
        return;

      m_xmlWriter.WriteStartElement( "Interior" );
      m_xmlWriter.WriteAttributeString( "ss", "Color", null, spreadsheetBackColor );
      m_xmlWriter.WriteAttributeString( "ss", "Pattern", null, "Solid" );
      m_xmlWriter.WriteEndElement();
    }
    #endregion

    #region Export gathering methods

    /// <summary>
    /// Produces the whole document in the order the format needs. The processing instruction comes
    /// first, the Workbook opens, and the gathering pass fills the style dictionary and widths
    /// before Styles and the Table's Column elements use them.
    /// </summary>
    private void WriteDocument()
    {
      m_xmlWriter.WriteStartDocument();
      // The mso-application instruction with progid "Excel.Sheet" identifies the XML file as a
      // spreadsheet document.
      m_xmlWriter.WriteProcessingInstruction( "mso-application", "progid=" + '"' + "Excel.Sheet" + '"' );

      this.StartWritingWorkbook();

      // Gather all the information needed to export styles and column widths
      this.GatherExportInformation( m_rootGrid );

      // Styles is written only when something could go in it, although it can still come out
      // empty, for example with grid styles on but no visible rows.
      if( ( ColumnHeaderStyle != null )
          || ( IncludeGridStyles == true )
          || ( m_customStyleList.Count > 0 ) )
      {
        this.StartWritingStyles();
        this.EndWritingStyles();
      }

      this.StartWritingWorksheet();
      this.StartWritingTable();

      this.WriteRows();

      this.EndWritingTable();
      this.EndWritingWorksheet();
      this.EndWritingWorkbook();


      m_xmlWriter.WriteEndDocument();
    }

    /// <summary>
    /// Walks the visible grids, rows and columns before anything is written, collecting each
    /// distinct cell style and the widest content per spreadsheet column. Hidden grids return at
    /// once, hidden rows are skipped, and detail grids are visited whether or not
    /// IncludeDetailGrids is set.
    /// </summary>
    private void GatherExportInformation( DetailGrid detailGrid )
    {
      if( detailGrid.Visible == false )
      {
        return;
      }

      VisibleColumnList columnsToExport = this.GetVisibleColumns( detailGrid );
      int columnsToExportCount = columnsToExport.Count;

      // The same visible, sorted rows that WriteRows and WriteSpreadsheetRow later write.
      VisibleDataRowList sortedDataRows = this.GetSortedVisibleDataRows( detailGrid );
      int sortedDataRowCount = sortedDataRows.Count;
      for( int dataRowIndex = 0; dataRowIndex < sortedDataRowCount; dataRowIndex++ )
      {
        DataRow dataRow = sortedDataRows[ dataRowIndex ];

        for( int columnIndex = 0; columnIndex < columnsToExportCount; columnIndex++ )
        {
          Column column = columnsToExport[ columnIndex ];
          Cell cell = dataRow.Cells[ column.FieldName ];
          // Chosen exactly as in WriteCell, so the dictionary lookup during writing finds the
          // style added here.
          ExcelStyle excelStyle = cell.Visible ? new ExcelStyle( cell ) : new ExcelStyle( dataRow );

          // Checking Contains before Add keeps each style once; with grid styles off the
          // dictionary stays empty.
          if( ( IncludeGridStyles == true )
           && ( m_gridStyleDictionary.Contains( excelStyle ) == false ) )
          {
            m_gridStyleDictionary.Add( excelStyle );
          }

          // The same 1-based index WriteCell uses, so slot index - 1 of m_spreadsheetColumnWidths
          // belongs to that spreadsheet column.
          int spreadsheetColumnIndex = this.GetSpreadsheetColumnIndex( column );

          //get the width of column title
          int dataColumnWidth = Convert.ToInt32( m_graphics.MeasureString( column.Title, excelStyle.Font ).Width );

          // The title is measured in the cell's style font, and a hidden cell's fitted width is
          // ignored. Convert.ToInt32 rounds the float width to the nearest integer with ties to
          // even, so 72.5 becomes 72 and 73.5 becomes 74.
          if( cell.Visible == true )
          {
            // get the width of the cell value
            int cellWidth = cell.GetFittedWidth();

            if( cellWidth > dataColumnWidth )
            {
              dataColumnWidth = cellWidth;
            }
          }

          // Keeps the widest value per column across all rows and grids. Appending puts the width
          // in slot index - 1 only when that equals Count: with widths [80, 120], a column at
          // index 3 is appended as slot 2, and a later 150 at index 2 replaces 120.
          if( ( spreadsheetColumnIndex - 1 ) < m_spreadsheetColumnWidths.Count )
          {
            int currentDataColumnWidth = ( int )m_spreadsheetColumnWidths[ spreadsheetColumnIndex - 1 ];

            if( dataColumnWidth > currentDataColumnWidth )
            {
              m_spreadsheetColumnWidths[ spreadsheetColumnIndex - 1 ] = dataColumnWidth;
            }
          }
          else
          {
            m_spreadsheetColumnWidths.Add( dataColumnWidth );
          }
        }

        // Recurses after the row's own cells, the same point at which WriteSpreadsheetRow writes a
        // row's detail rows.
        VisibleDetailGridList visibleDetailGrids = this.GetVisibleDetailGrids( dataRow );
        int detailGridsCount = visibleDetailGrids.Count;

        for( int detailGridIndex = 0; detailGridIndex < detailGridsCount; detailGridIndex++ )
        {
          this.GatherExportInformation( visibleDetailGrids[ detailGridIndex ] );
        }
      }
    }

    #endregion Export gathering methods

    #region Helper methods

    /// <summary>
    /// Returns a new list of the row's visible detail grids; a null or hidden row gives an empty
    /// list.
    /// </summary>
    private VisibleDetailGridList GetVisibleDetailGrids( DataRow dataRow )
    {
      if( ( dataRow == null )
       || ( dataRow.Visible == false ) )
      {
        return new VisibleDetailGridList();
      }

      VisibleDetailGridList visibleDetailGrids = new VisibleDetailGridList();
      ReadOnlyDetailGridList detailGrids = dataRow.GetDetailGridsCore();
      // A null detail grid list from the row is treated as empty.
      int detailGridsCount = ( detailGrids == null ) ? 0 : detailGrids.Count;

      for( int detailGridIndex = 0; detailGridIndex < detailGridsCount; detailGridIndex++ )
      {
        DetailGrid detailGrid = detailGrids[ detailGridIndex ];
        if( detailGrid.Visible == false )
        {
          continue;
        }

        visibleDetailGrids.Add( detailGrid );
      }

      return visibleDetailGrids;
    }

    /// <summary>
    /// Keeps the grid's sorted order and drops hidden rows, so gathering and writing see the same
    /// rows in the same order.
    /// </summary>
    private VisibleDataRowList GetSortedVisibleDataRows( DetailGrid detailGrid )
    {
      ReadOnlyDataRowList sortedDataRows = detailGrid.GetSortedDataRows( true );
      int sortedDataRowCount = sortedDataRows.Count;
      VisibleDataRowList sortedVisibleDataRows = new VisibleDataRowList();

      for( int sortedDataRowIndex = 0; sortedDataRowIndex < sortedDataRowCount; sortedDataRowIndex++ )
      {
        DataRow dataRow = sortedDataRows[ sortedDataRowIndex ];

        if( dataRow.Visible == false )
        {
          continue;
        }

        sortedVisibleDataRows.Add( dataRow );
      }

      return sortedVisibleDataRows;
    }

    /// <summary>
    /// Lists fixed columns in paint order, then scrolling columns in paint order, which is the
    /// left-to-right order shown on screen; a null or hidden grid gives an empty list. Positions in
    /// this list become spreadsheet column positions.
    /// </summary>
    private VisibleColumnList GetVisibleColumns( DetailGrid detailGrid )
    {
      if( ( detailGrid == null )
       || ( detailGrid.Visible == false ) )
      {
        return new VisibleColumnList();
      }

      VisibleColumnList visibleColumns = new VisibleColumnList();

      int paintableFixedColumnCount = detailGrid.Columns.PaintableFixedColumnCount;
      for( int paintableFixedColumnIndex = 0; paintableFixedColumnIndex < paintableFixedColumnCount; paintableFixedColumnIndex++ )
      {
        Column fixedColumn = detailGrid.Columns.GetFixedColumnFromPaintIndex( paintableFixedColumnIndex );
        visibleColumns.Add( fixedColumn );
      }

      // Scrolling columns always follow every fixed column, whatever their underlying order in the
      // column collection.
      int paintableScrollingColumnCount = detailGrid.Columns.PaintableScrollingColumnCount;
      for( int paintableScrollingColumnIndex = 0; paintableScrollingColumnIndex < paintableScrollingColumnCount; paintableScrollingColumnIndex++ )
      {
        Column scrollingColumn = detailGrid.Columns.GetScrollingColumnFromPaintIndex( paintableScrollingColumnIndex );
        visibleColumns.Add( scrollingColumn );
      }

      return visibleColumns;
    }

    /// <summary>
    /// Columns for the joined header row: the synchronized root's visible columns, followed by the
    /// columns of the detail templates when detail grids are included.
    /// </summary>
    private VisibleColumnList GetVisibleColumnsFromSynchronizedRoot()
    {
      DetailGrid synchronizedRootGrid = m_rootGrid.SynchronizedRootGrid;
      VisibleColumnList visibleColumns = this.GetVisibleColumns( synchronizedRootGrid );

      if( this.IncludeDetailGrids == false )
      {
        return visibleColumns;
      }

      // The templates are walked depth first, so header positions line up with the indexes
      // GetSpreadsheetColumnIndex computes for joined detail cells.
      this.FillVisibleColumnsFromSubTemplates( visibleColumns, synchronizedRootGrid.DetailGridTemplatesToUse );

      return visibleColumns;
    }

    /// <summary>
    /// Appends template columns depth first: a template's own visible columns, then those of its
    /// sub-templates, then the next sibling. Root columns A,B with T1 (C, plus sub-template T1a
    /// holding D) and T2 (E) give A,B,C,D,E, the same order in which
    /// CountVisibleColumnsUpToTargetDetailGrid walks visible templates.
    /// </summary>
    private void FillVisibleColumnsFromSubTemplates( VisibleColumnList visibleColumns, DetailGridTemplateList detailGridsTemplatesToUse )
    {
      int detailGridTemplateCount = detailGridsTemplatesToUse.Count;

      for( int detailGridTemplateIndex = 0; detailGridTemplateIndex < detailGridTemplateCount; detailGridTemplateIndex++ )
      {
        DetailGrid detailGridTemplate = detailGridsTemplatesToUse[ detailGridTemplateIndex ];
        VisibleColumnList templateVisibleColumns = this.GetVisibleColumns( detailGridTemplate );

        for( int columnIndex = 0; columnIndex < templateVisibleColumns.Count; columnIndex++ )
        {
          visibleColumns.Add( templateVisibleColumns[ columnIndex ] );
        }

        this.FillVisibleColumnsFromSubTemplates( visibleColumns, detailGridTemplate.DetailGridTemplatesToUse );
      }
    }

    /// <summary>
    /// Adds the visible column counts of every template that precedes the target in depth-first
    /// order, and returns true as soon as the target is met so that every level stops. For target
    /// T2 in the example above, T1 adds 1, the recursion adds 1 for T1a and returns false, and T2
    /// then matches, so the count grows by 2.
    /// </summary>
    private bool CountVisibleColumnsUpToTargetDetailGrid( DetailGridList detailGridList, DetailGrid targetDetailGrid, ref int visibleColumnsCount )
    {
      int detailGridCount = detailGridList.Count;

      for( int detailGridIndex = 0; detailGridIndex < detailGridCount; detailGridIndex++ )
      {
        DetailGrid detailGridTemplate = detailGridList[ detailGridIndex ];

        // Target DetailGrid found
        if( detailGridTemplate == targetDetailGrid )
        {
          // Stop counting, since we found the target DetailGrid
          return true;
        }

        // Continue to count, until we find the target DetailGrid in the concat sequence
        if( detailGridTemplate.Visible == true )
        {
          // A hidden template is not entered at all, so neither its columns nor its sub-templates'
          // columns are counted.
          visibleColumnsCount += this.GetVisibleColumns( detailGridTemplate ).Count;
          bool stopCounting = this.CountVisibleColumnsUpToTargetDetailGrid( detailGridTemplate.DetailGridTemplatesToUse, targetDetailGrid, ref visibleColumnsCount );

          // Stop counting if the target DetailGrid was found
          if( stopCounting == true )
          {
            return true;
          }
        }
      }

      // Keep counting
      return false;
    }

    /// <summary>
    /// Returns the 1-based spreadsheet column of a grid column, used both for a cell's Index
    /// attribute and for its slot in m_spreadsheetColumnWidths. Grids are compared through their
    /// synchronized roots, and a root grid column gets its position among the root's visible
    /// columns plus one, so the third visible root column gives 3.
    /// </summary>
    private int GetSpreadsheetColumnIndex( Column column )
    {
      DetailGrid rootGrid = m_rootGrid.SynchronizedRootGrid;
      DetailGrid gridToFindIndexOf = column.ParentGrid.SynchronizedRootGrid;

      VisibleColumnList rootVisibleColumns = this.GetVisibleColumns( gridToFindIndexOf );

      int columnIndex = rootVisibleColumns.IndexOf( column );

      // Column is from the root grid
      if( gridToFindIndexOf == rootGrid )
        return columnIndex + 1;

      // In Joined mode, detail columns follow all root columns and those of every visible template
      // before this grid. With root A,B and templates T1 (C, with T1a holding D) and T2 (E),
      // column E starts at 0, adds 2 for the root and 2 for T1 and T1a, and the method returns 5.
      if( this.DetailGridsMode == DetailGridsMode.Joined )
      {
        DetailGridTemplateList detailGridsToCheck = rootGrid.DetailGridTemplatesToUse;

        columnIndex += this.GetVisibleColumns( rootGrid ).Count;
        this.CountVisibleColumnsUpToTargetDetailGrid( detailGridsToCheck, gridToFindIndexOf, ref columnIndex );

        return columnIndex + 1;
      }

      // Column is from a subgrid, but we are independent.
      do
      {
        // In Independent mode, climbs the parent chain up to the root, adding each ancestor's
        // visible column count, so detail columns sit right of their ancestors' columns. Position
        // 1 in a grid whose parent has 3 visible columns and whose grandparent is the 2-column
        // root gives 1 + 3 + 2, returned as 7.
        gridToFindIndexOf = gridToFindIndexOf.ParentGrid;
        columnIndex += this.GetVisibleColumns( gridToFindIndexOf ).Count;
      }
      while( gridToFindIndexOf != rootGrid );

      return columnIndex + 1;
    }
    #endregion Helper methods

    #region Writting methods

    /// <summary>
    /// Writes the optional header row and then each visible root row; detail rows are written
    /// recursively by WriteSpreadsheetRow.
    /// </summary>
    private void WriteRows()
    {
      VisibleColumnList columnsToExport = this.GetVisibleColumns( m_rootGrid );
      VisibleDataRowList sortedDataRows = this.GetSortedVisibleDataRows( m_rootGrid );

      int sortedDataRowCount = sortedDataRows.Count;

      if( IncludeColumnHeaders == true )
      {
        // A null data row means no ancestor repetition, and WritingRow handlers receive null for
        // the header row.
        this.StartWritingRow( null, false );

        // Joined headers span the root columns plus every template level, matching the positions
        // of joined detail cells. Independent headers cover only the root grid here, and detail
        // headers are written per detail grid in WriteSpreadsheetRow.
        if( this.DetailGridsMode == DetailGridsMode.Joined )
        {
          VisibleColumnList joinedColumnsToExport = this.GetVisibleColumnsFromSynchronizedRoot();
          this.WriteColumnHeaders( joinedColumnsToExport );
          joinedColumnsToExport.Clear();
          joinedColumnsToExport = null;
        }
        else
        {
          this.WriteColumnHeaders( columnsToExport );
        }

        this.EndWritingRow();
      }

      // Each root row starts its own spreadsheet row because the header row, if any, was closed
      // above.
      for( int sortedDataRowIndex = 0; sortedDataRowIndex < sortedDataRowCount; sortedDataRowIndex++ )
      {
        DataRow dataRow = sortedDataRows[ sortedDataRowIndex ];

        this.WriteSpreadsheetRow( dataRow, columnsToExport );
      }
    }

    /// <summary>
    /// Writes one String-typed cell per column title in the header style, placed by
    /// GetSpreadsheetColumnIndex so that titles sit above the matching data.
    /// </summary>
    private void WriteColumnHeaders( VisibleColumnList visibleColumnList )
    {
      int columnsToExportCount = visibleColumnList.Count;
      for( int columnIndex = 0; columnIndex < columnsToExportCount; columnIndex++ )
      {
        Column column = visibleColumnList[ columnIndex ];

        int index = this.GetSpreadsheetColumnIndex( column );

        // A null cell is passed on to WritingCell handlers, which is how they can tell header
        // cells from data cells.
        this.WriteCell( null, index, this.ColumnHeaderStyle, ExcelStringDataType, column.Title );
      }
    }

    /// <summary>
    /// Writes one grid row and, when detail grids are included, recursively its visible detail
    /// rows, keeping m_rowStarted in step. In Joined mode the parent's row stays open, so the first
    /// detail row continues it to the right of the parent's cells, and later detail rows start new
    /// rows, repeating ancestors when RepeatParentData is on. In Independent mode the parent's row
    /// is closed before any detail data row.
    /// </summary>
    private void WriteSpreadsheetRow( DataRow dataRow, VisibleColumnList columnsToExport )
    {
      // A row is already open on entry only when a joined parent left its row for this row to
      // continue.
      if( m_rowStarted == false )
      {
        this.StartWritingRow( dataRow, this.RepeatParentData );
      }

      int columnsToExportCount = columnsToExport.Count;
      for( int columnIndex = 0; columnIndex < columnsToExportCount; columnIndex++ )
      {
        Column column = columnsToExport[ columnIndex ];
        Cell cell = dataRow.Cells[ column.FieldName ];

        this.WriteCell( cell );
      }

      // Without detail grids each grid row is exactly one spreadsheet row.
      if( IncludeDetailGrids == false )
      {
        this.EndWritingRow();
        return;
      }

      VisibleDetailGridList visibleDetailGrids = this.GetVisibleDetailGrids( dataRow );
      int detailGridsCount = visibleDetailGrids.Count;

      // No detailGrid to write.
      if( detailGridsCount == 0 )
      {
        this.EndWritingRow();
        return;
      }

      // The per-grid steps below run once for each visible detail grid, in order.
      for( int detailGridIndex = 0; detailGridIndex < detailGridsCount; detailGridIndex++ )
      {
        DetailGrid detailGrid = visibleDetailGrids[ detailGridIndex ];
        VisibleColumnList detailGridColumnsToExport = this.GetVisibleColumns( detailGrid );

        // Independent mode closes the parent's row before the detail rows. With headers on, this
        // detail grid's titles first go onto that row or a new one, at the detail columns'
        // positions.
        if( this.DetailGridsMode == DetailGridsMode.Independent )
        {
          if( this.IncludeColumnHeaders == true )
          {
            // Only the first detail grid finds the parent's row still open and puts its headers on
            // it; each later detail grid needs a fresh row.
            if( m_rowStarted == false )
            {
              // StartWritingRow writes the ancestors of dataRow but not dataRow itself, so the
              // loop below adds the parent's own cells to match the layout of the detail rows
              // beneath.
              if( this.RepeatParentData == true )
              {
                this.StartWritingRow( dataRow, true );

                for( int columnIndex = 0; columnIndex < columnsToExportCount; columnIndex++ )
                {
                  Column column = columnsToExport[ columnIndex ];
                  Cell cell = dataRow.Cells[ column.FieldName ];
                  this.WriteCell( cell );
                }
              }
              else
              {
                // Without repetition this row holds only the titles, and the Index attribute skips
                // the empty cells to their left.
                this.StartWritingRow( null, false );
              }
            }

            this.WriteColumnHeaders( detailGridColumnsToExport );
          }

          // Closes the header row, or the parent's row when headers are off; it does nothing when
          // no row is open.
          this.EndWritingRow();
        }

        // The detail rows use the detail grid's own visible columns, placed by
        // GetSpreadsheetColumnIndex.
        VisibleDataRowList sortedDetailGridDataRows = this.GetSortedVisibleDataRows( detailGrid );
        int sortedDetailGridDataRowsCount = sortedDetailGridDataRows.Count;
        // A detail grid with no visible rows closes any row the parent left open in Joined mode,
        // so the next detail grid or the next parent starts a fresh row.
        if( sortedDetailGridDataRowsCount == 0 )
        {
          this.EndWritingRow();
          continue;
        }

        for( int detailGridDataRowIndex = 0; detailGridDataRowIndex < sortedDetailGridDataRowsCount; detailGridDataRowIndex++ )
        {
          DataRow detailGridDataRow = sortedDetailGridDataRows[ detailGridDataRowIndex ];

          // In Joined mode the first call finds the parent's row open and continues it; each later
          // call starts its own row.
          this.WriteSpreadsheetRow( detailGridDataRow, detailGridColumnsToExport );
        }
      }
    }

    /// <summary>
    /// Writes the handler-adjusted attributes in collection order. It must run while the element's
    /// start tag is open, before any child content.
    /// </summary>
    private void WriteElementAttributes( XMLSSAttributeCollection attributes )
    {
      int attributesCount = attributes.Count;
      for( int attributeIndex = 0; attributeIndex < attributesCount; attributeIndex++ )
      {
        XMLSSAttribute attribute = attributes[ attributeIndex ];

        // A null prefix and namespace write a plain attribute, while the xmlns entries of the
        // workbook become namespace declarations.
        m_xmlWriter.WriteAttributeString( attribute.Prefix, attribute.LocalName, attribute.NameSpace, attribute.Value );
      }
    }

    #endregion Gathering methods

    #region from EventArgs

    /// <summary>
    /// Created on first write only; getters go through GetPropertyValue, so reading defaults never
    /// allocates the table.
    /// </summary>
    protected IDictionary Properties
    {
      get
      {
        if( m_properties == null )
        {
          m_properties = new LightHashtable();
        }

        return m_properties;
      }
    }

    /// <summary>
    /// Returns null both when the table does not exist and when the key is absent, which every
    /// property getter treats as "use the default".
    /// </summary>
    protected object GetPropertyValue( object key )
    {
      if( m_properties == null )
        return null;
      return m_properties[ key ];
    }

    /// <summary>
    /// Removing the last stored value drops the table, so an exporter with all defaults holds none.
    /// </summary>
    protected void RemovePropertyValue( object key )
    {
      if( m_properties == null )
        return;

      m_properties.Remove( key );

      if( m_properties.Count == 0 )
        m_properties = null;
    }

    /// <summary>
    /// Reports whether a value is stored for the key, whatever that value is; this is what the
    /// Reset and ShouldSerialize methods rely on.
    /// </summary>
    protected bool IsPropertyDefined( object key )
    {
      if( m_properties == null )
        return false;

      return ( m_properties.IndexOf( key ) != -1 );
    }

    #endregion

    #region from Component

    /// <summary>
    /// Created on the first handler added, so an exporter without handlers never allocates it.
    /// </summary>
    protected EventHandlerTable Events
    {
      get
      {
        if( m_events == null )
        {
          m_events = new EventHandlerTable();
        }

        return m_events;
      }
    }

    /// <summary>
    /// Does nothing when no handler was ever added. Handlers receive this exporter as sender.
    /// </summary>
    protected void RaiseEvent( object eventKey, EventArgs e )
    {
      if( m_events == null )
        return;

      Delegate d = m_events[ eventKey ];
      if( d != null )
      {
        // DynamicInvoke is a late-bound call, so an exception from a handler arrives wrapped in
        // TargetInvocationException, and during an export Export wraps it once more.
        d.DynamicInvoke( new object[] { this, e } );
      }
    }

    #endregion

    #endregion Events

    #region Private Constants

    internal const string GridStyleIDPrefix = "xs";
    internal const string CustomStyleIDPrefix = "cs";

    /// <summary>
    /// The three ss:Type values GetSpreadsheetDataType can return and WriteCell puts on Data
    /// elements.
    /// </summary>
    private const string ExcelStringDataType = "String";
    private const string ExcelNumberDataType = "Number";
    private const string ExcelBooleanDataType = "Boolean";

    /// <summary>
    /// The ID assigned to whatever style is set as ColumnHeaderStyle.
    /// </summary>
    private const string DefaultColumnHeaderStyleID = "header1";

    #endregion Private Constants

    #region Private Fields

    /// <summary>
    /// Set once in the constructor and never replaced, so references to CustomStyles stay valid.
    /// </summary>
    private CustomStyleList m_customStyleList;

    private LightHashtable m_properties;
    private EventHandlerTable m_events;

    /// <summary>
    /// True from the moment Export passes its argument checks until its finally block runs.
    /// </summary>
    private bool m_exportInProgress;
    /// <summary>
    /// True between StartWritingRow and EndWritingRow; WriteSpreadsheetRow reads it to decide
    /// whether to continue an open row.
    /// </summary>
    private bool m_rowStarted;
    /// <summary>
    /// The 1-based column of the last cell written in the current row, and 0 right after a row
    /// starts.
    /// </summary>
    private int m_lastCellIndex;

    /// <summary>
    /// These five fields hold meaningful values only during an Export call.
    /// </summary>
    private XmlWriter m_xmlWriter;
    private DetailGrid m_rootGrid;
    private GridStyleDictionary m_gridStyleDictionary;
    private ArrayList m_spreadsheetColumnWidths;
    private Graphics m_graphics;

    #endregion Private Fields

    #region Property keys

    /// <summary>
    /// Each key is a unique object shared by all instances, while each instance keeps its own
    /// values and handlers under those keys.
    /// </summary>
    private static readonly object ColumnHeaderStylePropertyKey = new object();
    private static readonly object ColumnHeaderStyleChangedEventKey = new object();

    private static readonly object IncludeGridStylesPropertyKey = new object();
    private static readonly object IncludeGridStylesChangedEventKey = new object();

    private static readonly object IncludeDetailGridsPropertyKey = new object();
    private static readonly object IncludeDetailGridsChangedEventKey = new object();

    private static readonly object IncludeColumnHeadersPropertyKey = new object();
    private static readonly object IncludeColumnHeadersChangedEventKey = new object();

    private static readonly object RepeatParentDataPropertyKey = new object();
    private static readonly object RepeatParentDataChangedEventKey = new object();

    private static readonly object DetailGridsModePropertyKey = new object();
    private static readonly object DetailGridsModeChangedEventKey = new object();

    private static readonly object CellDataFormatPropertyKey = new object();
    private static readonly object CellDataFormatChangedEventKey = new object();

    private static readonly object GridLineColorPropertyKey = new object();
    private static readonly object GridLineColorChangedEventKey = new object();

    // Event keys
    private static readonly object WritingWorkbookEventKey = new object();
    private static readonly object WritingWorksheetEventKey = new object();
    private static readonly object WritingTableEventKey = new object();
    private static readonly object WritingColumnEventKey = new object();
    private static readonly object WritingRowEventKey = new object();
    private static readonly object WritingCellEventKey = new object();

    #endregion Property keys
  }
}
