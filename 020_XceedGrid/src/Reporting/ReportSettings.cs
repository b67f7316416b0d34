/*************************************

  ReportSettings.cs - Contains the /user/ settings for a grid's reports.

***************************************/

using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Xml;
using System.Globalization;
using System.Drawing.Printing;

using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Utils.Collections;
using Xceed.Utils.Streams;
using Xceed.Utils.XmlSerialization;

namespace Xceed.Grid.Reporting
{
  /// <summary>
  /// Contains the user settings for grid's reports. Note that this class does not provide all of the available
  /// settings for reports. The ability to save persistent user settings has been implemented (using the <see cref="ReportSettings.Save()"/> method)
  /// in order to allow the grid's user to manipulate certain parameters (such as the columns).
  /// </summary>
  /// <remarks>
  /// <para>All options saved persistently by this class are settings that cannot directly be set on the <see cref="Xceed.Grid.GridControl"/> that will generate the report being
  /// set. These options include the default printer, all printer options (such as (pages size, margins, duplex settings, etc) the background color, the orientation,
  /// the printer's colorspace, the column layout and columns' settings.</para>
  /// <para>Because this class is used to persist the user's report settings, it is ill-advised to change these settings programmatically. These settings should
  /// be saved only using the <see cref="ReportSettings.Save()"/> method, and should only be changed by the end-user. Of course, all properties should nonetheless be exposed and all settings
  /// should be handled when a report is printed.</para>
  /// <para>By default, the settings are saved in a file in the <see cref="ReportSettings.DefaultPath"/> folder. The name of this file is composed of the
  /// parent form's and the <see cref="GridControl"/>'s names (e.g. "<c>Form1_gridControl1.xml</c>").</para>
  /// <para>When a user prints a report from the end-user UI, all persistent settings are loaded prior to showing the "Print" dialog to user), because they means that when a user hits
  /// the "OK" button on the print dialog, these settings are automatically saved (without any code required from the developer using the grid). You should therefore load these settings
  /// only when a user calls the <see cref="GridControl.ShowPrintDialog"/> method. When printing using the <see cref="GridControl.Print()"/> method, the persisted settings are
  /// ignored by default, but can be used if you explicitly call <see cref="ReportUserSettings.LoadAndApplySettings"/>.</para>
  /// </remarks>
  public class ReportSettings
  {
    /// <summary>
    /// Lists the property names that the XML serializer reads and writes. Anything not listed here
    /// is neither saved nor restored.
    /// </summary>
    internal ReportSettings( GridControl grid )
    {
      m_grid = grid;

      m_colProperties = new PropertyNameCollection( ColumnReportStyleType );
      // Only column visibility and width are persisted per column.
      m_colProperties.Add( "Visible" );
      m_colProperties.Add( "Width" );

      m_settingsProperties = new PropertyNameCollection( ReportSettingsType );
      m_settingsProperties.Add( "ColumnLayout" );
      m_settingsProperties.Add( "Title" );
      m_settingsProperties.Add( "CustomVariables" );
      m_settingsProperties.Add( "PrinterName" );
      m_settingsProperties.Add( "Color" );
      m_settingsProperties.Add( "Landscape" );
      m_settingsProperties.Add( "Margins" );
      m_settingsProperties.Add( "PaperSize" );
      m_settingsProperties.Add( "PaperSourceName" );
    }
    
        #region Public Properties

    /// <summary>
    /// Gets or sets the <see cref="Reporting.ColumnLayout"/> of the <see cref="Xceed.Grid.GridControl"/> to use.
    /// </summary>
    /// <value>The <see cref="Reporting.ColumnLayout"/> to use. The default value is <c>ColumnLayout.SpanAcrossPages</c>.</value>
    /// <seealso cref="GridControl.PrintColumnLayout"/>
    public ColumnLayout ColumnLayout
    {
      get
      {
        // ColumnLayout defaults to SpanAcrossPages until a value is stored.
        if( this.IsColumnLayoutDefined )
          return (ColumnLayout)m_properties[ ReportSettings.ColumnLayoutKey ];

        return Xceed.Grid.Reporting.ColumnLayout.SpanAcrossPages;
      }
      set
      {
        m_properties[ ReportSettings.ColumnLayoutKey ] = value;
      }
    }

