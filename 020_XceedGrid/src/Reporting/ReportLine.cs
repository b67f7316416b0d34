/*************************************

  ReportLine.cs - Holds the style information for one line of a grid report.

***************************************/

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using Xceed.Grid;
using Xceed.Utils.Collections;
using Xceed.Utils.XmlSerialization;

namespace Xceed.Grid.Reporting
{
  /// <summary>
  /// Holds a report line's color, dash style and thickness in a sparse table where only explicitly
  /// set values are stored, and getters fall back to defaults for anything unset. The type presents
  /// itself to property grids through ICustomTypeDescriptor, wrapping every property descriptor in
  /// an EndUserPropertyDescriptor.
  /// </summary>
  public class ReportLine : ICustomTypeDescriptor
  {

    #region Constructor

    /// <summary>
    /// A new instance has no values stored, so it reports Black, Solid and None until a setter is
    /// called.
    /// </summary>
    [ EditorBrowsable( EditorBrowsableState.Never ) ]
    public ReportLine()
    {
    }

    #endregion

    #region Overrides

    public override int GetHashCode()
    {
      // The hash uses the effective values returned by the getters, so an unset property hashes
      // the same as one explicitly set to its default. This keeps the hash consistent with Equals.
      return this.ForeColor.GetHashCode() ^ ( int )this.DashStyle ^ ( int )this.Thickness;
    }

    public override bool Equals( object obj )
    {
      ReportLine other = obj as ReportLine;

      if( other == null )
        return false;

      // The comparison uses effective values, not whether each value is defined, so a line with no
      // ForeColor equals one whose ForeColor was set to Color.Black. Color equality also compares
      // the name and state, so Color.Black differs from Color.FromArgb(255, 0, 0, 0).
      return ( this.ForeColor == other.ForeColor )
          && ( this.DashStyle == other.DashStyle )
          && ( this.Thickness == other.Thickness );
    }

    #endregion Overrides

    #region Public Properties

    #region ForeColor Property

    [ Category( "Appearance" )]
    [ Description( "The color of the border (report line)." ) ]
    [ RefreshProperties( RefreshProperties.All ) ]
    [ System.Xml.Serialization.XmlIgnore() ]
    [ Xceed.Grid.Reporting.Design.EndUserDisplayName("Color") ]
    public Color ForeColor
    {
      get 
      {
        // A missing key means the color was never set or was reset, and Black is reported in that
        // case.
        if( m_properties.Contains( ForeColorPropertyKey ) )
          return ( Color )m_properties[ ForeColorPropertyKey ];

        return Color.Black;
      }
      set
      {
        // Storing any value, even Black, marks the color as defined; only ResetForeColor removes
        // the entry.
        m_properties[ ForeColorPropertyKey ] = value;
      }
    }

    [ Browsable( false ) ]
    public bool IsForeColorDefined
    {
      get 
      {
        return m_properties.Contains( ForeColorPropertyKey );
      }
    }

    public void ResetForeColor()
    {
      if( m_properties.Contains( ForeColorPropertyKey ) )
        m_properties.Remove( ForeColorPropertyKey );
    }
    
    /// <summary>
    /// The component model finds this private method by its name pattern and uses it to skip
    /// persisting an undefined color.
    /// </summary>
    bool ShouldSerializeForeColor()
    {
      return IsForeColorDefined;
    }

    #endregion ForeColor Property

    #region XmlForeColor Property

