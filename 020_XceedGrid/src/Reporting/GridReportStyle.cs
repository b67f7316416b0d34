using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;
using Xceed.Grid.Reporting.Design;
using Xceed.Utils.XmlSerialization;

namespace Xceed.Grid.Reporting
{
  /// <summary>
  /// Represents the detail report styles of a <see cref="Xceed.Grid.GridControl"/> in a <see cref="GridReport"/>.
  /// </summary>
  public class GridReportStyle : GroupReportStyle
  {
    /// <summary>
    /// Each key is a distinct object instance, so it can only collide with itself in the inherited
    /// Properties store; a property counts as defined only while its key is present.
    /// </summary>
    private static readonly object BackgroundImagePropertyKey = new object();
    private static readonly object BackgroundImageAlignmentPropertyKey = new object();
    private static readonly object BackgroundImageStylePropertyKey = new object();
    private static readonly object ColumnManagerRowPropertyKey = new object();

    /// <summary>
    /// Handler fields for the three changed events; the custom add/remove accessors below update
    /// them without taking a lock.
    /// </summary>
    private EventHandler m_onBackgroundImageChanged;
    private EventHandler m_onBackgroundImageAlignmentChanged;
    private EventHandler m_onBackgroundImageStyleChanged;

    private RowReportStyleList m_dataRows = null;
    private GridReportStyleList m_detailGrids = null; 
    private GroupReportStyleList m_groupLevels = null;
    
    /// <summary>
    /// Initializes a new instance of the <see cref="GridReportStyle"/> class.
    /// </summary>
    public GridReportStyle()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GridReportStyle"/> class.
    /// </summary>
    /// <param name="gridReportStyle">The <see cref="GridReportStyle"/> to copy settings from</param>
    protected GridReportStyle( GridReportStyle gridReportStyle )
      : base( gridReportStyle )
    {
      // The copy shares these three lists with the source instead of duplicating them, so adding
      // or removing a style in one instance's DataRows, DetailGrids or GroupLevels shows up in the
      // other.
      m_dataRows = gridReportStyle.m_dataRows;
      m_detailGrids = gridReportStyle.m_detailGrids;
      m_groupLevels = gridReportStyle.m_groupLevels;
    }

    /// <summary>
    /// Creates a copy of this instance.
    /// </summary>
    /// <returns>A copy of this instance.</returns>
    public override object Clone()
    {
      // Clone goes through the protected copy constructor, so derived classes must override Clone
      // to keep their own type.
      return new GridReportStyle( this );
    }