    public bool IsColumnLayoutDefined
    {
      get
      {
        return m_properties.Contains( ReportSettings.ColumnLayoutKey );
      }
    }

    public void ResetColumnLayout()
    {
      m_properties.Remove( ReportSettings.ColumnLayoutKey );
    }

    private bool ShouldSerializeColumnLayout()
    {
      return this.IsColumnLayoutDefined;
    }

    /// <summary>
    /// Gets or sets the title that will be printed on pages. This is the programmatic equivalent to <see cref="GridControl.Title"/>.
    /// </summary>
    /// <value>The title that will be printed on pages. By default, the current value of the <see cref="GridControl.Title"/> property.</value>
    /// <seealso cref="GridControl.Title"/>
    /// <seealso cref="GridControl.TitleStyle"/>
    public string Title
    {
      get
      {
        if( this.IsTitleDefined )
          return (string)m_properties[ ReportSettings.TitleKey ];

        // While no title is stored, this follows the grid's current Title rather than a snapshot
        // of it.
        return m_grid.Title;
      }
      set
      {
        // Null clears the stored title, so the grid title shows through again.
        if( value == null )
        {
          this.ResetTitle();
          return;
        }

        m_properties[ ReportSettings.TitleKey ] = value;
      }
    }

    public bool IsTitleDefined
    {
      get
      {
        return m_properties.Contains( ReportSettings.TitleKey );
      }
    }

    public void ResetTitle()
    {
      m_properties.Remove( ReportSettings.TitleKey );
    }

    private bool ShouldSerializeTitle()
    {
      return this.IsTitleDefined;
    }

    /// <summary>
    /// Gets the list of custom variables and their values that can be defined by the user.
    /// </summary>
    /// <value>The list of custom variables and their values.</value>
    /// <seealso cref="GridControl.CustomReportVariables"/>
    public StringDictionary CustomVariables
    {
      get
      {
        return m_customVariables;
      }
    }

    /// <summary>
    /// Gets or sets the name of the printer to use to print the report.
    /// </summary>
    /// <value>The name of the printer.</value>
    /// <seealso cref="PrintSettings"/>
    public string PrinterName
    {
      get
      {
        if( this.IsPrinterNameDefined )
          return (string)m_properties[ ReportSettings.PrinterNameKey ];

        // With no printer name stored, this asks a fresh PrintDocument for the system default
        // printer on every read.
        PrintDocument doc = new PrintDocument();

        return doc.PrinterSettings.PrinterName;
      }
      set
      {
        if( value == null )
        {
          this.ResetPrinterName();
          return;
        }

        // Setting the same name again is a no-op, which avoids a needless paper-size lookup.
        if( value.Equals( m_properties[ ReportSettings.PrinterNameKey ] ) )
          return;

        m_properties[ ReportSettings.PrinterNameKey ] = value;

        // A paper size chosen for the old printer is remapped to one of the new printer's sizes.
        if( this.IsPaperSizeDefined )
          this.RectifyPaperSize();
      }
    }

    public bool IsPrinterNameDefined
    {
      get
      {
        return m_properties.Contains( ReportSettings.PrinterNameKey );
      }
    }

    public void ResetPrinterName()
    {
      m_properties.Remove( ReportSettings.PrinterNameKey );
    }