    [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
    [ System.Xml.Serialization.XmlElement( "ForeColor" ) ]
    [ Browsable( false ) ]
    [ EditorBrowsable( EditorBrowsableState.Never ) ]
    public XmlColor XmlForeColor
    {
      get
      {
        // The Color itself is excluded from XML through XmlIgnore and is written through this
        // wrapper under the element name "ForeColor". When the color is unset, the getter still
        // yields a wrapped Black, so ShouldSerializeXmlForeColor is what keeps that default out of
        // the output.
        return new XmlColor( this.ForeColor );
      }
      set
      {
        // Deserializing this element stores the color, so after loading, IsForeColorDefined is
        // true.
        this.ForeColor = value.ToColor();
      }
    }

    [ Browsable( false ) ]
    [ EditorBrowsable( EditorBrowsableState.Never ) ]
    public bool ShouldSerializeXmlForeColor()
    {
      // XmlSerializer looks for a public ShouldSerialize method matching the property name, so
      // this method forwards to the private check used by the designer.
      return ShouldSerializeForeColor();
    }

    #endregion XmlForeColor Property

    #region DashStyle Property

    [ Category( "Appearance" )]
    [ Description( "The dash style of the border (report line). By default, a solid line." ) ]
    [ Xceed.Grid.Reporting.Design.EndUserDisplayName("Dash Style") ]
    [ TypeConverter( typeof( Xceed.Grid.Reporting.Design.DashStyleConverter ) ) ]
    [ RefreshProperties( RefreshProperties.All ) ]
    public DashStyle DashStyle
    {
      get 
      {
        if( m_properties.Contains( DashStylePropertyKey ) )
          return ( DashStyle )m_properties[ DashStylePropertyKey ];
        
        return DashStyle.Solid;
      }
      set
      {
        // Custom is rejected before anything is stored, so a failed assignment leaves the previous
        // dash style in place.
        if( value == DashStyle.Custom )
          throw new NotSupportedException( "DashStyle.Custom is not a supported DashStyle value." );

        m_properties[ DashStylePropertyKey ] = value;
      }
    }

    [ Browsable( false ) ]
    public bool IsDashStyleDefined
    {
      get 
      {
        return m_properties.Contains( DashStylePropertyKey );
      }
    }

    public void ResetDashStyle()
    {
      if( m_properties.Contains( DashStylePropertyKey ) )
        m_properties.Remove( DashStylePropertyKey );
    }

    [ Browsable( false ) ]
    [ EditorBrowsable( EditorBrowsableState.Never ) ]
    public bool ShouldSerializeDashStyle()
    {
      return IsDashStyleDefined;
    }

    #endregion DashStyle Property

    #region Thickness Property

    [ Category( "Appearance" )]
    [ Description( "The thickness of the border (report line). By default, set to none." ) ]
    [ Xceed.Grid.Reporting.Design.EndUserDisplayName("Line Type") ]
    [ RefreshProperties( RefreshProperties.All ) ]
    public ReportLineThickness Thickness
    {
      get 
      {
        if( m_properties.Contains( ThicknessPropertyKey ) )
          return ( ReportLineThickness )m_properties[ ThicknessPropertyKey ];

        // An unset thickness reports None.
        return ReportLineThickness.None;
      }
      set
      {
        m_properties[ ThicknessPropertyKey ] = value;
      }
    }

    [ Browsable( false ) ]
    public bool IsThicknessDefined
    {
      get 
      {
        return m_properties.Contains( ThicknessPropertyKey );
      }
    }

    public void ResetThickness()
    {
      if( m_properties.Contains( ThicknessPropertyKey ) )
        m_properties.Remove( ThicknessPropertyKey );
    }

    [ Browsable( false ) ]
    [ EditorBrowsable( EditorBrowsableState.Never ) ]
    public bool ShouldSerializeThickness()
    {
      return IsThicknessDefined;
    }

    #endregion Thickness Property

    #endregion Public Properties

    #region Interface Implementations

    #region ICustomTypeDescriptor
    TypeConverter ICustomTypeDescriptor.GetConverter()
    {
      // The final true argument makes TypeDescriptor skip this ICustomTypeDescriptor
      // implementation and read the class's own metadata, which prevents infinite recursion back
      // into these methods.
      return TypeDescriptor.GetConverter( this, true );
    }

    EventDescriptorCollection ICustomTypeDescriptor.GetEvents( System.Attribute[] attributes )
    {
      return TypeDescriptor.GetEvents( this, attributes, true );
    }
    
    EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
    {
      return TypeDescriptor.GetEvents( this, true );
    }

    string ICustomTypeDescriptor.GetComponentName()
    {
      return TypeDescriptor.GetComponentName( this, true );
    }

    object ICustomTypeDescriptor.GetPropertyOwner( PropertyDescriptor pd )
    {
      // Every descriptor operates directly on this instance, including the wrapped ones returned
      // by GetProperties.
      return this;
    }

    AttributeCollection ICustomTypeDescriptor.GetAttributes()
    {
      return TypeDescriptor.GetAttributes( this, true );
    }

    PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties( System.Attribute[] attributes )
    {
      // A new collection is built from the reflected descriptors with each one wrapped, so the
      // property grid sees the wrapped descriptors (including their EndUserDisplayName handling)
      // instead of the raw ones. The attribute filter is applied before wrapping.
      PropertyDescriptorCollection base_properties = TypeDescriptor.GetProperties( this, attributes, true );

      PropertyDescriptorCollection new_properties = 
        new PropertyDescriptorCollection( null );

      foreach( PropertyDescriptor pd in base_properties )
      {
        new_properties.Add( new Xceed.Grid.Reporting.Design.EndUserPropertyDescriptor( pd ) );
      }

      return new_properties;
    }
    
    PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
    {
      // This is the same wrapping as the filtered overload, but it starts from the unfiltered
      // descriptor list.
      PropertyDescriptorCollection base_properties = TypeDescriptor.GetProperties( this, true );

      PropertyDescriptorCollection new_properties = 
        new PropertyDescriptorCollection( null );

      foreach( PropertyDescriptor pd in base_properties )
      {
        new_properties.Add( new Xceed.Grid.Reporting.Design.EndUserPropertyDescriptor( pd ) );
      }

      return new_properties;
    }

    object ICustomTypeDescriptor.GetEditor( Type editorBaseType )
    {
      return TypeDescriptor.GetEditor( this, editorBaseType, true );
    }

    PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
    {
      return TypeDescriptor.GetDefaultProperty( this, true );
    }

    EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
    {
      return TypeDescriptor.GetDefaultEvent( this, true );
    }

    string ICustomTypeDescriptor.GetClassName()
    {
      return TypeDescriptor.GetClassName( this, true );
    }
    #endregion

    #endregion

    #region Privates

    /// <summary>
    /// Each key is a distinct object compared by reference, shared by all instances, so these keys
    /// cannot collide with one another in the table.
    /// </summary>
    private static readonly object ForeColorPropertyKey = new object();
    private static readonly object DashStylePropertyKey = new object();
    private static readonly object ThicknessPropertyKey = new object();

    /// <summary>
    /// Each instance has its own table, which contains only the properties that were explicitly set
    /// and not reset.
    /// </summary>
    private LightHashtable m_properties = new LightHashtable();

    #endregion Privates
  }
}
