/*
 * Holds one grid's report and printer preferences. Each optional setting lives in a LightHashtable
 * entry keyed by a private static object, and unset settings fall back to defaults: the grid's
 * title, the default printer, or null margins, paper size and paper source name. Two
 * PropertyNameCollections choose which settings, and which column ReportStyle properties, are
 * persisted. Save writes a ReportUserSettings document containing a ReportSettings element and a
 * Columns element; Load reads both back. Setting PrinterName or PaperSize re-matches the stored
 * paper size against the printer's own list, and the parameterless Load and Save use a file named
 * after the owning form and the grid.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Printing;
using System.Collections.Specialized;
using Xceed.Grid.Collections;
using Xceed.Utils.Collections;
using Xceed.Utils.XmlSerialization;
using System.Text;
using System.Globalization;
using Xceed.Utils.Streams;

namespace Xceed.Grid.Reporting
{
  public class ReportSettings
  {
    #region Private static members

    private static object ColumnLayoutKey = new object();
    private static object TitleKey = new object();
    private static object PrinterNameKey = new object();
    private static object ColorKey = new object();
    private static object LandscapeKey = new object();
    private static object MarginsKey = new object();
    private static object PaperSizeKey = new object();
    private static object PaperSourceNameKey = new object();
    /// <summary>
    /// Shared by all instances. Null means not yet resolved, and the DefaultPath getter fills it on
    /// first read.
    /// </summary>
    private static string s_defaultPath = null;
    private static Type ColumnReportStyleType = typeof( ColumnReportStyle );
    private static Type ReportSettingsType = typeof( ReportSettings );
    /// <summary>
    /// The element names written by Save, which Load matches without regard to case.
    /// </summary>
    private static string ReportSettingsTagName = "ReportSettings";
    private static string ColumnsTagName = "Columns";

    #endregion

    #region Private members

    private GridControl m_grid;
    /// <summary>
    /// Created once and never replaced. Callers edit this dictionary in place through
    /// CustomVariables.
    /// </summary>
    private StringDictionary m_customVariables = new StringDictionary();
    private LightHashtable m_properties = new LightHashtable();
    private PropertyNameCollection m_colProperties;
    private PropertyNameCollection m_settingsProperties;

    #endregion

    #region Constructor

    /// <summary>
    /// Each Add checks its name against the target type, so renaming any listed property makes this
    /// constructor throw ArgumentException. The column list limits what SaveColumns and LoadColumns
    /// persist for each column, and the settings list limits the ReportSettings element.
    /// </summary>
    internal ReportSettings( GridControl grid )
    {
      this.m_grid = grid;

      this.m_colProperties = new PropertyNameCollection( ColumnReportStyleType );
      this.m_colProperties.Add( "Visible" );
      this.m_colProperties.Add( "Width" );

      this.m_settingsProperties = new PropertyNameCollection( ReportSettingsType );
      this.m_settingsProperties.Add( "ColumnLayout" );
      this.m_settingsProperties.Add( "Title" );
      this.m_settingsProperties.Add( "CustomVariables" );
      this.m_settingsProperties.Add( "PrinterName" );
      this.m_settingsProperties.Add( "Color" );
      this.m_settingsProperties.Add( "Landscape" );
      this.m_settingsProperties.Add( "Margins" );
      this.m_settingsProperties.Add( "PaperSize" );
      this.m_settingsProperties.Add( "PaperSourceName" );
    }

    #endregion
    //NOTE : This element is only persisted with Save(FileName) and Save(Stream)
    // Added to the XmlPropertySerializer.

    #region ColumnLayout Property

    public ColumnLayout ColumnLayout
    {
      get
      {
        // Returns SpanAcrossPages while nothing is stored.
        if( this.IsColumnLayoutDefined )
          return (ColumnLayout)this.m_properties[ColumnLayoutKey];
        else
          return ColumnLayout.SpanAcrossPages;
      }
      set
      {
        this.m_properties[ColumnLayoutKey] = value;
      }
    }

    public bool IsColumnLayoutDefined
    {
      get
      {
        return this.m_properties.Contains( ColumnLayoutKey );
      }
    }

    public void ResetColumnLayout()
    {
      this.m_properties.Remove( ColumnLayoutKey );
    }

    private bool ShouldSerializeColumnLayout()
    {
      return this.IsColumnLayoutDefined;
    }

    #endregion

    #region Title Property

    public string Title
    {
      get
      {
        // While no title is stored, the grid's current Title is read on each access, so later
        // changes to the grid title show through.
        if( this.IsTitleDefined )
          return (string)this.m_properties[TitleKey];
        else
          return this.m_grid.Title; //Default to what the grid knows as a title.
      }
      set
      {
        // Null does not store a null title; it removes the entry, so the grid's title applies
        // again.
        if( value == null )
        {
          this.ResetTitle();
        }
        else
        {
          this.m_properties[TitleKey] = value;
        }
      }
    }

    public bool IsTitleDefined
    {
      get
      {
        return this.m_properties.Contains( TitleKey );
      }
    }

    public void ResetTitle()
    {
      this.m_properties.Remove( TitleKey );
    }

    private bool ShouldSerializeTitle()
    {
      return IsTitleDefined;
    }

    #endregion

    #region CustomVariables Property

    /// <summary>
    /// Has no setter; the same dictionary instance is returned on every read.
    /// </summary>
    public StringDictionary CustomVariables
    {
      get
      {
        return this.m_customVariables;
      }
    }

    #endregion

    #region PrinterName Property
    public string PrinterName
    {
      get
      {
        // When no name is stored, each read creates a new PrintDocument, so the result follows
        // whatever the system default printer is at that moment.
        if( IsPrinterNameDefined )
          return (string)this.m_properties[PrinterNameKey];
        else
        {
          PrintDocument doc = new PrintDocument();

          return doc.PrinterSettings.PrinterName;
        }
      }
      set
      {
        if( value == null )
        {
          this.ResetPrinterName();
        }
        else
        {
          //Verify if we need to update the printername.
          if( value.Equals( this.m_properties[PrinterNameKey] ) )
            return;

          //Set the printer name.
          this.m_properties[PrinterNameKey] = value;

          //If there is a paper size, verify it, it may be out of bounds for the new 
          // printer name.
          if( this.IsPaperSizeDefined )
            this.RectifyPaperSize();
        }
      }
    }

    public bool IsPrinterNameDefined
    {
      get
      {
        return this.m_properties.Contains( PrinterNameKey );
      }
    }

    public void ResetPrinterName()
    {
      this.m_properties.Remove( PrinterNameKey );
    }

    private bool ShouldSerializePrinterName()
    {
      return IsPrinterNameDefined;
    }
    #endregion

    #region Color Property

    public bool Color
    {
      get
      {
        if( this.IsColorDefined )
          return (bool)this.m_properties[ColorKey];

        // Reads as false while nothing is stored.
        return false;
      }
      set
      {
        this.m_properties[ColorKey] = value;
      }
    }

    public bool IsColorDefined
    {
      get
      {
        return this.m_properties.Contains( ColorKey );
      }
    }

    public void ResetColor()
    {
      this.m_properties.Remove( ColorKey );
    }

    private bool ShouldSerializeColor()
    {
      return IsColorDefined;
    }

    #endregion

    #region Landscape Property

    public bool Landscape
    {
      get
      {
        if( this.IsLandscapeDefined )
          return (bool)this.m_properties[LandscapeKey];

        return false;
      }
      set
      {
        this.m_properties[LandscapeKey] = value;
      }
    }

    public bool IsLandscapeDefined
    {
      get
      {
        return this.m_properties.Contains( LandscapeKey );
      }
    }

    public void ResetLandscape()
    {
      this.m_properties.Remove( LandscapeKey );
    }

    private bool ShouldSerializeLandscape()
    {
      return IsLandscapeDefined;
    }

    #endregion
    
    #region Margins Property

    public Margins Margins
    {
      get
      {
        if( this.IsMarginsDefined )
          return (Margins)this.m_properties[MarginsKey];

        // Returns null while unset, so callers must handle a missing Margins value.
        return null;
      }
      set
      {
        if( value == null )
        {
          this.ResetMargins();
        }
        else
        {
          this.m_properties[MarginsKey] = value;
        }
      }
    }

    public bool IsMarginsDefined
    {
      get
      {
        return this.m_properties.Contains( MarginsKey );
      }
    }

    public void ResetMargins()
    {
      this.m_properties.Remove( MarginsKey );
    }

    private bool ShouldSerializeMargins()
    {
      return IsMarginsDefined;
    }

    #endregion

    #region PaperSize Property

    public PaperSize PaperSize
    {
      get
      {
        if( this.IsPaperSizeDefined )
          return (PaperSize)this.m_properties[PaperSizeKey];

        // Returns null while unset. RectifyPaperSize relies on its callers calling it only once a
        // size is stored.
        return null;
      }
      set
      {
        if( value == null )
        {
          this.ResetPaperSize();
        }
        else
        {
          //Verify if we need to update the paper size.
          if( value.Equals( this.m_properties[PaperSizeKey] ) )
            return;

          //Set the paper size.
          this.m_properties[PaperSizeKey] = value;

          //Verify the PaperSize
          this.RectifyPaperSize();
        }
      }
    }

    public bool IsPaperSizeDefined
    {
      get
      {
        return this.m_properties.Contains( PaperSizeKey );
      }
    }

    public void ResetPaperSize()
    {
      this.m_properties.Remove( PaperSizeKey );
    }

    private bool ShouldSerializePaperSize()
    {
      return IsPaperSizeDefined;
    }
    #endregion

    #region PaperSourceName Property

    public string PaperSourceName
    {
      get
      {
        if( this.IsPaperSourceNameDefined )
          return (string)this.m_properties[PaperSourceNameKey];
        else
          return null;
      }
      set
      {
        if( value == null )
        {
          this.ResetPaperSourceName();
        }
        else
        {
          //Verify if we need to update the PaperSourceName
          if( value.Equals( this.m_properties[PaperSourceNameKey] ) )
            return;

          //Set the PaperSourceName.
          this.m_properties[PaperSourceNameKey] = value;
        }
      }
    }

    public bool IsPaperSourceNameDefined
    {
      get
      {
        return this.m_properties.Contains( PaperSourceNameKey );
      }
    }

    public void ResetPaperSourceName()
    {
      this.m_properties.Remove( PaperSourceNameKey );
    }

    private bool ShouldSerializePaperSourceName()
    {
      return IsPaperSourceNameDefined;
    }
    #endregion

    #region PaperSource Property

    /// <summary>
    /// Resolved again on every read. It builds PrinterSettings for the effective printer and
    /// returns the first source whose SourceName equals the stored name by case-sensitive
    /// comparison, or null if no name is stored or no source matches.
    /// </summary>
    public PaperSource PaperSource
    {
      get
      {
        if( !this.IsPaperSourceNameDefined )
          return null;

        string strPaperSourceName = this.PaperSourceName;
        PrinterSettings settings = new PrinterSettings();

        settings.PrinterName = this.PrinterName;

        foreach( PaperSource paperSource in settings.PaperSources )
        {
          if( paperSource.SourceName == strPaperSourceName )
          {
            return paperSource;
          }
        }

        return null;
      }
    }
    #endregion

    #region PersistedColumnProperties Property
    public PropertyNameCollection PersistedColumnProperties
    {
      get
      {
        return m_colProperties;
      }
    }
    #endregion

    #region PersistedSettings Property
    public PropertyNameCollection PersistedSettings
    {
      get
      {
        return m_settingsProperties;
      }
    }
    #endregion

    #region Public static methods

    public static string DefaultPath
    {
      get
      {
        if( s_defaultPath == null )
          ResetDefaultPath();

        return s_defaultPath;
      }
      set
      {
        // Null re-resolves the per-user application data path instead of storing null, so the
        // getter never hands back null.
        if( value == null )
          ResetDefaultPath();
        else
          s_defaultPath = value;
      }
    }

    public static void ResetDefaultPath()
    {
      //Use this because it points out to the correct user.
      s_defaultPath = Application.LocalUserAppDataPath;
    }

    #endregion

    #region Public methods
    /// <summary>
    /// A missing file is skipped. Any exception raised while reading the stream is swallowed, but
    /// settings applied before the failure stay applied, because Load(Stream) works element by
    /// element. Errors raised while opening the file occur outside the try and still propagate.
    /// </summary>
    public void Load()
    {
      string strFilePath = this.GetFilePath();

      if( File.Exists( strFilePath ) )
      {
        using( FileStream filestream = new FileStream( strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read ) )
        {
          try
          {
            this.Load( filestream );
          }
          catch( Exception )
          {
            //On load error, simply use the default settings in the file.  
            //They will be overwritten by the next Save.
            return;
          }
        }
      }
    }

    public void Save()
    {
      this.Save( this.GetFilePath() );
    }

    public void Load( string fileName )
    {
      using( FileStream fileStream = new FileStream( fileName, FileMode.Open, FileAccess.Read, FileShare.Read ) )
        this.Load( fileStream );
    }

    public void Save( string fileName )
    {
      // FileMode.Create truncates an existing file, and FileShare.None keeps other readers out
      // until the write finishes.
      using( FileStream fileStream = new FileStream( fileName, FileMode.Create, FileAccess.Write, FileShare.None ) )
        this.Save( fileStream );
    }

    public void Load( Stream stream )
    {
      if( stream == null )
        throw new ArgumentNullException( "stream" );
      if( !stream.CanRead )
        throw new System.ArgumentException( "An attempt was made to read from a stream that cannot be read." );
    
      XmlDocument settingsDocument = new XmlDocument();
      // With no resolver, the XmlDocument does not fetch external DTDs or entities while it loads.
      settingsDocument.XmlResolver = null;
      settingsDocument.Load( stream );

      // The element is searched for anywhere in the document, and only the first match is read.
      XmlNodeList reportUserSettingsNodeList =  settingsDocument.GetElementsByTagName( "ReportUserSettings" );

      if( reportUserSettingsNodeList.Count == 0 )
        throw new GridException( "The XML file contained in the stream does not containing and report user settings." );

      foreach( XmlNode node in reportUserSettingsNodeList[ 0 ].ChildNodes )
      {
        // Children are matched without regard to case, and children with any other name are
        // ignored. A ReportSettings element with no children leaves the current settings
        // untouched.
        if( string.Compare( node.LocalName, ReportSettingsTagName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          if( node.HasChildNodes )
          {
            //Returned as some data exists.
            XmlPropertySerializer settingsSerializer = new XmlPropertySerializer( this.PersistedSettings );
            settingsSerializer.Load( this, node );
          }
        }
        else if( string.Compare( node.LocalName, ColumnsTagName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          this.LoadColumns( node );
        }
      }
    }

    public void Save( Stream stream )
    {
      if( stream == null )
        throw new ArgumentNullException( "stream" );
      if( !stream.CanWrite )
        throw new System.ArgumentException( "An attempt was made to write to a stream that cannot be written to." );

      XmlTextWriter xwriter = new XmlTextWriter( new TransientStream( stream ), Encoding.UTF8 );

      //Serializer.
      try
      {
        XmlPropertySerializer settingsSerializer = new XmlPropertySerializer( this.PersistedSettings );

        xwriter.Formatting = System.Xml.Formatting.Indented;
        // Passing true writes standalone="yes" in the XML declaration.
        xwriter.WriteStartDocument( true );

        xwriter.WriteStartElement( "ReportUserSettings" );

        // Writes a ReportSettings element holding the PersistedSettings properties, then the
        // Columns element, so both are children of ReportUserSettings, the structure Load expects.
        settingsSerializer.Save( ReportSettingsTagName, this, xwriter );

        this.SaveColumns( xwriter );

        xwriter.WriteEndElement();
        xwriter.WriteEndDocument();
      }
      finally
      {
        // Runs even if serialization throws, so the writer is always closed.
        xwriter.Close();
      }
    }
    #endregion

    #region Private methods

    /// <summary>
    /// Searches the effective printer's paper sizes for one with the same width and height. A match
    /// that also has the same name is exact and ends the search. Otherwise the first same-size
    /// paper is kept, and a later one replaces it only if its Kind equals the kept one's Kind. For
    /// example, a stored 850x1100 "Letter" matched against a printer listing "Letter" at 850x1100
    /// is an exact match.
    /// </summary>
    private void RectifyPaperSize()
    {
      bool bExactMatch = false;
      // Non-null, because both callers run this only after a paper size has been stored.
      PaperSize currentPaperSize = this.PaperSize;
      PrinterSettings settings = new PrinterSettings();
      PaperSize approximateMatch = null;

      settings.PrinterName = this.PrinterName;

      foreach( PaperSize paperSize in settings.PaperSizes )
      {
        if( ( paperSize.Height == currentPaperSize.Height )
          && ( paperSize.Width == currentPaperSize.Width ) )
        {
          if( paperSize.PaperName == currentPaperSize.PaperName )
          {
            //Exact match
            this.m_properties[PaperSizeKey] = paperSize;
            bExactMatch = true;
            break;
          }
          else if( ( approximateMatch == null )
            || ( approximateMatch.Kind == paperSize.Kind ) )
          {
            //Approximate Match if not match or same kind.
            approximateMatch = paperSize;
          }
        }
      }

      if( !bExactMatch )
      {
        if( approximateMatch != null )
        {
          //Approximate match
          this.m_properties[PaperSizeKey] = approximateMatch;
        }
        else if( currentPaperSize.Kind != PaperKind.Custom )
        {
          this.m_properties[PaperSizeKey] = new PaperSize( currentPaperSize.PaperName, currentPaperSize.Width, currentPaperSize.Height );
        }
      }
    }

    /// <summary>
    /// Each child element's local name is looked up through the grid column list's string indexer.
    /// Children with no content, or with no matching column, are skipped, and the others load the
    /// PersistedColumnProperties into that column's ReportStyle.
    /// </summary>
    private void LoadColumns( XmlNode columnsNode )
    {
      if( columnsNode.HasChildNodes )
      {
        XmlPropertySerializer colSerializer = new XmlPropertySerializer( this.PersistedColumnProperties );
        ColumnList cols = this.m_grid.Columns;
        Column colCurrent;

        foreach( XmlNode node in columnsNode.ChildNodes )
        {
          if( node.HasChildNodes )
          {
            colCurrent = cols[node.LocalName];
            if( colCurrent != null )
              colSerializer.Load( colCurrent.ReportStyle, node );
          }
        }
      }
    }

    private void SaveColumns( XmlTextWriter xwriter )
    {
      // Writes one child per grid column, in column order, named after the column's FieldName.
      // Each child holds the PersistedColumnProperties read from that column's ReportStyle.
      XmlPropertySerializer colSerializer = new XmlPropertySerializer( this.PersistedColumnProperties );

      xwriter.WriteStartElement( ColumnsTagName );

      foreach( Column col in this.m_grid.Columns )
        colSerializer.Save( col.FieldName, col.ReportStyle, xwriter );

      xwriter.WriteEndElement();
    }

    /// <summary>
    /// Builds the file name from the owning form and the grid control names. A form named MainForm
    /// and a grid named grid1 give MainForm_grid1.xml under DefaultPath; with no owning form the
    /// name is _grid1.xml. Renaming either control therefore points Load and Save at a different
    /// file.
    /// </summary>
    private string GetFilePath()
    {
      string strSettingsFile = string.Empty;
      Form grdOwnerForm = this.m_grid.FindForm();

      if( grdOwnerForm != null )
        strSettingsFile += grdOwnerForm.Name;

      strSettingsFile += "_" + ( (Control)m_grid ).Name + ".xml";

      return Path.Combine( DefaultPath, strSettingsFile );
    }
    #endregion
  }
}
