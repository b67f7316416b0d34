/*
 * Holds the report style of one grid, with optional background-image settings, a nested
 * column-manager row style and lists of styles for data rows, detail grids and group levels. Each
 * scalar setting lives in the inherited Properties store under its own private key; a value counts
 * as defined only while its key is present, and reading an undefined value returns a fixed
 * default. Setters raise the matching Changed event only when the stored value actually changes,
 * and assigning the "not set" value removes the key through the Reset method. The Xml-prefixed
 * properties give XmlSerializer forms it can write, and the ShouldSerialize methods make designer
 * and XML output skip anything left undefined.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

using Xceed.Utils.XmlSerialization;

namespace Xceed.Grid.Reporting
{
  /// <summary>
  /// Report style for a whole grid, built on GroupReportStyle, and also the element type of
  /// DetailGrids, so grid styles can nest to any depth.
  /// </summary>
  public class GridReportStyle : GroupReportStyle
  {
    public GridReportStyle()
      : base()
    {
    }

    /// <summary>
    /// The three list fields are copied by reference, so a clone and its source share the same
    /// DataRows, DetailGrids and GroupLevels lists and a change made through either is seen by
    /// both. A list that was never created stays null in the clone and is created on first access.
    /// </summary>
    protected GridReportStyle( GridReportStyle gridReportStyle )
      : base( gridReportStyle )
    {
      m_dataRows = gridReportStyle.m_dataRows;
      m_detailGrids = gridReportStyle.m_detailGrids;
      m_groupLevels = gridReportStyle.m_groupLevels;
    }

    /// <summary>
    /// Goes through the copy constructor, so the list fields are shared as described there.
    /// </summary>
    public override object Clone()
    {
      return new GridReportStyle( this );
    }

    #region BackgroundImage Property

    [Description( "The background image of the report." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [XmlIgnore]
    [Xceed.Grid.Reporting.Design.EndUserDisplayName( "Background Image" )]
    public Image BackgroundImage
    {
      get
      {
        // With no image stored this returns null rather than a default image, so null means
        // "undefined" both when reading and when writing.
        if( this.Properties.Contains( GridReportStyle.BackgroundImagePropertyKey ) )
          return ( Image )this.Properties[ GridReportStyle.BackgroundImagePropertyKey ];

        return null;
      }

      set
      {
        // Null is not stored; it removes the key, and the event is raised only if an image was
        // present before.
        if( value == null )
        {
          this.ResetBackgroundImage();
        }
        else
        {
          // Image does not overload ==, so this is a reference comparison: assigning the same
          // instance again is silent, while a different Image object with identical pixels is
          // stored and raises the event.
          if( this.Properties.Contains( GridReportStyle.BackgroundImagePropertyKey ) && ( ( Image )this.Properties[ GridReportStyle.BackgroundImagePropertyKey ] == value ) )
            return;

          this.Properties[ GridReportStyle.BackgroundImagePropertyKey ] = value;
          this.OnBackgroundImageChanged( EventArgs.Empty );
        }
      }
    }

    [Browsable( false )]
    public bool IsBackgroundImageDefined
    {
      get
      {
        return this.Properties.Contains( GridReportStyle.BackgroundImagePropertyKey );
      }
    }

    /// <summary>
    /// Raises BackgroundImageChanged only when a key is really removed, so calling it on an
    /// undefined style does nothing.
    /// </summary>
    public void ResetBackgroundImage()
    {
      if( this.Properties.Contains( GridReportStyle.BackgroundImagePropertyKey ) )
      {
        this.Properties.Remove( GridReportStyle.BackgroundImagePropertyKey );
        this.OnBackgroundImageChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Private because the public ShouldSerializeXmlBackgroundImage forwards to it; both depend
    /// only on whether the key exists.
    /// </summary>
    private bool ShouldSerializeBackgroundImage()
    {
      return this.IsBackgroundImageDefined;
    }

    /// <summary>
    /// A fresh object used only as an identity key, so it cannot collide with any other property's
    /// key in the shared Properties store.
    /// </summary>
    private static readonly object BackgroundImagePropertyKey = new object();

    [Description( "Raised when the value of the BackgroundImage property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler BackgroundImageChanged;

    protected virtual void OnBackgroundImageChanged( EventArgs e )
    {
      if( this.BackgroundImageChanged != null )
        this.BackgroundImageChanged( this, e );
    }

    /// <summary>
    /// Image itself is marked XmlIgnore, so XML reads and writes pass through this XmlImage
    /// wrapper. The getter builds a new wrapper on every call, and the setter sends both null and
    /// non-null values through BackgroundImage, so the usual change check and event still apply.
    /// </summary>
    [XmlElement( "BackgroundImage", IsNullable = true )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public XmlImage XmlBackgroundImage
    {
      get
      {
        if( this.BackgroundImage != null )
          return new XmlImage( this.BackgroundImage );

        return null;
      }

      set
      {
        if( value == null )
          this.BackgroundImage = null;
        else
          this.BackgroundImage = value.ToImage();
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeXmlBackgroundImage()
    {
      return this.ShouldSerializeBackgroundImage();
    }
    #endregion BackgroundImage Property

    #region BackgroundImageAlignment Property

    /// <summary>
    /// -1 is not one of the defined ContentAlignment values, which lets it act as a "not set"
    /// marker that callers can assign to clear the property.
    /// </summary>
    private const ContentAlignment NotSetAlignment = ( ContentAlignment )( -1 );

    [Description( "The alignment of the report's background image." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [Xceed.Grid.Reporting.Design.EndUserDisplayName( "Background Image Alignment" )]
    public ContentAlignment BackgroundImageAlignment
    {
      get
      {
        if( this.Properties.Contains( GridReportStyle.BackgroundImageAlignmentPropertyKey ) )
          return ( ContentAlignment )this.Properties[ GridReportStyle.BackgroundImageAlignmentPropertyKey ];

        // The default comes back without being stored, so IsBackgroundImageAlignmentDefined stays
        // false until a value is assigned explicitly.
        return ContentAlignment.MiddleCenter;
      }

      set
      {
        // Assigning the marker clears the property, and the getter afterwards reports
        // MiddleCenter.
        if( value == GridReportStyle.NotSetAlignment )
        {
          this.ResetBackgroundImageAlignment();
        }
        else
        {
          // Explicitly storing MiddleCenter while undefined still adds the key and raises the
          // event, because the comparison only runs against a stored value.
          if( this.Properties.Contains( GridReportStyle.BackgroundImageAlignmentPropertyKey ) && ( ContentAlignment )this.Properties[ GridReportStyle.BackgroundImageAlignmentPropertyKey ] == value )
            return;

          this.Properties[ GridReportStyle.BackgroundImageAlignmentPropertyKey ] = value;
          this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
        }
      }
    }

    [Browsable( false )]
    public bool IsBackgroundImageAlignmentDefined
    {
      get
      {
        return this.Properties.Contains( GridReportStyle.BackgroundImageAlignmentPropertyKey );
      }
    }

    public void ResetBackgroundImageAlignment()
    {
      if( this.Properties.Contains( GridReportStyle.BackgroundImageAlignmentPropertyKey ) )
      {
        this.Properties.Remove( GridReportStyle.BackgroundImageAlignmentPropertyKey );
        this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeBackgroundImageAlignment()
    {
      return this.IsBackgroundImageAlignmentDefined;
    }

    private static readonly object BackgroundImageAlignmentPropertyKey = new object();

    [Description( "Raised when the value of the BackgroundImageAlignment property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler BackgroundImageAlignmentChanged;

    protected virtual void OnBackgroundImageAlignmentChanged( EventArgs e )
    {
      if( this.BackgroundImageAlignmentChanged != null )
        this.BackgroundImageAlignmentChanged( this, e );
    }
    #endregion BackgroundImageAlignment Property

    #region BackgroundImageStyle Property

    [Description( "The style of the report's background image." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [Xceed.Grid.Reporting.Design.EndUserDisplayName( "Background Image Style" )]
    public ImageStyle BackgroundImageStyle
    {
      get
      {
        if( this.Properties.Contains( GridReportStyle.BackgroundImageStylePropertyKey ) )
          return ( ImageStyle )this.Properties[ GridReportStyle.BackgroundImageStylePropertyKey ];

        // As with alignment, Align is returned while nothing is stored, and
        // IsBackgroundImageStyleDefined stays false.
        return ImageStyle.Align;
      }

      set
      {
        // NotSet is never stored; assigning it clears the setting in the same way as
        // ResetBackgroundImageStyle.
        if( value == ImageStyle.NotSet )
        {
          this.ResetBackgroundImageStyle();
        }
        else
        {
          if( this.Properties.Contains( GridReportStyle.BackgroundImageStylePropertyKey ) && ( ImageStyle )this.Properties[ GridReportStyle.BackgroundImageStylePropertyKey ] == value )
            return;

          this.Properties[ GridReportStyle.BackgroundImageStylePropertyKey ] = value;
          this.OnBackgroundImageStyleChanged( EventArgs.Empty );
        }
      }
    }

    [Browsable( false )]
    public bool IsBackgroundImageStyleDefined
    {
      get
      {
        return this.Properties.Contains( GridReportStyle.BackgroundImageStylePropertyKey );
      }
    }

    public void ResetBackgroundImageStyle()
    {
      if( this.Properties.Contains( GridReportStyle.BackgroundImageStylePropertyKey ) )
      {
        this.Properties.Remove( GridReportStyle.BackgroundImageStylePropertyKey );
        this.OnBackgroundImageStyleChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeBackgroundImageStyle()
    {
      return this.IsBackgroundImageStyleDefined;
    }

    private static readonly object BackgroundImageStylePropertyKey = new object();

    [Description( "Raised when the value of the BackgroundImageStyle property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler BackgroundImageStyleChanged;

    protected virtual void OnBackgroundImageStyleChanged( EventArgs e )
    {
      if( this.BackgroundImageStyleChanged != null )
        this.BackgroundImageStyleChanged( this, e );
    }
    #endregion BackgroundImageStyle Property

    #region ColumnManagerRow Property

    [Description( "The report style of the ColumnManagerRows contained in the report." )]
    [Category( "Appearance" )]
    [Xceed.Grid.Reporting.Design.EndUserBrowsable( false )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [XmlIgnore]
    public RowReportStyle ColumnManagerRow
    {
      get
      {
        // The first read creates an empty RowReportStyle and stores it, so merely reading this
        // property makes IsColumnManagerRowDefined true from then on.
        if( this.Properties.Contains( GridReportStyle.ColumnManagerRowPropertyKey ) )
          return ( RowReportStyle )this.Properties[ GridReportStyle.ColumnManagerRowPropertyKey ];

        RowReportStyle columnManagerRow = new RowReportStyle();
        this.Properties[ GridReportStyle.ColumnManagerRowPropertyKey ] = columnManagerRow;

        return columnManagerRow;
      }
    }

    [Browsable( false )]
    public bool IsColumnManagerRowDefined
    {
      get
      {
        return this.Properties.Contains( GridReportStyle.ColumnManagerRowPropertyKey );
      }
    }

    /// <summary>
    /// This removes the nested style without raising any event, because the property has no Changed
    /// event. A later read of ColumnManagerRow creates a new, empty style.
    /// </summary>
    public void ResetColumnManagerRow()
    {
      if( this.Properties.Contains( GridReportStyle.ColumnManagerRowPropertyKey ) )
        this.Properties.Remove( GridReportStyle.ColumnManagerRowPropertyKey );
    }
    private static readonly object ColumnManagerRowPropertyKey = new object();

    [EditorBrowsable( EditorBrowsableState.Never )]
    [XmlElement( "ColumnManagerRow" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public RowReportStyle XmlColumnManagerRow
    {
      get
      {
        // Checking IsColumnManagerRowDefined first keeps serialization from calling the getter,
        // which would create and store an empty style; an undefined row is written as null
        // instead.
        if( this.IsColumnManagerRowDefined == false )
          return null;

        return this.ColumnManagerRow;
      }

      set
      {
        // A non-null value replaces the stored instance directly and is not copied, so the
        // deserialized object becomes the live nested style.
        if( value == null )
          this.ResetColumnManagerRow();
        else
          this.Properties[ GridReportStyle.ColumnManagerRowPropertyKey ] = value;
      }
    }
    #endregion ColumnManagerRow Property

    #region DataRows Property

    [Description( "The report styles of the DataRows contained in the report." )]
    [Category( "Appearance" )]
    [Browsable( false )]
    public RowReportStyleList DataRows
    {
      get
      {
        // The list is created on first access, so reading DataRows allocates it, while
        // DataRowCount does not.
        if( m_dataRows == null )
          m_dataRows = new RowReportStyleList();

        return m_dataRows;
      }
    }

    [Browsable( false )]
    public int DataRowCount
    {
      get
      {
        // Reads the field directly, so counting does not create the list; an untouched style
        // reports 0.
        if( m_dataRows != null )
          return m_dataRows.Count;

        return 0;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeDataRows()
    {
      // An empty list, whether created or not, is not serialized.
      return this.DataRowCount > 0;
    }

    private RowReportStyleList m_dataRows;
    #endregion DataRows Property

    #region DetailGrids Property

    [Description( "The report styles of the DetailGrids contained in the report." )]
    [Category( "Appearance" )]
    [Browsable( false )]
    public GridReportStyleList DetailGrids
    {
      get
      {
        // Created on first access, like DataRows; elements are GridReportStyle, so detail grids
        // nest further grid styles.
        if( m_detailGrids == null )
          m_detailGrids = new GridReportStyleList();

        return m_detailGrids;
      }
    }

    [Browsable( false )]
    public int DetailGridCount
    {
      get
      {
        if( m_detailGrids != null )
          return m_detailGrids.Count;

        return 0;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeDetailGrids()
    {
      // Based on DetailGridCount so the check never allocates the list.
      return this.DetailGridCount > 0;
    }

    private GridReportStyleList m_detailGrids;
    #endregion DetailGrids Property

    #region GroupLevels Property

    [Description( "The report styles of the same level groups contained in the report." )]
    [Category( "Appearance" )]
    [Browsable( false )]
    public GroupReportStyleList GroupLevels
    {
      get
      {
        // Created on first access; it holds one GroupReportStyle for each group level.
        if( m_groupLevels == null )
          m_groupLevels = new GroupReportStyleList();

        return m_groupLevels;
      }
    }

    [Browsable( false )]
    public int GroupLevelCount
    {
      get
      {
        if( m_groupLevels != null )
          return m_groupLevels.Count;

        return 0;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeGroupLevels()
    {
      // Based on GroupLevelCount so the check never allocates the list.
      return this.GroupLevelCount > 0;
    }

    private GroupReportStyleList m_groupLevels;
    #endregion GroupLevels Property

    #region TopMargin Property

    [Description( "The height of the grid's top margin, in hundredths of an inch." )]
    [Category( "Appearance" )]
    [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.3,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( System.Drawing.Design.UITypeEditor ) )]
    [Xceed.Grid.Reporting.Design.EndUserDisplayName( "Margin Above" )]
    [Xceed.Grid.Reporting.Design.EndUserGlobalBrowsable( false )]
    public new int TopMargin
    {
      get
      {
        return base.TopMargin;
      }
      set
      {
        base.TopMargin = value;
      }
    }

    /// <summary>
    /// Replaces the base default with 5, in the same unit as TopMargin.
    /// </summary>
    protected override int DefaultTopMargin
    {
      get
      {
        return 5;
      }
    }
    #endregion TopMargin Property

    #region BottomMargin Property

    [Description( "The height of the grid's bottom margin, in hundredths of an inch." )]
    [Category( "Appearance" )]
    [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.3,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( System.Drawing.Design.UITypeEditor ) )]
    [Xceed.Grid.Reporting.Design.EndUserDisplayName( "Margin Below" )]
    [Xceed.Grid.Reporting.Design.EndUserGlobalBrowsable( false )]
    public new int BottomMargin
    {
      get
      {
        return base.BottomMargin;
      }
      set
      {
        base.BottomMargin = value;
      }
    }

    /// <summary>
    /// Replaces the base default with 5, the same as DefaultTopMargin.
    /// </summary>
    protected override int DefaultBottomMargin
    {
      get
      {
        return 5;
      }
    }
    #endregion BottomMargin Property

    /// <summary>
    /// Re-declared to hide the inherited Collapsed from the property grid, from IntelliSense and
    /// from designer serialization; its value is still read and written through the base property.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new bool Collapsed
    {
      get
      {
        return base.Collapsed;
      }
      set
      {
        base.Collapsed = value;
      }
    }
  }
}
