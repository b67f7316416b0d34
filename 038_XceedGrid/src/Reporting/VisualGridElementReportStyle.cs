/*
 * Report style for visual grid elements that adds three appearance settings: a background image,
 * its alignment and its style. Each value lives in the inherited Properties collection under a
 * private static key. A value that was never set is absent from the collection, and its getter
 * returns a default (null, TopLeft, Align). Setters follow one pattern: a sentinel value resets
 * the property, an unchanged value returns without raising an event, and anything else is stored
 * and then raises the matching Changed event. The Is*Defined and ShouldSerialize* members report
 * whether a key is present, so only explicitly set values are serialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;
using Xceed.Utils.XmlSerialization;
using Xceed.Grid.Reporting.Design;

namespace Xceed.Grid.Reporting
{
  public class VisualGridElementReportStyle : GridElementReportStyle
  {
    #region CONSTRUCTORS

    public VisualGridElementReportStyle()
      : base()
    {
    }

    /// <summary>
    /// Copy constructor used by Clone; the stored values are copied by the base constructor, not
    /// here.
    /// </summary>
    protected VisualGridElementReportStyle( VisualGridElementReportStyle visualGridElementReportStyle )
      : base( visualGridElementReportStyle )
    {
    }

    #endregion

    #region Overriden Methods

    /// <summary>
    /// Returns the derived type so a clone keeps these three properties.
    /// </summary>
    public override object Clone()
    {
      return new VisualGridElementReportStyle( this );
    }

    #endregion

    #region BackgroundImage Property

    /// <summary>
    /// Excluded from XML because the image is written through XmlBackgroundImage instead.
    /// </summary>
    [Category( "Appearance" ), Localizable( true )]
    [Description( "The background image of the report element when the report is printed." )]
    [XmlIgnore()]
    [EndUserDisplayName( "Background Image" )]
    public Image BackgroundImage
    {
      get
      {
        if( this.Properties.Contains( VisualGridElementReportStyle.BackgroundImagePropertyKey ) )
          return ( Image )this.Properties[ VisualGridElementReportStyle.BackgroundImagePropertyKey ];

        return null;
      }

      set
      {
        // Assigning null removes the stored image and raises the event only if an image was set.
        if( value == null )
        {
          this.ResetBackgroundImage();
          return;
        }

        // Images are compared by reference, so assigning a different Image instance with identical
        // content still stores it and raises the event.
        if( ( this.Properties.Contains( VisualGridElementReportStyle.BackgroundImagePropertyKey ) )
          && ( ( Image )this.Properties[ VisualGridElementReportStyle.BackgroundImagePropertyKey ] == value ) )
          return;

        this.Properties[ VisualGridElementReportStyle.BackgroundImagePropertyKey ] = value;
        this.OnBackgroundImageChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsBackgroundImageDefined
    {
      get
      {
        return this.Properties.Contains( BackgroundImagePropertyKey );
      }
    }

    /// <summary>
    /// Raises BackgroundImageChanged only when an image was actually removed, so resetting an unset
    /// property is silent.
    /// </summary>
    public void ResetBackgroundImage()
    {
      if( this.Properties.Contains( BackgroundImagePropertyKey ) )
      {
        this.Properties.Remove( BackgroundImagePropertyKey );
        this.OnBackgroundImageChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Private, but the designer still finds it by its ShouldSerialize name to decide whether to
    /// persist BackgroundImage.
    /// </summary>
    private bool ShouldSerializeBackgroundImage()
    {
      return this.IsBackgroundImageDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the BackgroundImage property is changed" )]
    public event EventHandler BackgroundImageChanged;

    /// <summary>
    /// Handlers run synchronously on the setter's thread, after the new value is already stored.
    /// </summary>
    protected virtual void OnBackgroundImageChanged( EventArgs e )
    {
      if( this.BackgroundImageChanged != null )
        this.BackgroundImageChanged( this, e );
    }

    #endregion

    #region XmlBackgroundImage Property

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [XmlElement( "BackgroundImage", IsNullable = true )]
    public XmlImage XmlBackgroundImage
    {
      // A new XmlImage wrapper is built on each read; null when no image is set.
      get
      {
        if( this.BackgroundImage != null )
          return new XmlImage( this.BackgroundImage );

        return null;
      }

      // Goes through BackgroundImage so that a null element resets the property and any change
      // raises the event.
      set
      {
        this.BackgroundImage = ( value == null ) ? null : value.ToImage();
      }
    }

    /// <summary>
    /// XmlSerializer honours this ShouldSerialize method, so the BackgroundImage element is written
    /// only when an image is set.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeXmlBackgroundImage()
    {
      return this.ShouldSerializeBackgroundImage();
    }

    #endregion

    #region BackgroundImageAlignment Property

    [Category( "Appearance" ), Localizable( true )]
    [Description( "The alignment of the report element's background image when the report is printed." )]
    [EndUserDisplayName( "Background Image Alignment" )]
    public ContentAlignment BackgroundImageAlignment
    {
      get
      {
        if( this.Properties.Contains( VisualGridElementReportStyle.BackgroundImageAlignmentPropertyKey ) )
          return ( ContentAlignment )this.Properties[ VisualGridElementReportStyle.BackgroundImageAlignmentPropertyKey ];

        // TopLeft is returned when no alignment was ever set.
        return ContentAlignment.TopLeft;
      }

      set
      {
        // Casting -1 serves as a reset request; ContentAlignment defines no member with that
        // value.
        if( value == ( ContentAlignment )( -1 ) )
        {
          this.ResetBackgroundImageAlignment();
          return;
        }

        // Boxed enum values are unboxed before comparing, so storing the same alignment again does
        // not raise the event.
        if( ( this.Properties.Contains( VisualGridElementReportStyle.BackgroundImageAlignmentPropertyKey ) )
          && ( ( ContentAlignment )this.Properties[ VisualGridElementReportStyle.BackgroundImageAlignmentPropertyKey ] == value ) )
          return;

        this.Properties[ VisualGridElementReportStyle.BackgroundImageAlignmentPropertyKey ] = value;
        this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsBackgroundImageAlignmentDefined
    {
      get
      {
        return this.Properties.Contains( VisualGridElementReportStyle.BackgroundImageAlignmentPropertyKey );
      }
    }

    /// <summary>
    /// The event is raised only when a stored alignment is removed.
    /// </summary>
    public void ResetBackgroundImageAlignment()
    {
      if( this.Properties.Contains( VisualGridElementReportStyle.BackgroundImageAlignmentPropertyKey ) )
      {
        this.Properties.Remove( VisualGridElementReportStyle.BackgroundImageAlignmentPropertyKey );
        this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeBackgroundImageAlignment()
    {
      return this.IsBackgroundImageAlignmentDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the BackgroundImageAlignment property is changed" )]
    public event EventHandler BackgroundImageAlignmentChanged;

    protected virtual void OnBackgroundImageAlignmentChanged( EventArgs e )
    {
      if( this.BackgroundImageAlignmentChanged != null )
        this.BackgroundImageAlignmentChanged( this, e );
    }

    #endregion

    #region BackgroundImageStyle Property

    [Category( "Appearance" ), Localizable( true )]
    [Description( "The style of the report element's background image." )]
    [EndUserDisplayName( "Background Image Style" )]
    public ImageStyle BackgroundImageStyle
    {
      get
      {
        if( this.Properties.Contains( VisualGridElementReportStyle.BackgroundImageStylePropertyKey ) )
          return ( ImageStyle )this.Properties[ VisualGridElementReportStyle.BackgroundImageStylePropertyKey ];

        // Align is returned when no style was ever set.
        return ImageStyle.Align;
      }

      set
      {
        // Casting -1 serves as a reset request, in the same way as for the alignment.
        if( value == ( ImageStyle )( -1 ) )
        {
          this.ResetBackgroundImageStyle();
          return;
        }

        // Storing the same style again returns early without raising BackgroundImageStyleChanged.
        if( ( this.Properties.Contains( VisualGridElementReportStyle.BackgroundImageStylePropertyKey ) )
          && ( ( ImageStyle )this.Properties[ VisualGridElementReportStyle.BackgroundImageStylePropertyKey ] == value ) )
          return;

        this.Properties[ VisualGridElementReportStyle.BackgroundImageStylePropertyKey ] = value;
        this.OnBackgroundImageStyleChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsBackgroundImageStyleDefined
    {
      get
      {
        return this.Properties.Contains( VisualGridElementReportStyle.BackgroundImageStylePropertyKey );
      }
    }

    /// <summary>
    /// The event is raised only when a stored style is removed.
    /// </summary>
    public void ResetBackgroundImageStyle()
    {
      if( this.Properties.Contains( VisualGridElementReportStyle.BackgroundImageStylePropertyKey ) )
      {
        this.Properties.Remove( VisualGridElementReportStyle.BackgroundImageStylePropertyKey );
        this.OnBackgroundImageStyleChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeBackgroundImageStyle()
    {
      return this.IsBackgroundImageStyleDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the BackgroundImageStyle property is changed" )]
    public event EventHandler BackgroundImageStyleChanged;

    protected virtual void OnBackgroundImageStyleChanged( EventArgs e )
    {
      if( this.BackgroundImageStyleChanged != null )
        this.BackgroundImageStyleChanged( this, e );
    }

    #endregion

    #region PRIVATE PROPERTY KEYS

    /// <summary>
    /// Each key is a distinct object shared by all instances, so the three entries can never
    /// collide with each other in Properties.
    /// </summary>
    private static readonly object BackgroundImagePropertyKey = new object();
    private static readonly object BackgroundImageAlignmentPropertyKey = new object();
    private static readonly object BackgroundImageStylePropertyKey = new object();

    #endregion
  }
}
