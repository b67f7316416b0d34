using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Xceed.UI;

namespace Xceed.Grid.Viewers
{
  /// <summary>
  /// Cell viewer that draws a cell's value as an image filling all of the cell content.
  /// </summary>
  public class ImageViewer : CellViewerManager
  {
    #region Constructors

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

    #endregion

    #region Private Fields

    internal static readonly Type ImageViewerType = typeof( ImageViewer );

    #endregion

    #region Overrides

    protected override ImageArea DefaultImageArea
    {
      get
      {
        return Xceed.Grid.ImageArea.AllContent;
      }
    }

    #endregion

    #region TextPadding property (NEW)

    [EditorBrowsable( EditorBrowsableState.Never )] 
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    new public Margins TextPadding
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

    /// <summary>
    /// Returns null for null, DBNull or NullValue, so such cells draw no image.
    /// </summary>
    protected override Image GetImageCore( object value, CellImageFormatInfo formatInfo, GridElement gridElement )
    {
      if( ( value == null ) || ( value == DBNull.Value ) || ( value.Equals( formatInfo.NullValue ) ) )
      {
        return null;
      }

      return GetImageFromObject( value );
    }

    /// <summary>
    /// Accepts an Image as is or a byte array holding encoded image data. Any other type, and any
    /// decoding failure, ends as an InvalidOperationException wrapping the cause.
    /// </summary>
    internal static Image GetImageFromObject( object value )
    {
      // try to convert the value to an image
      try
      {
        if( value == null || value == DBNull.Value )
          return null;

        Image img = value as Image;

        if( img == null )
        {
          byte[] bytes = value as byte[];

          if( bytes != null )
          {
            int imageLength = bytes.Length;

            // An empty array gives no image rather than a decoding error.
            if( imageLength == 0 )
              return null;

            // remove the arbitrary  bytes inserted at the start of the image in some
            // source mechanisms, by checking if the first bytes following that junk
            // contain the signature of a known image format. If so, use of offset
            // of those bytes, instead of starting at the beginning of the array.
            int imageStart = 0;

            // The header check reads index 80, so it needs at least 81 bytes; shorter arrays are
            // always decoded from offset 0.
            if( imageLength > 80 )
            {
              if( ( ( bytes[ 78 ] == 66 ) && ( bytes[ 79 ] == 77 ) )      // BMP
                  || ( ( ( bytes[ 78 ] == 255 ) && ( bytes[ 79 ] == 216 ) && ( bytes[ 80 ] == 255 ) ) ) // JPE, JPEG and JPG
                  || ( ( ( bytes[ 78 ] == 71 ) && ( bytes[ 79 ] == 73 ) && ( bytes[ 80 ] == 70 ) ) ) // GIF
                  || ( ( ( bytes[ 78 ] == 73 ) && ( bytes[ 79 ] == 73 ) && ( bytes[ 80 ] == 42 ) ) ) // TIF and TIFF ( little-endian )
                  || ( ( ( bytes[ 78 ] == 73 ) && ( bytes[ 79 ] == 80 ) && ( bytes[ 80 ] == 78 ) ) ) // PNG
                 )
              {
                imageStart = 78;
              }
              else
              {
                imageStart = 0;
              }
            }

            // For a 1000-byte array with a signature at 78, the stream covers bytes 78 to 999, 922
            // bytes in all.
            img = Image.FromStream( new MemoryStream( bytes, imageStart, ( imageLength - imageStart ) ) );
          }
          else
          {
            throw new InvalidCastException( "The value cannot be cast into a byte array." );
          }
        }
        return img;
      }
      catch (Exception exception)
      {
        throw new InvalidOperationException( "The value can not be converted to an image.", exception );
      }
    }
  }
}
