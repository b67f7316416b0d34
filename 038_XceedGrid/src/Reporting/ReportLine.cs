/*
 * Describes a report border line by its color, dash style and thickness. Only explicitly set
 * values are kept, in a LightHashtable keyed by private static objects, and unset properties read
 * as black, solid and none. Each property has an Is...Defined check, a Reset method that removes
 * its entry, and a ShouldSerialize method, so serializers write only the explicit values.
 * ForeColor goes to XML through an XmlColor wrapper. As an ICustomTypeDescriptor, the class
 * forwards to TypeDescriptor but wraps every property descriptor in an EndUserPropertyDescriptor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using Xceed.Utils.Collections;
using Xceed.Utils.XmlSerialization;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;
using Xceed.Grid.Reporting.Design;

namespace Xceed.Grid.Reporting
{
  public class ReportLine : ICustomTypeDescriptor
  {
    [EditorBrowsable( EditorBrowsableState.Never )]
    public ReportLine()
    {
    }

    #region Private static members

    /// <summary>
    /// Each new object() is a unique identity, so these keys can never collide with any other entry
    /// in m_properties.
    /// </summary>
    private static readonly object ForeColorPropertyKey = new object();
    private static readonly object DashStylePropertyKey = new object();
    private static readonly object ThicknessPropertyKey = new object();

    #endregion

    #region Private members

    /// <summary>
    /// An entry exists only for a property that was set, and its absence is what makes the getter
    /// return the default.
    /// </summary>
    private LightHashtable  m_properties = new LightHashtable();

    #endregion

    /// <summary>
    /// Hashes the same three effective values that Equals compares, so equal lines hash equally. A
    /// line with nothing set and a line explicitly set to Black, Solid and None are equal and have
    /// the same hash.
    /// </summary>
    public override int GetHashCode()
    {
      return ( this.ForeColor.GetHashCode() ^ (int)this.DashStyle ^ (int)this.Thickness );
    }

    public override bool Equals( object obj )
    {
      // Verify reference.
      if( obj == null )
        return false;

      ReportLine source = obj as ReportLine;

      // Compares effective values, not whether they were defined, so definedness does not affect
      // equality.
      return( ( source != null) && 
        ( ( this.ForeColor == source.ForeColor ) && 
        ( this.DashStyle == source.DashStyle ) && 
        ( this.Thickness == source.Thickness ) ) );
    }

    #region ForeColor Property

    [Description( "The color of the border (report line)." )]
    [Category( "Appearance" )]
    [XmlIgnore]
    [EndUserDisplayName( "Color" )]
    [RefreshProperties( RefreshProperties.All )]
    public Color ForeColor
    {
      get
      {
        if( this.m_properties.Contains( ReportLine.ForeColorPropertyKey ) )
          return( (Color)this.m_properties[ReportLine.ForeColorPropertyKey] );

        return( Color.Black );
      }
      set
      {
        // Storing any color, even Color.Black, marks the property as defined and makes it
        // serialized; only ResetForeColor returns it to undefined.
        this.m_properties[ReportLine.ForeColorPropertyKey] = value;
      }
    }

    [Browsable( false )]
    public bool IsForeColorDefined
    {
      get
      {
        return this.m_properties.Contains( ReportLine.ForeColorPropertyKey );
      }
    }

    public void ResetForeColor()
    {
      // Resetting a property that was never set does nothing.
      if( this.m_properties.Contains( ReportLine.ForeColorPropertyKey ) )
        this.m_properties.Remove( ReportLine.ForeColorPropertyKey );
    }

    /// <summary>
    /// Reached through the ShouldSerialize naming pattern and reused by
    /// ShouldSerializeXmlForeColor, so the two serialization paths agree.
    /// </summary>
    private bool ShouldSerializeForeColor()
    {
      return( IsForeColorDefined );
    }

    #endregion

    #region XmlForeColor Property

    /// <summary>
    /// ForeColor carries XmlIgnore, so XML serialization goes through this XmlColor wrapper
    /// instead, written as an element named ForeColor.
    /// </summary>
    [XmlElement( "ForeColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlForeColor
    {
      get
      {
        // Wraps the effective color, so an unset line still returns black here. Whether the
        // element is written is decided by ShouldSerializeXmlForeColor.
        return new XmlColor( this.ForeColor );
      }
      set
      {
        // Assigning through ForeColor means that loading a value from XML marks the color as
        // defined.
        this.ForeColor = value.ToColor();
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeXmlForeColor()
    {
      return ShouldSerializeForeColor();
    }

    #endregion

    #region DashStyle Property

    [Description( "The dash style of the border (report line). By default, a solid line." )]
    [Category( "Appearance" )]
    [EndUserDisplayName( "Dash Style" )]
    [TypeConverter( typeof( Design.DashStyleConverter ) )]
    [RefreshProperties( RefreshProperties.All )]
    public DashStyle DashStyle
    {
      get
      {
        if( this.m_properties.Contains( ReportLine.DashStylePropertyKey ) )
          return( (DashStyle)this.m_properties[ReportLine.DashStylePropertyKey] );

        return( DashStyle.Solid );
      }
      set
      {
        // Custom is rejected before anything is stored, so the previous dash style stays in effect
        // after the exception.
        if( value == DashStyle.Custom )
          throw new NotSupportedException( "DashStyle.Custom is not a supported DashStyle value." );

        this.m_properties[ReportLine.DashStylePropertyKey] = value;
      }
    }

    [Browsable( false )]
    public bool IsDashStyleDefined
    {
      get
      {
        return this.m_properties.Contains( ReportLine.DashStylePropertyKey );
      }
    }

    public void ResetDashStyle()
    {
      if( this.m_properties.Contains( ReportLine.DashStylePropertyKey ) )
        this.m_properties.Remove( ReportLine.DashStylePropertyKey );
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeDashStyle()
    {
      return( IsDashStyleDefined );
    }

    #endregion

    #region Thickness Property

    [Description( "The thickness of the border (report line). By default, set to none." )]
    [Category( "Appearance" )]
    [EndUserDisplayName( "Line Type" )]
    [RefreshProperties( RefreshProperties.All )]
    public ReportLineThickness Thickness
    {
      get
      {
        if( this.m_properties.Contains( ReportLine.ThicknessPropertyKey ) )
          return( (ReportLineThickness)this.m_properties[ReportLine.ThicknessPropertyKey] );

        return( ReportLineThickness.None );
      }
      set
      {
        // Any value, including None, is stored as explicit and is serialized until ResetThickness
        // removes it.
        this.m_properties[ReportLine.ThicknessPropertyKey] = value;
      }
    }

    [Browsable( false )]
    public bool IsThicknessDefined
    {
      get
      {
        return this.m_properties.Contains( ReportLine.ThicknessPropertyKey );
      }
    }

    public void ResetThickness()
    {
      if( this.m_properties.Contains( ReportLine.ThicknessPropertyKey ) )
        this.m_properties.Remove( ReportLine.ThicknessPropertyKey );
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeThickness()
    {
      return( IsThicknessDefined );
    }

    #endregion

    #region Interface implementation for ICustomTypeDescriptor

    TypeConverter ICustomTypeDescriptor.GetConverter()
    {
      // Every TypeDescriptor call in this region passes noCustomTypeDesc as true. That gets the
      // standard reflection-based answer without calling back into this implementation, which
      // would otherwise recurse.
      return TypeDescriptor.GetConverter( this, true );
    }

    EventDescriptorCollection ICustomTypeDescriptor.GetEvents( Attribute[] attributes )
    {
      return TypeDescriptor.GetEvents( this, attributes, true );
    }

    EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
    {
      return TypeDescriptor.GetEvents( this, true );
    }

    String ICustomTypeDescriptor.GetComponentName()
    {
      return TypeDescriptor.GetComponentName( this, true );
    }

    object ICustomTypeDescriptor.GetPropertyOwner( PropertyDescriptor pd )
    {
      // Descriptors returned by this type act directly on this instance.
      return this;
    }

    AttributeCollection ICustomTypeDescriptor.GetAttributes()
    {
      return TypeDescriptor.GetAttributes( this, true );
    }

    /// <summary>
    /// TypeDescriptor applies the attribute filter first. Every descriptor that survives is then
    /// wrapped in EndUserPropertyDescriptor, so property grids see only the wrapped versions.
    /// </summary>
    PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties( Attribute[] attributes )
    {
      PropertyDescriptorCollection standardProperties = TypeDescriptor.GetProperties( this, attributes, true );
      // Starts empty and is filled by the loop in the same order as the standard collection.
      PropertyDescriptorCollection customProperties = new PropertyDescriptorCollection( null );

      foreach( PropertyDescriptor property in standardProperties )
      {
        customProperties.Add( new EndUserPropertyDescriptor( property ) );
      }

      return customProperties;
    }

    /// <summary>
    /// The unfiltered form of the method above, with the same wrapping of every property.
    /// </summary>
    PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
    {
      PropertyDescriptorCollection standardProperties = TypeDescriptor.GetProperties( this, true );
      PropertyDescriptorCollection customProperties = new PropertyDescriptorCollection( null );

      foreach( PropertyDescriptor property in standardProperties )
      {
        customProperties.Add( new EndUserPropertyDescriptor( property ) );
      }

      return customProperties;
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

    String ICustomTypeDescriptor.GetClassName()
    {
      return TypeDescriptor.GetClassName( this, true );
    }

    #endregion
  }
}
