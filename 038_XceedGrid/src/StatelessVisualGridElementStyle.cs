/*
 * A style that adds four background values to the inherited ones: background image, image
 * alignment, image style and gradient map. Each is stored in the inherited Properties bag under a
 * private static key. A value is defined when its key is present (for the gradient map, when it is
 * also non-default); an absent key falls back to a virtual Default member. Setters and Reset
 * methods raise a property-specific event that then funnels into OnStyleChanged. Apply pushes only
 * defined values onto a visual element, master grid or grid control. The two static merge helpers
 * copy one style into another. Xml wrapper properties carry the image and gradient map through XML
 * serialization, while the real properties are excluded from it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Utils.XmlSerialization;

namespace Xceed.Grid
{
   /// <summary>
   /// The designer is named by an assembly-qualified string, so its type is resolved only when a
   /// designer asks for it.
   /// </summary>
   [System.ComponentModel.Designer( "Xceed.Grid.Design.StatelessVisualGridElementStyleDesigner,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
   public class StatelessVisualGridElementStyle : GridElementStyle
   {
      /// <summary>
      /// Each key is a distinct object instance, so it can never collide with another entry in the
      /// shared Properties bag.
      /// </summary>
      static private readonly object BackgroundImagePropertyKey = new object();
      static private readonly object BackgroundImageAlignmentPropertyKey = new object();
      static private readonly object BackgroundImageStylePropertyKey = new object();
      static private readonly object GradientMapPropertyKey = new object();

      /// <summary>
      /// -1 matches no ContentAlignment member. It serves as the ambient value and, when passed to
      /// the setter, as a reset request.
      /// </summary>
      private const ContentAlignment ContentAlignmentNotSet = ( ContentAlignment )( -1 );

      /// <summary>
      /// Copies only the values the source defines, so the target keeps its own values elsewhere.
      /// The gradient map goes through SetGradientMapCore, which skips the license check and stores
      /// the source's GradientMap object itself rather than a copy.
      /// </summary>
      internal static void FullyMergeVisualStyles( StatelessVisualGridElementStyle source, StatelessVisualGridElementStyle target )
      {
         // Only the properties that are defined
         if( source.IsBackColorDefined )
            target.BackColor = source.BackColor;

         if( source.IsBackgroundImageDefined )
            target.BackgroundImage = source.BackgroundImage;

         if( source.IsBackgroundImageAlignmentDefined )
            target.BackgroundImageAlignment = source.BackgroundImageAlignment;

         if( source.IsBackgroundImageStyleDefined )
            target.BackgroundImageStyle = source.BackgroundImageStyle;
  
         if( source.IsGradientMapDefined )
            target.SetGradientMapCore( source.GetGradientMapCore() );

         if( source.IsForeColorDefined )
            target.ForeColor = source.ForeColor;

         if( source.IsFontDefined )
            target.Font = source.Font;

         if( source.IsHorizontalAlignmentDefined )
            target.HorizontalAlignment = source.HorizontalAlignment;

         if( source.IsVerticalAlignmentDefined )
            target.VerticalAlignment = source.VerticalAlignment;

         if( source.IsWordWrapDefined )
            target.WordWrap = source.WordWrap;

         if( source.IsClipPartialLineDefined )
            target.ClipPartialLine = source.ClipPartialLine;

         if( source.IsTrimmingDefined )
            target.Trimming = source.Trimming;

         if( source.IsOverrideUIStyleDefined )
            target.OverrideUIStyle = source.OverrideUIStyle;
      }

      /// <summary>
      /// The four background values are copied unconditionally, including source defaults. For
      /// example, a source with no alignment passes MiddleCenter, which the target then stores as
      /// defined. A default-equal gradient map instead resets the target's map. The remaining
      /// values are copied only when defined.
      /// </summary>
      internal static void MergeVisualStyles( StatelessVisualGridElementStyle source, StatelessVisualGridElementStyle target )
      {
         target.BackColor = source.BackColor;
         target.BackgroundImage = source.BackgroundImage;
         target.BackgroundImageAlignment = source.BackgroundImageAlignment;
         target.BackgroundImageStyle = source.BackgroundImageStyle;
         target.SetGradientMapCore( source.GetGradientMapCore() );

         if( source.IsForeColorDefined )
            target.ForeColor = source.ForeColor;

         if( source.IsFontDefined )
            target.Font = source.Font;

         if( source.IsHorizontalAlignmentDefined )
            target.HorizontalAlignment = source.HorizontalAlignment;

         if( source.IsVerticalAlignmentDefined )
            target.VerticalAlignment = source.VerticalAlignment;

         if( source.IsWordWrapDefined )
            target.WordWrap = source.WordWrap;

         if( source.IsClipPartialLineDefined )
            target.ClipPartialLine = source.ClipPartialLine;

         if( source.IsTrimmingDefined )
            target.Trimming = source.Trimming;

         if( source.IsOverrideUIStyleDefined )
            target.OverrideUIStyle = source.OverrideUIStyle;
      }

      public StatelessVisualGridElementStyle()
      {
      }

      protected StatelessVisualGridElementStyle( StatelessVisualGridElementStyle statelessVisualGridElementStyle )
         : base( statelessVisualGridElementStyle )
      {
         // The gradient map is deep-cloned only when it differs from the default, so the two
         // styles never share a mutable map. Otherwise any entry is removed and the copy falls
         // back to its default.
         if( statelessVisualGridElementStyle.ShouldSerializeGradientMap() )
            this.SetGradientMapCore( ( GradientMap ) statelessVisualGridElementStyle.GetGradientMapCore().Clone() );
         else
            this.Properties.Remove( GradientMapPropertyKey );
      }

      // BackgroundImage
      [Description( "The background image that will be used by the grid element when the style is applied." )]
      [Category( "Appearance" )]
      [XmlIgnore]
      [AmbientValue( null )]
      [Localizable( true )]
      [ApplyToDesigner( true )]
      public Image BackgroundImage
      {
         get
         {
            // Returns the stored image, or DefaultBackgroundImage (null here) when none is stored.
            if( this.Properties.Contains( BackgroundImagePropertyKey ) )
               return ( Image )this.Properties[ BackgroundImagePropertyKey ];

            return this.DefaultBackgroundImage;
         }
         set
         {
            // null is a reset request, so null is never stored. Assigning the same Image instance
            // again returns early, so no change event fires.
            if( value == null )
            {
               this.ResetBackgroundImage();
               return;
            }

            if( this.Properties.Contains( BackgroundImagePropertyKey ) &&
                ( ( Image ) this.Properties[ BackgroundImagePropertyKey ] ) == value )
            {
               return;
            }

            this.Properties[ BackgroundImagePropertyKey ] = value;
            this.OnBackgroundImageChanged( EventArgs.Empty );
         }
      }

      protected virtual Image DefaultBackgroundImage
      {
         get
         {
            return null;
         }
      }

      [XmlIgnore]
      [Browsable( false )]
      public bool IsBackgroundImageDefined
      {
         get
         {
            return this.Properties.Contains( BackgroundImagePropertyKey );
         }
      }

      /// <summary>
      /// The change event fires only when an entry was actually removed.
      /// </summary>
      public void ResetBackgroundImage()
      {
         if( this.Properties.Contains( BackgroundImagePropertyKey ) )
         {
            this.Properties.Remove( BackgroundImagePropertyKey );
            this.OnBackgroundImageChanged( EventArgs.Empty );
         }
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      [Browsable( false )]
      public bool ShouldSerializeBackgroundImage()
      {
         return this.IsBackgroundImageDefined;
      }

      /// <summary>
      /// A null wrapper is written as a nil element when no image is set. On read, nil clears the
      /// image through the setter's null path.
      /// </summary>
      [XmlElement( "BackgroundImage", IsNullable = true )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      [Browsable( false )]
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
            this.BackgroundImage = ( value == null ) ? null : value.ToImage();
         }
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      [Browsable( false )]
      public bool ShouldSerializeXmlBackgroundImage()
      {
         return this.ShouldSerializeBackgroundImage();
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the BackgroundImage property is changed" )]
      public event EventHandler BackgroundImageChanged;

      /// <summary>
      /// Listeners to the specific event run first; then the general style-changed notification
      /// follows.
      /// </summary>
      protected virtual void OnBackgroundImageChanged( EventArgs e )
      {
         if( this.BackgroundImageChanged != null )
            this.BackgroundImageChanged( this, e );

         this.OnStyleChanged( e );
      }

      // BackgroundImageAlignment
      [Description( "The alignment of the grid element's background image that will be used when the style is applied." )]
      [Category( "Appearance" )]
      [AmbientValue( ContentAlignmentNotSet )]
      [Localizable( true )]
      [ApplyToDesigner( true )]
      public ContentAlignment BackgroundImageAlignment
      {
         get
         {
            if( this.Properties.Contains( BackgroundImageAlignmentPropertyKey ) )
               return ( ContentAlignment ) this.Properties[ BackgroundImageAlignmentPropertyKey ];

            return this.DefaultBackgroundImageAlignment;
         }
         set
         {
            // The sentinel clears the stored alignment instead of being stored.
            if( value == ContentAlignmentNotSet )
            {
               this.ResetBackgroundImageAlignment();
               return;
            }

            if( this.Properties.Contains( BackgroundImageAlignmentPropertyKey ) &&
                ( ContentAlignment ) this.Properties[ BackgroundImageAlignmentPropertyKey ] == value )
            {
               return;
            }

            this.Properties[ BackgroundImageAlignmentPropertyKey ] = value;
            this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// With nothing stored, the getter returns MiddleCenter.
      /// </summary>
      protected virtual ContentAlignment DefaultBackgroundImageAlignment
      {
         get
         {
            return ContentAlignment.MiddleCenter;
         }
      }

      [XmlIgnore]
      [Browsable( false )]
      public bool IsBackgroundImageAlignmentDefined
      {
         get
         {
            return this.Properties.Contains( BackgroundImageAlignmentPropertyKey );
         }
      }

      public void ResetBackgroundImageAlignment()
      {
         if( this.Properties.Contains( BackgroundImageAlignmentPropertyKey ) )
         {
            this.Properties.Remove( BackgroundImageAlignmentPropertyKey );
            this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
         }
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      [Browsable( false )]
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

         this.OnStyleChanged( e );
      }

      // BackgroundImageStyle
      [Description( "The style of the grid element's background image that will be used when the style is applied." )]
      [Category( "Appearance" )]
      [AmbientValue( ImageStyle.NotSet )]
      [Localizable( true )]
      [ApplyToDesigner( true )]
      public ImageStyle BackgroundImageStyle
      {
         get
         {
            if( this.Properties.Contains( BackgroundImageStylePropertyKey ) )
               return ( ImageStyle ) this.Properties[ BackgroundImageStylePropertyKey ];

            return this.DefaultBackgroundImageStyle;
         }
         set
         {
            // ImageStyle.NotSet clears the stored style instead of being stored.
            if( value == ImageStyle.NotSet )
            {
               this.ResetBackgroundImageStyle();
               return;
            }

            if( this.Properties.Contains( BackgroundImageStylePropertyKey ) &&
                ( ImageStyle ) this.Properties[ BackgroundImageStylePropertyKey ] == value )
            {
               return;
            }

            this.Properties[ BackgroundImageStylePropertyKey ] = value;
            this.OnBackgroundImageStyleChanged( EventArgs.Empty );
         }
      }

      protected virtual ImageStyle DefaultBackgroundImageStyle
      {
         get
         {
            // With nothing stored, the getter returns ImageStyle.Align.
            return ImageStyle.Align;
         }
      }

      [XmlIgnore]
      [Browsable( false )]
      public bool IsBackgroundImageStyleDefined
      {
         get
         {
            return this.Properties.Contains( BackgroundImageStylePropertyKey );
         }
      }

      public void ResetBackgroundImageStyle()
      {
         if( this.Properties.Contains( BackgroundImageStylePropertyKey ) )
         {
            this.Properties.Remove( BackgroundImageStylePropertyKey );
            this.OnBackgroundImageStyleChanged( EventArgs.Empty );
         }
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      [Browsable( false )]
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

         this.OnStyleChanged( e );
      }
      
      // GradientMap
      [Description( "Represents the GradientMap of the visual grid element." )]
      [Category( "Appearance" )]
      [XmlIgnore]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
      [Localizable( true )]
      [ApplyToDesigner( true )]
      public GradientMap GradientMap
      {
         get
         {
            // Every public read checks the license. When no map is stored, a fresh default map is
            // put into the bag, so edits to the returned object persist. Such a map still counts
            // as undefined until it differs from the default.
            Xceed.Grid.Licenser.VerifyLicense( Xceed.Grid.FeatureID.GradientMap );

            if( this.Properties.Contains( GradientMapPropertyKey ) )
               return ( GradientMap ) this.Properties[ GradientMapPropertyKey ];

            GradientMap newGradientMap = this.DefaultGradientMap;
            this.Properties[ GradientMapPropertyKey ] = newGradientMap;

            return newGradientMap;
         }
         set
         {
            Xceed.Grid.Licenser.VerifyLicense( Xceed.Grid.FeatureID.GradientMap );

            this.SetGradientMapCore( value );
         }
      }

      /// <summary>
      /// Internal read path: no license check, and nothing is stored. When no map is stored it
      /// returns a fresh default on each call.
      /// </summary>
      internal GradientMap GetGradientMapCore()
      {
         if( this.Properties.Contains( GradientMapPropertyKey ) )
            return ( GradientMap ) this.Properties[ GradientMapPropertyKey ];

         return this.DefaultGradientMap;
      }

      internal void SetGradientMapCore( GradientMap gradientMap )
      {
         // The argument name in the exception is "value", because the public setter forwards here.
         if( gradientMap == null )
            throw new System.ArgumentNullException( "value", "GradientMap cannot be null." );

         if( this.Properties.Contains( GradientMapPropertyKey ) &&
             ( GradientMap ) this.Properties[ GradientMapPropertyKey ] == gradientMap )
         {
            return;
         }

         // A map equal to the default clears any non-default entry instead of storing it, and
         // raises at most one change event, from ResetGradientMap.
         if( gradientMap.Equals( this.DefaultGradientMap ) )
         {
            this.ResetGradientMap();
         }
         else
         {
            this.Properties[ GradientMapPropertyKey ] = gradientMap;
            this.OnGradientMapChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Returns a new instance on each call, so comparisons against it rely on Equals and never on
      /// reference identity.
      /// </summary>
      protected virtual GradientMap DefaultGradientMap
      {
         get
         {
            return new GradientMap();
         }
      }

      [XmlIgnore]
      [Browsable( false )]
      public bool IsGradientMapDefined
      {
         get
         {
            return this.ShouldSerializeGradientMap();
         }
      }

      public void ResetGradientMap()
      {
         if( this.ShouldSerializeGradientMap() )
         {
            this.Properties.Remove( GradientMapPropertyKey );
            this.OnGradientMapChanged( EventArgs.Empty );
         }
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      [Browsable( false )]
      public bool ShouldSerializeGradientMap()
      {
         // A stored map that equals the default, for example one created by the getter, is neither
         // serialized nor counted as defined.
         if( this.Properties.Contains( GradientMapPropertyKey ) &&
             !this.Properties[ GradientMapPropertyKey ].Equals( this.DefaultGradientMap ) )
         {
            return true;
         }

         return false;
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the GradientMap property is changed" )]
      public event System.EventHandler GradientMapChanged;

      protected virtual void OnGradientMapChanged( EventArgs e )
      {
         if( this.GradientMapChanged != null )
            this.GradientMapChanged( this, e );

         this.OnStyleChanged( e );
      }

      [XmlElement( "GradientMap" )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public XmlGradientMap XmlGradientMap
      {
         get
         {
            // Warning : This will always create a GradientMap if it was not already in the Properties.
            return new XmlGradientMap( this.GradientMap );
         }
         set
         {
            // Goes through the public setter, so reading XML also triggers the license check.
            this.GradientMap = value.ToGradientMap();
         }
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      [Browsable( false )]
      public bool ShouldSerializeXmlGradientMap()
      {
         return this.ShouldSerializeGradientMap();
      }

      public override void Apply( GridElement element )
      {
         // The base applies the inherited values first. The background values are then applied
         // separately to a VisualGridElement and to a MasterGrid, each only when this style
         // defines them.
         base.Apply( element );

         // If the GridElement is a VisualGridElement also apply BackgroundImage related properties.
         VisualGridElement visualTarget = element as VisualGridElement;
         if( visualTarget != null )
         {
            if( this.IsBackgroundImageDefined )
               visualTarget.BackgroundImage = this.BackgroundImage;

            if( this.IsBackgroundImageAlignmentDefined )
               visualTarget.BackgroundImageAlignment = this.BackgroundImageAlignment;

            if( this.IsBackgroundImageStyleDefined )
               visualTarget.BackgroundImageStyle = this.BackgroundImageStyle;

            if( this.IsGradientMapDefined )
               visualTarget.SetGradientMapCore( this.GetGradientMapCore() );
         }

         MasterGrid masterGrid = element as MasterGrid;
         if( masterGrid != null )
         {
            if( this.IsBackgroundImageDefined )
               masterGrid.BackgroundImage = this.BackgroundImage;

            if( this.IsBackgroundImageAlignmentDefined )
               masterGrid.BackgroundImageAlignment = this.BackgroundImageAlignment;

            if( this.IsBackgroundImageStyleDefined )
               masterGrid.BackgroundImageStyle = this.BackgroundImageStyle;

            if( this.IsGradientMapDefined )
               masterGrid.SetGradientMapCore( this.GetGradientMapCore() );
         }
      }

      public override void Apply( GridControl grid )
      {
         base.Apply( grid );

         // The cast assigns the Windows Forms Control.BackgroundImage on the grid control.
         if( this.IsBackgroundImageDefined )
            ( ( Control )grid ).BackgroundImage = this.BackgroundImage;

         if( this.IsBackgroundImageAlignmentDefined )
            grid.BackgroundImageAlignment = this.BackgroundImageAlignment;

         if( this.IsBackgroundImageStyleDefined )
            grid.BackgroundImageStyle = this.BackgroundImageStyle;

         if( this.IsGradientMapDefined )
            grid.SetGradientMapCore( this.GetGradientMapCore() );
      }

      public override object Clone()
      {
         // Relies on the copy constructor, which also clones a non-default gradient map.
         return new StatelessVisualGridElementStyle( this );
      }

      /// <summary>
      /// Compares effective values, defaults included, so an undefined alignment equals an explicit
      /// MiddleCenter. Images are compared as references and gradient maps with Equals, before the
      /// base comparison runs.
      /// </summary>
      public override bool Equals( object obj )
      {
         StatelessVisualGridElementStyle statelessVisualGridElementStyle = obj as StatelessVisualGridElementStyle;

         if( statelessVisualGridElementStyle == null )
            return false;

         // Check the equality of the values of this instance's properties
         if( ( statelessVisualGridElementStyle.BackgroundImage != this.BackgroundImage )
         || ( statelessVisualGridElementStyle.BackgroundImageAlignment != this.BackgroundImageAlignment )
            || ( statelessVisualGridElementStyle.BackgroundImageStyle != this.BackgroundImageStyle )
            || !statelessVisualGridElementStyle.GetGradientMapCore().Equals( this.GetGradientMapCore() ) )
         {
            return false;
         }

         return base.Equals( obj );
      }

      public override int GetHashCode()
      {
         // XORs the effective values into the base hash. A null image adds nothing.
         int hashCode = base.GetHashCode();

         if( this.BackgroundImage != null )
            hashCode ^= this.BackgroundImage.GetHashCode();

         hashCode ^= this.BackgroundImageAlignment.GetHashCode();
         hashCode ^= this.BackgroundImageStyle.GetHashCode();
         hashCode ^= this.GetGradientMapCore().GetHashCode();
         return hashCode;
      }
   }
}
