using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Security;
using Xceed.Grid;
using Xceed.UI;
using System.Drawing.Drawing2D;
using Xceed.Utils.Drawing;
using Microsoft.Win32;

namespace Xceed.Grid.Viewers
{
  /// <summary>
  /// Displays cell values as images filling all of the cell content by default.
  /// </summary>
  public class ImageViewer : CellViewerManager
  {
    internal static readonly System.Type ImageViewerType = typeof( ImageViewer );

    /// <summary>
    /// Accepts an Image as is or decodes a byte array; null, DBNull and empty arrays give null, and
    /// every other failure is rethrown as InvalidOperationException.
    /// </summary>
    internal static System.Drawing.Image GetImageFromObject(object value)
    {
      try
      {
        if( ( value == null ) || ( value == System.DBNull.Value ) )
          return null;

        System.Drawing.Image objImage = value as System.Drawing.Image;
        
        if( objImage == null )
        {
          byte[] imageBytes = value as byte[];

          if( imageBytes != null )
          {
            // Header bytes are checked at offset 78 only when the array is longer than 80, so
            // indexing 78 to 80 stays in range.
            int imageSize = imageBytes.Length;
            if( imageSize == 0 )
              return null;

            // We assume it represnts a file
            int startIndex = 0;

            // Typical Excel header size
            if( imageSize > 80 )
            {
              // http://www.wotsit.org/download.asp?f=bmp
              if( ( imageBytes[ 78 ] == 'B' ) && ( imageBytes[ 79 ] == 'M' ) )
              {
                // Bitmap signature
                startIndex = 78;
              }
              // http://www.wotsit.org/download.asp?f=jpeg
              else if( ( imageBytes[ 78 ] == 0xFF ) && ( imageBytes[ 79 ] == 0xD8 ) && ( imageBytes[ 80 ] == 0xFF ) )
              {
                // JPEG signature (SOI marker + Begin of APP0 marker + APP0 data length)
                startIndex = 78;
              }
              // http://www.wotsit.org/download.asp?f=gif
              else if( ( imageBytes[ 78 ] == 'G' ) && ( imageBytes[ 79 ] == 'I' ) && ( imageBytes[ 80 ] == 'F' ) )
              {
                // GIF signature
                startIndex = 78;
              }
              // http://www.wotsit.org/download.asp?f=tiff
              else if( ( imageBytes[ 78 ] == 'I' ) && ( imageBytes[ 79 ] == 'I' ) && ( imageBytes[ 80 ] == '*' ) )
              {
                // TIFF signature (Little endian)
                startIndex = 78;
              }
              else if( ( imageBytes[ 78 ] == 'I' ) && ( imageBytes[ 79 ] == 'P' ) && ( imageBytes[ 80 ] == 'N' ) )
              {
                // TIFF signature (Big endian)
                startIndex = 78;
              }
              else
              {
                // Doesn't support WMF and PNG files - BIFF embedded objects header size is 4318 so
                // WMF or PNG header is not detectable.
              }
            }

            // With startIndex 0 the whole array is decoded; with 78 the leading 78 bytes are
            // skipped, e.g. 1000 bytes decode as 922.
            MemoryStream memoryStream = new MemoryStream( imageBytes, startIndex, imageSize - startIndex );
            // FromStream throws on unrecognised data, which the catch below wraps.
            objImage = System.Drawing.Image.FromStream( memoryStream );
          }
          else
          {
            // Caught by the handler below, so callers always see InvalidOperationException.
            throw new InvalidCastException( "The value cannot be cast into a byte array." );
          }
        }
        
        return objImage;
      }
      catch( Exception ex )
      {
        throw new InvalidOperationException( "The value can not be converted to an image.", ex );
      }
    }

    #region CONSTRUCTORS

    public ImageViewer()
    {
    }

    public ImageViewer( Size imageSize )
      : this()
    {
      this.ImageSize = imageSize;
    }

    public ImageViewer( Size imageSize, ImageStyle imageStyle )
      : this()
    {
      this.ImageSize = imageSize;
      this.ImageStyle = imageStyle;
    }

    #endregion CONSTRUCTORS

    #region PROTECTED PROPERTIES

    protected override ImageArea DefaultImageArea
    {
      get
      {
        return ImageArea.AllContent;
      }
    }

    #endregion

    #region TextPadding Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new Margins TextPadding
    {
      get
      {
        return base.TextPadding;
      }
      set
      {
        base.TextPadding = value;
      }
    }

    #endregion

    protected override System.Drawing.Image GetImageCore( object value, CellImageFormatInfo formatInfo, GridElement gridElement )
    {
        // The configured null value is checked here, before decoding, so it never reaches
        // GetImageFromObject.
        if (( value == null )
          || ( value == System.DBNull.Value )
          || ( value.Equals( formatInfo.NullValue ) ) )
      {
        return null;
      }

      return GetImageFromObject( value );
    }
  }
}