    // BackgroundImage
    /// <summary>
    /// Gets or sets the report's background image.
    /// </summary>
    [XmlIgnore]
    [Localizable( true )]
    [EndUserDisplayName( "Background Image" )]
    [Description( "The background image of the report." )]
    [Category( "Appearance" )]
    public Image BackgroundImage
    {
      get 
      {
        // An absent key means "not defined", and the getter then reports null rather than an
        // inherited value.
        if( this.Properties.Contains( BackgroundImagePropertyKey ) )
        {
          return (Image)this.Properties[ BackgroundImagePropertyKey ];
        }

        return null;
      }
      set 
      {
        // Assigning null means "undefine": the key is removed and no null is ever stored.
        if( value == null )
        {
          this.ResetBackgroundImage();
          return;
        }

        // Reference equality: assigning the same Image instance again raises no event, but an
        // equal-looking different instance does.
        if( this.Properties.Contains( BackgroundImagePropertyKey ) 
          && ( (Image)this.Properties[ BackgroundImagePropertyKey ] == value ) )
        {
          return;
        }
        
        this.Properties[ BackgroundImagePropertyKey ] = value;
        this.OnBackgroundImageChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Gets a value indicating whether the BackgroundImage property is defined for this instance.
    /// </summary>
    [Browsable( false )]
    public bool IsBackgroundImageDefined
    {
      get 
      {
        return this.Properties.Contains( BackgroundImagePropertyKey );
      }
    }

    /// <summary>
    /// Resets this instance's BackgroundImage property to its default value.
    /// </summary>
    public void ResetBackgroundImage()
    {
      // The event is raised only when something was actually removed, so resetting an undefined
      // property stays silent.
      if( this.Properties.Contains( BackgroundImagePropertyKey ) )
      {
        this.Properties.Remove( BackgroundImagePropertyKey );
        this.OnBackgroundImageChanged( EventArgs.Empty );
      }
    }
    
    /// <summary>
    /// Private, so this follows the designer's ShouldSerialize naming pattern and is also reused by
    /// ShouldSerializeXmlBackgroundImage.
    /// </summary>
    private bool ShouldSerializeBackgroundImage()
    {
      return this.IsBackgroundImageDefined;
    }

    /// <summary>
    /// Raised when the value of the BackgroundImage property is changed.
    /// </summary>
    [Description( "Raised when the value of the BackgroundImage property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler BackgroundImageChanged
    {
      add
      {
        EventHandler handler;
        EventHandler newHandler;
        // Lock-free subscribe: retry until no other thread changed the field between the read and
        // the CompareExchange.
        do 
        {
          handler = m_onBackgroundImageChanged;
          newHandler = (EventHandler)System.Delegate.Combine( handler, value );
        } while ( System.Threading.Interlocked.CompareExchange( ref m_onBackgroundImageChanged, newHandler, handler ) != handler );
      }
      remove
      {
        EventHandler handler;
        EventHandler newHandler;
        do 
        {
          handler = m_onBackgroundImageChanged;
          newHandler = (EventHandler)System.Delegate.Remove( handler, value );
        } while ( System.Threading.Interlocked.CompareExchange( ref m_onBackgroundImageChanged, newHandler, handler ) != handler );
      }
    }

    /// <summary>
    /// Raises the <see cref="BackgroundImageChanged"/> event.
    /// </summary>
    /// <param name="e">A EventArgs that contains the event data.</param>
    protected virtual void OnBackgroundImageChanged( EventArgs e )
    {
      // The field is read twice, so a handler removed on another thread between the null check and
      // the call can leave a null delegate to invoke.
      if( m_onBackgroundImageChanged != null )
        m_onBackgroundImageChanged( this, e );
    }

    /// <summary>
    /// Gets or sets the <b>XmlImage</b> representation of the <see cref="BackgroundImage"/>.
    /// </summary>
    [XmlElement( "BackgroundImage", IsNullable = true )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public XmlImage XmlBackgroundImage
    {
      get
      {
        // Image cannot go through XmlSerializer directly, so it is wrapped in XmlImage under the
        // element name "BackgroundImage"; BackgroundImage itself carries XmlIgnore.
        if( this.BackgroundImage != null )
        {
          return new XmlImage( this.BackgroundImage );
        }
        
        return null;
      }
      set
      {
        // A null element leads to ResetBackgroundImage, so a missing image in XML leaves the
        // property undefined.
        this.BackgroundImage = ( value == null ) ? null : value.ToImage();
      }
    }

    /// <summary>
    /// This method is for use by the .NET Framework XmlSerializer.
    /// </summary>
    /// <returns>true if the XmlBackgroundImage property should be serialized, false otherwise.</returns>
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeXmlBackgroundImage()
    {
      return this.ShouldSerializeBackgroundImage();
    }

    // BackgroundImageAlignment
    /// <summary>
    /// Gets or sets the alignment of the report's background image.
    /// </summary>
    [Category( "Appearance" )]
    [Description( "The alignment of the report's background image." )]
    [Localizable( true )]
    [EndUserDisplayName( "Background Image Alignment" )]
    public ContentAlignment BackgroundImageAlignment
    {
      get 
      {
        if( this.Properties.Contains( BackgroundImageAlignmentPropertyKey ) )
        {
          return (ContentAlignment)this.Properties[ BackgroundImageAlignmentPropertyKey ];
        }
        
        // The default when undefined; it is never stored, so IsBackgroundImageAlignmentDefined
        // stays false.
        return ContentAlignment.MiddleCenter;
      }
      set 
      {
        // -1 is not a ContentAlignment member and is used as a sentinel meaning "reset to
        // undefined".
        if( value == (ContentAlignment)(-1) )
        {
          this.ResetBackgroundImageAlignment();
          return;
        }

        // Setting the current stored value again raises no event. Setting MiddleCenter on an
        // undefined property still stores it and raises the event, even though the getter's result
        // does not change.
        if( this.Properties.Contains( BackgroundImageAlignmentPropertyKey ) 
          && ( ( (ContentAlignment)this.Properties[ BackgroundImageAlignmentPropertyKey ] == value ) ) )
        {
          return;
        }
        
        this.Properties[ BackgroundImageAlignmentPropertyKey ] = value;
        this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
      }
    }
    
    /// <summary>
    /// Gets a value indicating whether the BackgroundImageAlignment property is defined for this instance.
    /// </summary>
    [Browsable( false )]
    public bool IsBackgroundImageAlignmentDefined
    {
      get 
      {
        return this.Properties.Contains( BackgroundImageAlignmentPropertyKey );
      }
    }

    /// <summary>
    /// Resets this instance's BackgroundImageAlignment property to its default value.
    /// </summary>
    public void ResetBackgroundImageAlignment()
    {
      if( this.Properties.Contains( BackgroundImageAlignmentPropertyKey ) )
      {
        this.Properties.Remove( BackgroundImageAlignmentPropertyKey );
        this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
      }
    }
    
    /// <summary>
    /// This method is for use by the .NET Framework XmlSerializer.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeBackgroundImageAlignment()
    {
      return this.IsBackgroundImageAlignmentDefined;
    }

    /// <summary>
    /// Raised when the value of the BackgroundImageAlignment property is changed.
    /// </summary>
    [Description( "Raised when the value of the BackgroundImageAlignment property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler BackgroundImageAlignmentChanged
    {
      add
      {
        EventHandler handler;
        EventHandler newHandler;
        do 
        {
          handler = m_onBackgroundImageAlignmentChanged;
          newHandler = (EventHandler)System.Delegate.Combine( handler, value );
        } while ( System.Threading.Interlocked.CompareExchange( ref m_onBackgroundImageAlignmentChanged, newHandler, handler ) != handler );
      }
      remove
      {
        EventHandler handler;
        EventHandler newHandler;
        do 
        {
          handler = m_onBackgroundImageAlignmentChanged;
          newHandler = (EventHandler)System.Delegate.Remove( handler, value );
        } while ( System.Threading.Interlocked.CompareExchange( ref m_onBackgroundImageAlignmentChanged, newHandler, handler ) != handler );
      }
    }

    /// <summary>
    /// Raises the <see cref="BackgroundImageAlignmentChanged"/> event.
    /// </summary>
    /// <param name="e">A EventArgs that contains the event data.</param>
    protected virtual void OnBackgroundImageAlignmentChanged( EventArgs e )
    {
      if( m_onBackgroundImageAlignmentChanged != null )
        m_onBackgroundImageAlignmentChanged( this, e );
    }

    // BackgroundImageStyle
    /// <summary>
    /// Gets or sets the style of the report's background image.
    /// </summary>
    [Description( "The style of the report's background image." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [EndUserDisplayName( "Background Image Style" )]
    public ImageStyle BackgroundImageStyle
    {
      get 
      {
        if( this.Properties.Contains( BackgroundImageStylePropertyKey ) )
        {
          return (ImageStyle)this.Properties[ BackgroundImageStylePropertyKey ];
        }
        
        // Default when undefined, reported without storing it.
        return ImageStyle.Align;
      }
      set 
      {
        // -1 acts as the reset sentinel here too.
        if( value == (ImageStyle)(-1) )
        {
          this.ResetBackgroundImageStyle();
          return;
        }

        if( this.Properties.Contains( BackgroundImageStylePropertyKey ) 
          && ( ( (ImageStyle)this.Properties[ BackgroundImageStylePropertyKey ] == value ) ) )
        {
          return;
        }
        
        this.Properties[ BackgroundImageStylePropertyKey ] = value;
        this.OnBackgroundImageStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Gets a value indicating whether the BackgroundImageStyle property is defined for this instance.
    /// </summary>
    [Browsable( false )]
    public bool IsBackgroundImageStyleDefined
    {
      get 
      {
        return this.Properties.Contains( BackgroundImageStylePropertyKey );
      }
    }

    /// <summary>
    /// Resets this instance's BackgroundImageStyle property to its default value.
    /// </summary>
    public void ResetBackgroundImageStyle()
    {
      if( this.Properties.Contains( BackgroundImageStylePropertyKey ) )
      {
        this.Properties.Remove( BackgroundImageStylePropertyKey );
        this.OnBackgroundImageStyleChanged( EventArgs.Empty );
      }
    }
    
    /// <summary>
    /// This method is for use by the .NET Framework XmlSerializer.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeBackgroundImageStyle()
    {
      return this.IsBackgroundImageStyleDefined;
    }

    /// <summary>
    /// Raised when the value of the BackgroundImageStyle property is changed.
    /// </summary>
    [Description( "Raised when the value of the BackgroundImageStyle property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler BackgroundImageStyleChanged
    {
      add
      {
        EventHandler handler;
        EventHandler newHandler;
        do 
        {
          handler = m_onBackgroundImageStyleChanged;
          newHandler = (EventHandler)System.Delegate.Combine( handler, value );
        } while ( System.Threading.Interlocked.CompareExchange( ref m_onBackgroundImageStyleChanged, newHandler, handler ) != handler );
      }
      remove
      {
        EventHandler handler;
        EventHandler newHandler;
        do 
        {
          handler = m_onBackgroundImageStyleChanged;
          newHandler = (EventHandler)System.Delegate.Remove( handler, value );
        } while ( System.Threading.Interlocked.CompareExchange( ref m_onBackgroundImageStyleChanged, newHandler, handler ) != handler );
      }
    }

    /// <summary>
    /// Raises the <see cref="BackgroundImageStyleChanged"/> event.
    /// </summary>
    /// <param name="e">A EventArgs that contains the event data.</param>
    protected virtual void OnBackgroundImageStyleChanged( EventArgs e )
    {
      if( m_onBackgroundImageStyleChanged != null )
        m_onBackgroundImageStyleChanged( this, e );
    }
    
    /// <summary>
    /// Gets the report style of the ColumnManagerRows contained in the report.
    /// </summary>
    [Category( "Appearance" )]
    [Description( "The report style of the ColumnManagerRows contained in the report." )]
    [EndUserBrowsable( false )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [XmlIgnore]
    public RowReportStyle ColumnManagerRow
    {
      get
      {
        // The getter creates and stores an empty style on first access, so just reading
        // ColumnManagerRow makes IsColumnManagerRowDefined true.
        if( this.Properties.Contains( ColumnManagerRowPropertyKey ) )
          return (RowReportStyle)this.Properties[ ColumnManagerRowPropertyKey ];
        else
        {
          RowReportStyle rowReportStyle = new RowReportStyle();
          this.Properties[ ColumnManagerRowPropertyKey ] = rowReportStyle;
          
          return rowReportStyle;          
        }
      }
    }

    /// <summary>
    /// Gets a value indicating whether the <see cref="ColumnManagerRow"/> property is defined for this instance.
    /// </summary>
    [Browsable( false )]
    public bool IsColumnManagerRowDefined
    {
      get 
      {
        return this.Properties.Contains( ColumnManagerRowPropertyKey );
      }
    }

    /// <summary>
    /// Resets this instance's ColumnManagerRow property to its default value.
    /// </summary>
    public void ResetColumnManagerRow()
    {
      // Unlike the background properties, resetting this one raises no change event.
      if( this.Properties.Contains( ColumnManagerRowPropertyKey ) )
        this.Properties.Remove( ColumnManagerRowPropertyKey );
    }

    /// <summary>
    /// The XML counterpart of ColumnManagerRow. It checks IsColumnManagerRowDefined first so that
    /// serializing does not create the style through the lazy getter.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [XmlElement( "ColumnManagerRow" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public RowReportStyle XmlColumnManagerRow
    {
      get
      {
        if( !this.IsColumnManagerRowDefined )
          return null;

        return this.ColumnManagerRow;
      }
      set
      {
        if( value == null )
        {
          this.ResetColumnManagerRow();
          return;
        }

        // The deserialized instance is stored as-is, replacing any existing style.
        this.Properties[ ColumnManagerRowPropertyKey ] = value;
      }
    }

    /// <summary>
    /// Gets the report styles of the DataRows contained in the report.
    /// </summary>
    [Browsable( false )]
    [Category( "Appearance" )]
    [Description( "The report styles of the DataRows contained in the report." )]
    public RowReportStyleList DataRows
    {
      get
      {
        // Created on first access; DataRowCount reads the field directly so that counting never
        // allocates.
        if( m_dataRows == null )
          m_dataRows = new RowReportStyleList();

        return m_dataRows;
      }
    }

    /// <summary>
    /// Stays 0 without creating the list.
    /// </summary>
    [Browsable( false )]
    public int DataRowCount
    {
      get
      {
        if( m_dataRows != null )
          return m_dataRows.Count;

        return 0;
      }
    }

    /// <summary>
    /// An empty or never-created list is not serialized.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeDataRows()
    {
      return ( this.DataRowCount > 0 );
    }
    
    /// <summary>
    /// Gets the report styles of the DetailGrids contained in the report.
    /// </summary>
    [Browsable( false )]
    [Category( "Appearance" )]
    [Description( "The report styles of the DetailGrids contained in the report." )]
    public GridReportStyleList DetailGrids
    {
      get
      {
        // Lazily created; DetailGridCount avoids this allocation.
        if( m_detailGrids == null )
          m_detailGrids = new GridReportStyleList();

        return m_detailGrids;
      }
    }

    [Browsable(false)]
    public int DetailGridCount
    {
      get 
      {
        if(m_detailGrids != null)
        return m_detailGrids.Count;

        return 0;
      }
    }

    /// <summary>
    /// Only a non-empty list is serialized.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeDetailGrids()
    {
      return ( this.DetailGridCount > 0 );
    }

    /// <summary>
    /// Gets the report styles of the same level groups contained in the report.
    /// </summary>
    [Browsable( false )]
    [Category( "Appearance" )]
    [Description( "The report styles of the same level groups contained in the report." )]
    public GroupReportStyleList GroupLevels
    {
      get
      {
        // Lazily created; GroupLevelCount avoids this allocation.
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

    /// <summary>
    /// Only a non-empty list is serialized.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeGroupLevels()
    {
      return ( this.GroupLevelCount > 0 );
    }

    /// <summary>
    /// Redeclared with "new" only to attach designer attributes; the value is still the base
    /// class's, in hundredths of an inch.
    /// </summary>
    [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.2,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
    [EndUserDisplayName( "Margin Above" )]
    [EndUserGlobalBrowsable( false )]
    [Category( "Appearance" )]
    [Description( "The height of the grid's top margin, in hundredths of an inch." )]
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
    /// Hidden from the designer and from code serialization on this type; the behaviour stays the
    /// base class's.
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

    /// <summary>
    /// 5 hundredths of an inch, that is 0.05 inch, applies when TopMargin is not set.
    /// </summary>
    protected override int DefaultTopMargin
    {
      get
      {
        return 5;
      }
    }

    /// <summary>
    /// Same as TopMargin: redeclared only for attributes, with storage in the base class.
    /// </summary>
    [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.2,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
    [EndUserDisplayName( "Margin Below" )]
    [EndUserGlobalBrowsable( false )]
    [Category( "Appearance" )]
    [Description( "The height of the grid's bottom margin, in hundredths of an inch." )]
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
    /// 0.05 inch (5 hundredths) when BottomMargin is not set.
    /// </summary>
    protected override int DefaultBottomMargin
    {
      get
      {
        return 5;
      }
    }
  }
}