    private bool ShouldSerializePrinterName()
    {
      return this.IsPrinterNameDefined;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the rendering will print in color (only supported for supported printers). 
    /// </summary>
    /// <value>A value indicating whether the rendering will print in color. By default, <see langword="false"/>.</value>
    /// <seealso cref="PrintSettings"/>
    public bool Color
    {
      get
      {
        // Reads false both when the value is unset and when it is stored as false.
        return ( this.IsColorDefined && (bool)m_properties[ ReportSettings.ColorKey ] );
      }
      set
      {
        m_properties[ ReportSettings.ColorKey ] = value;
      }
    }

    public bool IsColorDefined
    {
      get
      {
        return m_properties.Contains( ReportSettings.ColorKey );
      }
    }

    public void ResetColor()
    {
      m_properties.Remove( ReportSettings.ColorKey );
    }

    private bool ShouldSerializeColor()
    {
      return ( this.IsColorDefined );
    }

    /// <summary>
    /// Gets or sets a value indicating whether the rendering will be on landscape- or portraid-oriented pages.
    /// </summary>
    /// <value>When <see langword="true"/>, orients the report on a landscape-oriented page, otherwise, enables portraid-orientation. By default, <see langword="false"/>.</value>
    /// <seealso cref="PrintSettings"/>
    public bool Landscape
    {
      get
      {
        return ( this.IsLandscapeDefined && (bool)m_properties[ ReportSettings.LandscapeKey ] );
      }
      set
      {
        m_properties[ ReportSettings.LandscapeKey ] = value;
      }
    }

    public bool IsLandscapeDefined
    {
      get
      {
        return m_properties.Contains( ReportSettings.LandscapeKey );
      }
    }

    public void ResetLandscape()
    {
      m_properties.Remove( ReportSettings.LandscapeKey );
    }

    private bool ShouldSerializeLandscape()
    {
      return ( this.IsLandscapeDefined );
    }

    /// <summary>
    /// Gets or sets the margins of the report printed on pages.
    /// </summary>
    /// <value>The margins of the report printed on pages. By default, <see langword="null"/>, which uses the printer's default margins.</value>
    /// <seealso cref="PrintSettings"/>
    public Margins Margins
    {
      get
      {
        if( this.IsMarginsDefined )
          return (Margins)m_properties[ ReportSettings.MarginsKey ];

        return null;
      }
      set
      {
        if( value == null )
        {
          this.ResetMargins();
          return;
        }

        m_properties[ ReportSettings.MarginsKey ] = value;
      }
    }

    public bool IsMarginsDefined
    {
      get
      {
        return m_properties.Contains( ReportSettings.MarginsKey );
      }
    }

    public void ResetMargins()
    {
      m_properties.Remove( ReportSettings.MarginsKey );
    }

    private bool ShouldSerializeMargins()
    {
      return this.IsMarginsDefined;
    }

    /// <summary>
    /// Gets or sets the <see cref="PaperSize"/> of the report printed on pages.
    /// </summary>
    /// <value>The <see cref="PaperSize"/> of the report printed on pages. By default, <see langword="null"/>, which uses the printer's default paper size.</value>
    /// <seealso cref="PrintSettings"/>
    public PaperSize PaperSize
    {
      get
      {
        if( this.IsPaperSizeDefined )
          return (PaperSize)m_properties[ ReportSettings.PaperSizeKey ];

        return null;
      }
      set
      {
        if( value == null )
        {
          this.ResetPaperSize();
          return;
        }

        // Uses PaperSize.Equals, so an equal size is a no-op and skips the printer query.
        if( value.Equals( m_properties[ ReportSettings.PaperSizeKey ] ) )
          return;

        m_properties[ ReportSettings.PaperSizeKey ] = value;
        // The caller's object is replaced by a matching entry from the printer's own list where
        // one exists.
        this.RectifyPaperSize();
      }
    }

    public bool IsPaperSizeDefined
    {
      get
      {
        return m_properties.Contains( ReportSettings.PaperSizeKey );
      }
    }

    public void ResetPaperSize()
    {
      m_properties.Remove( ReportSettings.PaperSizeKey );
    }

    private bool ShouldSerializePaperSize()
    {
      return this.IsPaperSizeDefined;
    }

    /// <summary>
    /// Gets or sets the name of the <see cref="PaperSourceName"/> of the report printed, for printers that support multiple paper sources.
    /// </summary>
    /// <value>The name of the <see cref="PaperSourceName"/> of the report printed. By default, <see langword="null"/>, which uses the printer's default paper size.</value>
    /// <seealso cref="PrintSettings"/>
    public string PaperSourceName
    {
      get
      {
        if( this.IsPaperSourceNameDefined )
          return (string)m_properties[ ReportSettings.PaperSourceNameKey ];

        return null;
      }
      set
      {
        if( value == null )
        {
          this.ResetPaperSourceName();
          return;
        }

        if( value.Equals( m_properties[ ReportSettings.PaperSourceNameKey ] ) )
          return;

        m_properties[ ReportSettings.PaperSourceNameKey ] = value;
      }
    }

    private bool ShouldSerializePaperSourceName()
    {
      return this.IsPaperSourceNameDefined;
    }

    public bool IsPaperSourceNameDefined
    {
      get
      {
        return m_properties.Contains( ReportSettings.PaperSourceNameKey );
      }
    }

    public void ResetPaperSourceName()
    {
      m_properties.Remove( ReportSettings.PaperSourceNameKey );
    }

    /// <summary>
    /// Gets the <see cref="PaperSource"/> that is currently used by the report, if defined.
    /// </summary>
    /// <value>The <see cref="PaperSource"/> of the report printed. By default, <see langword="null"/>, which uses the printer's default paper source.</value>
    public PaperSource PaperSource
    {
      get
      {
        // The name is resolved against the current printer's sources on every read. If no source
        // name matches, the result is null.
        if( this.IsPaperSourceNameDefined )
        {
          string paperSource = this.PaperSourceName;
          // The lookup uses the effective printer, so with no name stored it queries the default
          // printer.
          PrinterSettings settings = new PrinterSettings();
          settings.PrinterName = this.PrinterName;

          foreach( PaperSource currentPaperSource in settings.PaperSources )
          {
            if( currentPaperSource.SourceName == paperSource )
              return currentPaperSource;
          }
        }

        return null;
      }
    }

        #endregion Public Properties

        #region Public Methods

    public PropertyNameCollection PersistedColumnProperties
    {
      get
      {
        return m_colProperties;
      }
    }

    public PropertyNameCollection PersistedSettings
    {
      get
      {
        return m_settingsProperties;
      }
    }

    /// <summary>
    /// Loads from the per-grid default file. A missing file does nothing, and any read or parse
    /// failure is swallowed, so settings already applied stay as they were.
    /// </summary>
    public void Load()
    {
      string path = this.GetFilePath();

      if( File.Exists( path ) )
      {
        using( FileStream fs = new FileStream( path, FileMode.Open, FileAccess.Read, FileShare.Read ) )
        {
          try
          {
            this.Load( fs );
          }
          catch( Exception )
          {
            // bad file...
          }
        }
      }
    }

    public void Save()
    {
      this.Save( this.GetFilePath() );
    }

    /// <summary>
    /// Unlike Load(), exceptions from opening or parsing propagate to the caller.
    /// </summary>
    public void Load( string fileName )
    {
      using( FileStream fs = new FileStream( fileName, FileMode.Open, FileAccess.Read, FileShare.Read ) )
      {
        this.Load( fs );
      }
    }

    public void Save( string fileName )
    {
      // FileMode.Create truncates an existing file.
      using( FileStream fs = new FileStream( fileName, FileMode.Create, FileAccess.Write, FileShare.None ) )
      {
        this.Save( fs );
      }
    }

    public void Load( Stream stream )
    {
      if( stream == null )
        throw new ArgumentNullException( "stream" );

      if( !stream.CanRead )
        throw new ArgumentException( "An attempt was made to read from a stream that cannot be read." );

      XmlDocument document = new XmlDocument();
      // No resolver, so DTDs or external entities in the file are never fetched.
      document.XmlResolver = null;
      document.Load( stream );

      XmlNodeList udNodes = document.GetElementsByTagName( "ReportUserSettings" );

      // Only the first ReportUserSettings element is read. Child elements are matched
      // case-insensitively, and unknown children are ignored.
      if( udNodes.Count == 0 )
        throw new GridException( "The XML file contained in the stream does not containing and report user settings." );

      foreach( XmlNode curNode in udNodes[ 0 ].ChildNodes ) // should have only one item
      {
        if( string.Compare( curNode.LocalName, ReportSettingsTagName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          // An empty ReportSettings element leaves every current setting unchanged.
          if( curNode.HasChildNodes )
          {
            XmlPropertySerializer serializer = new XmlPropertySerializer( this.PersistedSettings );
            serializer.Load( this, curNode );
          }
        }
        else if( string.Compare( curNode.LocalName, ColumnsTagName, true, CultureInfo.InvariantCulture ) == 0 )
        {
          this.LoadColumns( curNode );
        }
      }
    }

    public void Save( Stream stream )
    {
      if( stream == null )
        throw new ArgumentNullException( "stream" );

      if( !stream.CanWrite )
        throw new ArgumentException( "An attempt was made to write to a stream that cannot be written to." );
      
      // Every write goes through TransientStream, so closing the XmlTextWriter in the finally
      // block goes through that wrapper rather than straight to the caller's stream.
      TransientStream tempStream = new TransientStream( stream );

      XmlTextWriter xwriter = new XmlTextWriter( tempStream, Encoding.UTF8 );

      try
      {
        XmlPropertySerializer serializer = new XmlPropertySerializer( this.PersistedSettings );
        xwriter.Formatting = Formatting.Indented;
        // Written with standalone="yes".
        xwriter.WriteStartDocument( true );
        xwriter.WriteStartElement( "ReportUserSettings" );
        // Settings are written before Columns. Load matches elements by name, so the order does
        // not matter for reading.
        serializer.Save( ReportSettingsTagName, this, xwriter );
        this.SaveColumns( xwriter );
        xwriter.WriteEndElement();
        xwriter.WriteEndDocument();
      }
      finally
      {
        xwriter.Close();
      }
    }

        #endregion Public Methods

        #region Public Static Properties

    /// <summary>
    /// Gets or sets the directory where the settings will be saved.
    /// </summary>
    /// <value>By default, the value of Application.LocalUserAppDataPath.</value>
    public static string DefaultPath
    {
      get
      {
        // The default path is filled in lazily on first use.
        if( s_defaultPath == null )
          ResetDefaultPath();

        return s_defaultPath;
      }
      set
      {
        if( value == null )
        {
          ResetDefaultPath();
          return;
        }
        
        s_defaultPath = value;
      }
    }

    public static void ResetDefaultPath()
    {
      // Application.LocalUserAppDataPath is scoped to the user and the application, and creates
      // the folder if it does not exist.
      s_defaultPath = System.Windows.Forms.Application.LocalUserAppDataPath;
    }

        #endregion Public Static Properties

        #region Privates

    /// <summary>
    /// Replaces the stored paper size with the best match among the current printer's sizes. It is
    /// called only when a paper size is stored, so ps is never null here.
    /// </summary>
    private void RectifyPaperSize()
    {
      bool defined = false;
      PaperSize ps = this.PaperSize;
      PrinterSettings settings = new System.Drawing.Printing.PrinterSettings();
      PaperSize similarPaperSize = null;
      settings.PrinterName = this.PrinterName;

      // Match priority: exact width, height and name first; then the same dimensions under another
      // name; otherwise keep a rebuilt copy of the size.
      foreach( PaperSize printerPS in settings.PaperSizes )
      {
        // Note that we do not check for Kind, since a "Letter" will have Kind = Letter, but a
        // user-defined paper size will have Kind = Custom. We have to check visually several attributes.
        if( printerPS.Height == ps.Height && printerPS.Width == ps.Width )
        {
          if( printerPS.PaperName == ps.PaperName )
          {
            // This is the perfect paper size, set it.
            m_properties[ ReportSettings.PaperSizeKey ] = printerPS;
            defined = true;
            break;
          }
          else if( similarPaperSize == null || similarPaperSize.Kind == printerPS.Kind )
          {
            // Else, use a "similar" paper size, if one with a different Kind hasn't already been found.
            // (i.e. if one is already found of the same type or a standard type, don't override it)
            similarPaperSize = printerPS;
          }
        }
      }

      if( !defined )
      {
        if( similarPaperSize != null )
        {
          // This is a paper size that has the right width and height, but a different
          // Kind. It may be, for example, a user defined paper size. However, this isn't
          // stored in the registry, so if we don't find a perfect fit paper size for this
          // printer, we'll default to this one (since it fits perfectly).
          m_properties[ ReportSettings.PaperSizeKey ] = similarPaperSize;
        }
        else if( ps.Kind != PaperKind.Custom ) // no need to use "defined" flag
        {
          // No similar paper size was found, we'll add it to the list.
          // (note: if Custom, don't add, it's forbidden by .NET 2.0).
          m_properties[ ReportSettings.PaperSizeKey ] = new PaperSize( ps.PaperName, ps.Width, ps.Height );
        }
      }
    }

    private void LoadColumns( XmlNode columnsNode )
    {
      if( columnsNode.HasChildNodes )
      {
        XmlPropertySerializer serializer = new XmlPropertySerializer( this.PersistedColumnProperties );
        ColumnList cols = m_grid.Columns;
        Column done;

        foreach( XmlNode curNode in columnsNode.ChildNodes )
        {
          if( curNode.HasChildNodes )
          {
            // Elements are matched to columns by name. Entries whose name matches no current
            // column are skipped, so settings for removed columns are dropped silently.
            done = cols[ curNode.LocalName ];

            if( done != null )
              serializer.Load( done.ReportStyle, curNode );
          }
        }
      }
    }

    private void SaveColumns( XmlTextWriter xwriter )
    {
      XmlPropertySerializer serializer = new XmlPropertySerializer( this.PersistedColumnProperties );

      xwriter.WriteStartElement( ColumnsTagName );

      // Every column is written under its FieldName, which becomes the element name Load matches
      // against.
      foreach( Column curColumn in m_grid.Columns )
      {
        serializer.Save( curColumn.FieldName, curColumn.ReportStyle, xwriter );
      }

      xwriter.WriteEndElement();
    }

    /// <summary>
    /// Example: form "Form1" with grid "gridControl1" gives "Form1_gridControl1.xml" under
    /// DefaultPath. With no parent form the name starts with "_".
    /// </summary>
    private string GetFilePath()
    {
      string file = string.Empty;

      System.Windows.Forms.Form parentForm = m_grid.FindForm();

      if( parentForm != null )
        file += parentForm.Name;

      file += "_" + m_grid.Name + ".xml";

      return Path.Combine( ReportSettings.DefaultPath, file );
    }

    private GridControl m_grid;

    private PropertyNameCollection m_colProperties;
    private PropertyNameCollection m_settingsProperties;

    private static Type ColumnReportStyleType = typeof(ColumnReportStyle);
    private static Type ReportSettingsType = typeof(ReportSettings);

    private StringDictionary m_customVariables = new StringDictionary();
    private LightHashtable m_properties = new LightHashtable();

    
    private static object ColumnLayoutKey = new object();
    private static object TitleKey = new object();  
    private static object PrinterNameKey = new object();
    private static object ColorKey = new object();
    private static object LandscapeKey = new object();
    private static object MarginsKey = new object();
    private static object PaperSizeKey = new object();
    private static object PaperSourceNameKey = new object();
    
    private static string s_defaultPath = null;

    private static string ReportSettingsTagName = "ReportSettings";
    private static string ColumnsTagName = "Columns";

        #endregion Privates
  }
}
