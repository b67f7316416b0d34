/*
 * Builds Skin objects from entries in a ResourceSet. The string stored under the key names the
 * skin kind. Entries named by the key plus a suffix (".Image", ".Glyph", ".Margins", ".Alignment",
 * the colors, ".Borders") supply its parts. For composite kinds, the LayerRenderMethod argument
 * can reduce the skin to only its background layer or only its glyph layer; the two-argument
 * overload asks for both. Bitmaps read from the set are cloned, so each skin works on its own copy
 * rather than the object held by the resource set.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Resources;
using Xceed.Utils.Drawing;

namespace Xceed.UI.Skins
{
  abstract class ImageSkinBuilder
  {
    public static Skin BuildFromResource( ResourceSet resourceSet, string resourceKey, LayerRenderMethod glyphHandling )
    {
      // A null resource set yields null before any lookup.
      if( ( resourceSet == null ) || ( resourceKey == String.Empty ) )
        return null;

      Skin skin = null;
      Bitmap skinBmp = null;
      Bitmap glyph = null;
      string[] strMargins = null;
      Margins margins = Margins.Empty;
      bool mirror = false;

      // The image is read before the kind is known, so kinds that never use it still clone it; a
      // missing image leaves skinBmp null.
      object image = resourceSet.GetObject( resourceKey + ".Image" );

      if( image != null )
        skinBmp = ( Bitmap )( ( Bitmap )image ).Clone();

      string skinType = resourceSet.GetString( resourceKey );

      // With no kind string under the key there is nothing to build, and the method returns null.
      if( skinType == null )
        return null;

      // A kind that matches no case below falls through the switch, and the still-null skin is
      // returned.
      switch( skinType )
      {
        case "StretchGlyphSkin":
          {
            // If the ".Margins" entry is missing, GetString returns null and Split throws a
            // NullReferenceException; the same holds in every branch that reads margins.
            strMargins = resourceSet.GetString( resourceKey + ".Margins" ).Split( new char[] { ',' } );
            margins = Margins.Empty;

            if( resourceSet.GetObject( resourceKey + ".Glyph" ) != null )
              glyph = ( Bitmap )( ( Bitmap )resourceSet.GetObject( resourceKey + ".Glyph" ) ).Clone();

            if( mirror == true )
              glyph.RotateFlip( RotateFlipType.RotateNoneFlipX );

            skin = new StretchImageSkin( glyph, margins );
            break;
          }

        case "GlyphSkin":
          {
            if( resourceSet.GetObject( resourceKey + ".Glyph" ) != null )
              glyph = ( Bitmap )( ( Bitmap )resourceSet.GetObject( resourceKey + ".Glyph" ) ).Clone();

            if( mirror == true )
              glyph.RotateFlip( RotateFlipType.RotateNoneFlipX );

            // The glyph is placed centred at its own size; a missing ".Glyph" entry leaves it null
            // when it is passed here.
            skin = new TrueImageSkin( glyph, System.Drawing.ContentAlignment.MiddleCenter );
            break;
          }

        case "StretchImageGlyphSkin":
          {
            // Background reruns this key as StretchImageSkin, using the same image and margins,
            // and Glyph reruns it as the centred GlyphSkin. Any other value, including
            // GlyphAndBackground, goes on to build the combined skin below.
            if( glyphHandling == LayerRenderMethod.Background )
            {
              goto case "StretchImageSkin";
            }

            if( glyphHandling == LayerRenderMethod.Glyph )
            {
              goto case "GlyphSkin";
            }

            if( resourceSet.GetObject( resourceKey + ".Glyph" ) != null )
              glyph = ( Bitmap )( ( Bitmap )resourceSet.GetObject( resourceKey + ".Glyph" ) ).Clone();

            strMargins = resourceSet.GetString( resourceKey + ".Margins" ).Split( new char[] { ',' } );
            // Margins are four comma-separated integers parsed with the invariant culture and
            // passed in string order, so "2,3,4,5" gives new Margins(2, 3, 4, 5). Fewer than four
            // parts throws IndexOutOfRangeException, non-numeric text throws FormatException, and
            // parts after the fourth are ignored.
            margins = new Margins( Convert.ToInt32( strMargins[0], CultureInfo.InvariantCulture ), Convert.ToInt32( strMargins[1], CultureInfo.InvariantCulture ),
                                   Convert.ToInt32( strMargins[2], CultureInfo.InvariantCulture ), Convert.ToInt32( strMargins[3], CultureInfo.InvariantCulture ) );

            // When mirroring, the bitmap is flipped left to right and Mirror is called on the
            // margins in the same step, so both change together.
            if( mirror == true )
            {
              skinBmp.RotateFlip( RotateFlipType.RotateNoneFlipX );
              margins.Mirror();
            }

            skin = new StretchImageGlyphSkin( skinBmp, margins, glyph );
            break;
          }

        case "StretchImageStretchGlyphSkin":
          {
            // Same layer choice as the previous branch, except that the glyph-only case becomes
            // StretchGlyphSkin instead of the centred GlyphSkin.
            if( glyphHandling == LayerRenderMethod.Background )
            {
              goto case "StretchImageSkin";
            }

            if( glyphHandling == LayerRenderMethod.Glyph )
            {
              goto case "StretchGlyphSkin";
            }

            if( resourceSet.GetObject( resourceKey + ".Glyph" ) != null )
              glyph = ( Bitmap )( ( Bitmap )resourceSet.GetObject( resourceKey + ".Glyph" ) ).Clone();

            strMargins = resourceSet.GetString( resourceKey + ".Margins" ).Split( new char[] { ',' } );
            margins = new Margins( Convert.ToInt32( strMargins[0], CultureInfo.InvariantCulture ), Convert.ToInt32( strMargins[1], CultureInfo.InvariantCulture ),
                                   Convert.ToInt32( strMargins[2], CultureInfo.InvariantCulture ), Convert.ToInt32( strMargins[3], CultureInfo.InvariantCulture ) );

            if( mirror == true )
            {
              skinBmp.RotateFlip( RotateFlipType.RotateNoneFlipX );
              margins.Mirror();
            }

            skin = new StretchImageStretchGlyphSkin( skinBmp, margins, glyph );
            break;
          }

        case "StretchImageSkin":
          {
            strMargins = resourceSet.GetString( resourceKey + ".Margins" ).Split( new char[] { ',' } );
            margins = new Margins( Convert.ToInt32( strMargins[0], CultureInfo.InvariantCulture ), Convert.ToInt32( strMargins[1], CultureInfo.InvariantCulture ),
                                   Convert.ToInt32( strMargins[2], CultureInfo.InvariantCulture ), Convert.ToInt32( strMargins[3], CultureInfo.InvariantCulture ) );

            if( mirror == true )
            {
              skinBmp.RotateFlip( RotateFlipType.RotateNoneFlipX );
              margins.Mirror();
            }

            skin = new StretchImageSkin( skinBmp, margins );
            break;
          }

        case "TileImageGlyphSkin":
          {
            // For the tiled kind, the background-only case becomes TileImageSkin and the
            // glyph-only case becomes the centred GlyphSkin.
            if( glyphHandling == LayerRenderMethod.Background )
            {
              goto case "TileImageSkin";
            }

            if( glyphHandling == LayerRenderMethod.Glyph )
            {
              goto case "GlyphSkin";
            }

            if( resourceSet.GetObject( resourceKey + ".Glyph" ) != null )
              glyph = ( Bitmap )( ( Bitmap )resourceSet.GetObject( resourceKey + ".Glyph" ) ).Clone();

            strMargins = resourceSet.GetString( resourceKey + ".Margins" ).Split( new char[] { ',' } );
            margins = new Margins( Convert.ToInt32( strMargins[0], CultureInfo.InvariantCulture ), Convert.ToInt32( strMargins[1], CultureInfo.InvariantCulture ),
                                   Convert.ToInt32( strMargins[2], CultureInfo.InvariantCulture ), Convert.ToInt32( strMargins[3], CultureInfo.InvariantCulture ) );

            if( mirror == true )
            {
              skinBmp.RotateFlip( RotateFlipType.RotateNoneFlipX );
              margins.Mirror();
            }

            // Unlike the stretch composites, this constructor takes the glyph before the margins.
            skin = new TileImageGlyphSkin( skinBmp, glyph, margins );
            break;
          }

        case "TileImageSkin":
          {
            strMargins = resourceSet.GetString( resourceKey + ".Margins" ).Split( new char[] { ',' } );
            margins = new Margins( Convert.ToInt32( strMargins[0], CultureInfo.InvariantCulture ), Convert.ToInt32( strMargins[1], CultureInfo.InvariantCulture ),
                                   Convert.ToInt32( strMargins[2], CultureInfo.InvariantCulture ), Convert.ToInt32( strMargins[3], CultureInfo.InvariantCulture ) );

            if( mirror == true )
            {
              skinBmp.RotateFlip( RotateFlipType.RotateNoneFlipX );
              margins.Mirror();
            }

            skin = new TileImageSkin( skinBmp, margins );
            break;
          }

        case "TrueSizeImageSkin":
          {
            // The alignment is unboxed straight from the resource, so a missing ".Alignment" entry
            // throws a NullReferenceException.
            ContentAlignment alignment = ( ContentAlignment )resourceSet.GetObject( resourceKey + ".Alignment" );

            if( mirror == true )
            {
              skinBmp.RotateFlip( RotateFlipType.RotateNoneFlipX );

              // Left and right are swapped on each row, e.g. TopLeft becomes TopRight; the three
              // centre alignments have no case and stay as they are.
              switch( alignment )
              {
                case ContentAlignment.BottomLeft:
                  alignment = ContentAlignment.BottomRight;
                  break;
                case ContentAlignment.BottomRight:
                  alignment = ContentAlignment.BottomLeft;
                  break;
                case ContentAlignment.MiddleLeft:
                  alignment = ContentAlignment.MiddleRight;
                  break;
                case ContentAlignment.MiddleRight:
                  alignment = ContentAlignment.MiddleLeft;
                  break;
                case ContentAlignment.TopLeft:
                  alignment = ContentAlignment.TopRight;
                  break;
                case ContentAlignment.TopRight:
                  alignment = ContentAlignment.TopLeft;
                  break;
              }
            }

            skin = new TrueImageSkin( skinBmp, alignment );
            break;
          }

        case "GradientSkin":
          {
            // Vertical is used when ".GradientStyle" is missing or holds a name not listed below;
            // the match is case-sensitive.
            GradientStyle style = GradientStyle.Vertical;
            string gradStyle = resourceSet.GetString( resourceKey + ".GradientStyle" );

            if( gradStyle != null )
            {
              switch( gradStyle )
              {
                case "DiagonalDown":
                  style = GradientStyle.DiagonalDown;
                  break;
                case "DiagonalUp":
                  style = GradientStyle.DiagonalUp;
                  break;
                case "Horizontal":
                  style = GradientStyle.Horizontal;
                  break;
                case "Vertical":
                  style = GradientStyle.Vertical;
                  break;
              }
            }

            // Both colors are unboxed from the set, so each entry must be stored as a Color; a
            // missing one throws.
            skin = new GradientSkin( ( Color )resourceSet.GetObject( resourceKey + ".Color1" ), ( Color )resourceSet.GetObject( resourceKey + ".Color2" ), style );
            break;
          }

        case "SolidSkin":
          {
            Color borderColor = ( Color )resourceSet.GetObject( resourceKey + ".BorderColor" );
            Color fillColor = ( Color )resourceSet.GetObject( resourceKey + ".FillColor" );
            string borders = resourceSet.GetString( resourceKey + ".Borders" );

            // Enum.Parse maps the ".Borders" text to a Borders value by member name,
            // case-sensitively; a null string throws ArgumentNullException and an unknown name
            // throws ArgumentException.
            skin = new SolidSkin( borderColor, fillColor, ( Borders )Enum.Parse( typeof( Borders ), borders ) );
            break;
          }

        case "None":
          {
            // "None" gives an EmptySkin, a skin that paints nothing. This is not the same as the
            // null returned for a missing or unknown kind.
            skin = new EmptySkin();
            break;
          }
      }

      return skin;
    }

    public static Skin BuildFromResource( ResourceSet resourceSet, string resourceKey )
    {
      // GlyphAndBackground matches neither layer test, so every composite kind builds its full
      // combined skin.
      return ImageSkinBuilder.BuildFromResource( resourceSet, resourceKey, LayerRenderMethod.GlyphAndBackground );
    }
  }
}
