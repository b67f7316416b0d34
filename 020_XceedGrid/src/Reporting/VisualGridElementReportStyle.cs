/*
 * Keeps three optional background-image settings for a printed report element (the image, its
 * alignment and its style) in the inherited Properties dictionary, each under its own private
 * static key. A setting counts as defined only while its key is present, and the getters fall back
 * to null, TopLeft or Align when it is absent. Setters ignore unchanged values, and setters and
 * Reset methods raise the matching Changed event only when the stored state really changes. The
 * image is left out of XML by XmlIgnore and travels instead through the XmlBackgroundImage wrapper
 * property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Xceed.Grid.Reporting.Design;
using Xceed.Utils.XmlSerialization;
using System.Xml.Serialization;

namespace Xceed.Grid.Reporting
{
  public class VisualGridElementReportStyle : GridElementReportStyle
  {
    public VisualGridElementReportStyle()
      : base()
    {
    }

    /// <summary>
    /// Called by Clone so that cloning yields this derived type rather than the base type.
    /// </summary>
    protected VisualGridElementReportStyle( VisualGridElementReportStyle visualGridElementReportStyle )
      : base( visualGridElementReportStyle )
    {
    }

    public override object Clone()
    {
      return new VisualGridElementReportStyle( this );
    }

    #region BackgroundImage Property

    [Category( "Appearance" )]
    [Description(
      "The background image of the report element when the report is printed." )]
    [Localizable( true )]
    [EndUserDisplayName( "Background Image" )]
    [XmlIgnore]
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
        // Null is treated as a reset: the key is removed rather than storing null, so
        // IsBackgroundImageDefined becomes false and the event fires only if an image had been
        // stored.
        if( value == null )
        {
          this.ResetBackgroundImage();
          return;
        }

        if( this.Properties.Contains( VisualGridElementReportStyle.BackgroundImagePropertyKey ) )
        {
          // Image does not overload ==, so this is a reference check: assigning a different Image
          // instance with identical pixels still counts as a change and raises the event.
          if( ( Image )this.Properties[ VisualGridElementReportStyle.BackgroundImagePropertyKey ] == value )
            return;
        }

        this.Properties[ VisualGridElementReportStyle.BackgroundImagePropertyKey ] = value;
        this.OnBackgroundImageChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsBackgroundImageDefined
    {
      get
      {
        return this.Properties.Contains( VisualGridElementReportStyle.BackgroundImagePropertyKey );
      }
    }

    public void ResetBackgroundImage()
    {
      if( this.Properties.Contains( VisualGridElementReportStyle.BackgroundImagePropertyKey ) )
      {
        this.Properties.Remove( VisualGridElementReportStyle.BackgroundImagePropertyKey );
        this.OnBackgroundImageChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Follows the ShouldSerialize naming pattern, so the image is persisted only while one is
    /// defined.
    /// </summary>
    private bool ShouldSerializeBackgroundImage()
    {
      return this.IsBackgroundImageDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the BackgroundImage property is changed" )]
    public event EventHandler BackgroundImageChanged;

    /// <summary>
    /// Raises the event with the style as sender; an override that skips the base call stops
    /// subscribers from being notified.
    /// </summary>
    protected virtual void OnBackgroundImageChanged( EventArgs e )
    {
      if( this.BackgroundImageChanged != null )
        this.BackgroundImageChanged( this, e );
    }

    #endregion BackgroundImage Property

    #region XmlBackgroundImage Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [XmlElement( "BackgroundImage", IsNullable = true )]
    public XmlImage XmlBackgroundImage
    {
      get
      {
        // A new XmlImage wrapper is built on every read, so changes made to the returned wrapper
        // do not reach the stored image.
        if( this.BackgroundImage != null )
          return new XmlImage( this.BackgroundImage );

        return null;
      }

      set
      {
        // Goes through the BackgroundImage setter, so a null element resets the image and a
        // non-null one gets the same change check and event.
        this.BackgroundImage = ( value == null ) ? null : value.ToImage();
      }
    }

    /// <summary>
    /// XmlSerializer honours public ShouldSerialize methods, so the BackgroundImage element is
    /// omitted when no image is defined.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeXmlBackgroundImage()
    {
      return ShouldSerializeBackgroundImage();
    }

    #endregion XmlBackgroundImage Property

    #region BackgroundImageAlignment Property

    [Category( "Appearance" )]
    [Description(
      "The alignment of the report element's background image when the report is printed." )]
    [EndUserDisplayName( "Background Image Alignment" )]
    [Localizable( true )]
    public ContentAlignment BackgroundImageAlignment
    {
      get
      {
        if( this.Properties.Contains( VisualGridElementReportStyle.BackgroundImageAlignmentPropertyKey ) )
          return ( ContentAlignment )this.Properties[ VisualGridElementReportStyle.BackgroundImageAlignmentPropertyKey ];

        // Reading never adds the key, so an undefined alignment reports TopLeft while
        // IsBackgroundImageAlignmentDefined stays false.
        return ContentAlignment.TopLeft;
      }

      set
      {
        // ContentAlignment has no member with the value -1, so it serves as a reset request:
        // assigning (ContentAlignment)(-1) removes the key and the getter then returns TopLeft
        // again.
        if( value == ( ContentAlignment )( -1 ) )
        {
          this.ResetBackgroundImageAlignment();
          return;
        }

        if( this.Properties.Contains( VisualGridElementReportStyle.BackgroundImageAlignmentPropertyKey ) )
        {
          if( ( ContentAlignment )this.Properties[ VisualGridElementReportStyle.BackgroundImageAlignmentPropertyKey ] == value )
            return;
        }

        // Explicitly assigning TopLeft while undefined still stores the key and raises the event,
        // even though the getter's result is unchanged; the value then counts as defined and is
        // serialized.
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

    public void ResetBackgroundImageAlignment()
    {
      if( this.Properties.Contains( VisualGridElementReportStyle.BackgroundImageAlignmentPropertyKey ) )
      {
        this.Properties.Remove( VisualGridElementReportStyle.BackgroundImageAlignmentPropertyKey );
        this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeBackgroundImageAlignment()
    {
      // Only alignments stored explicitly are serialized, so the TopLeft default is never written
      // out.
      return IsBackgroundImageAlignmentDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the BackgroundImageAlignment property is changed" )]
    public event EventHandler BackgroundImageAlignmentChanged;

    protected virtual void OnBackgroundImageAlignmentChanged( EventArgs e )
    {
      if( this.BackgroundImageAlignmentChanged != null )
        this.BackgroundImageAlignmentChanged( this, e );
    }

    #endregion BackgroundImageAlignment Property

    #region BackgroundImageStyle Property

    [Category( "Appearance" )]
    [Description(
      "The style of the report element's background image." )]
    [EndUserDisplayName( "Background Image Style" )]
    [Localizable( true )]
    public ImageStyle BackgroundImageStyle
    {
      get
      {
        if( this.Properties.Contains( VisualGridElementReportStyle.BackgroundImageStylePropertyKey ) )
          return ( ImageStyle )this.Properties[ VisualGridElementReportStyle.BackgroundImageStylePropertyKey ];

        // Align is returned when no style is stored; as with alignment, reading does not mark the
        // value as defined.
        return ImageStyle.Align;
      }

      set
      {
        // The same -1 sentinel as for alignment: it resets the style, and the getter falls back to
        // Align.
        if( value == ( ImageStyle )( -1 ) )
        {
          this.ResetBackgroundImageStyle();
          return;
        }

        if( this.Properties.Contains( VisualGridElementReportStyle.BackgroundImageStylePropertyKey ) )
        {
          if( ( ImageStyle )this.Properties[ VisualGridElementReportStyle.BackgroundImageStylePropertyKey ] == value )
            return;
        }

        // The value is stored before the event fires, so handlers that read BackgroundImageStyle
        // see the new value.
        this.Properties[ VisualGridElementReportStyle.BackgroundImageStylePropertyKey ] = value;
        this.OnBackgroundImageStyleChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsBackgroundImageStyleDefined
    {
      get
      {
        return Properties.Contains( VisualGridElementReportStyle.BackgroundImageStylePropertyKey );
      }
    }

    public void ResetBackgroundImageStyle()
    {
      if( this.Properties.Contains( VisualGridElementReportStyle.BackgroundImageStylePropertyKey ) )
      {
        this.Properties.Remove( VisualGridElementReportStyle.BackgroundImageStylePropertyKey );
        this.OnBackgroundImageStyleChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeBackgroundImageStyle()
    {
      return IsBackgroundImageStyleDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the BackgroundImageStyle property is changed" )]
    public event EventHandler BackgroundImageStyleChanged;

    protected virtual void OnBackgroundImageStyleChanged( EventArgs e )
    {
      if( this.BackgroundImageStyleChanged != null )
        this.BackgroundImageStyleChanged( this, e );
    }

    #endregion BackgroundImageStyle Property

    /// <summary>
    /// Plain objects used only for their identity: they are shared by every instance of this class
    /// and are distinct from one another, so each setting gets its own slot in Properties.
    /// </summary>
    private static readonly object BackgroundImagePropertyKey = new object();
    private static readonly object BackgroundImageAlignmentPropertyKey = new object();
    private static readonly object BackgroundImageStylePropertyKey = new object();
  }
}
