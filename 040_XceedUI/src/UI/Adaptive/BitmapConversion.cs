/*
 * Turns a Bitmap into a 32-bit ARGB Bitmap by saving it as a BMP to a temporary file, reading
 * those bytes back and copying the pixels with their alpha kept. ConvertBitmapFromFile loads the
 * file into m_bytes, which the byte-reading helpers then decode at fixed header offsets. The
 * offset and new-size properties, set before ConvertToArgb, crop the copy. A result comes back
 * only when the saved file is a single-plane 32-bit BMP with some partly transparent pixel;
 * otherwise the result is null.
 */
using System;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Xceed.UI.Adaptive
{
  internal class BitmapConversion
  {
		private byte[] m_bytes;
		private int m_imageOffsetX = 0;
		private int m_imageOffsetY = 0;
		private int m_newHeight = 0;
		private int m_newWidth = 0;

    /// <summary>
    /// Offsets are in pixels and mark where in the source the copied window starts.
    /// </summary>
    public int ImageOffsetY
    {
        set { m_imageOffsetY =  value; }
        get { return m_imageOffsetY; }
    }
  
    public int ImageOffsetX
    {
        set { m_imageOffsetX =  value; }
        get { return m_imageOffsetX; }
    }

    /// <summary>
    /// A value above zero replaces the source height in the copy; zero or less keeps the source
    /// height.
    /// </summary>
    public int NewHeight
    {
        set { m_newHeight =  value; }
        get { return m_newHeight; }
    }

    public int NewWidth
    {
        set { m_newWidth =  value; }
        get { return m_newWidth; }
    }

    public Bitmap ConvertToArgb( Bitmap bitmap )
    {
      Bitmap convertedBitMap = null;
      string tempFileName = string.Empty;

      // Use the Image.Save() service to create a real 32-bit bitmap rather than
      // using the Image.FromHBitmap() service to create one.
      tempFileName = Path.GetTempFileName();
      bitmap.Save( tempFileName, ImageFormat.Bmp );
      // The temp file can be deleted right after this call because its whole content is already
      // held in m_bytes.
      convertedBitMap = ConvertBitmapFromFile( tempFileName );
      if( tempFileName != string.Empty )
      {
        File.Delete( tempFileName );
        tempFileName = string.Empty;
      }

      if( convertedBitMap != null )
        return convertedBitMap;
      else
        return null;
    }

    private UInt16 BytesToShort( int offset )
		{
      return (UInt16)
        ( Convert.ToInt32( m_bytes[ offset ], CultureInfo.InvariantCulture ) + 
        ( 256 * Convert.ToInt32( m_bytes[ ( offset + 1 ) ], CultureInfo.InvariantCulture ) ) );
    }

    /// <summary>
    /// BMP pixel bytes are stored blue, green, red, alpha, so they are passed to FromArgb in
    /// reverse order.
    /// </summary>
    private Color BytesToColor( int offset )
    {
      return Color.FromArgb(
        Convert.ToInt32( m_bytes[ offset + 3 ], CultureInfo.InvariantCulture ),
        Convert.ToInt32( m_bytes[ offset + 2 ], CultureInfo.InvariantCulture ),
        Convert.ToInt32( m_bytes[ offset + 1 ], CultureInfo.InvariantCulture ),
        Convert.ToInt32( m_bytes[ offset + 0 ], CultureInfo.InvariantCulture ) );
    }

    private int BytesToInt( int offset )
		{
      
      // Little-endian read, the byte order of BMP header fields.
      return (
        Convert.ToInt32( m_bytes[ offset + 0 ], CultureInfo.InvariantCulture ) +
        ( 256 * Convert.ToInt32( m_bytes[ offset + 1 ], CultureInfo.InvariantCulture ) ) +
        ( 65536 * Convert.ToInt32( m_bytes[ offset + 2 ], CultureInfo.InvariantCulture ) ) +
        ( 16777216 * Convert.ToInt32( m_bytes[ offset + 3 ], CultureInfo.InvariantCulture ) ) );
    }

    private char ByteToChar( int offset )
		{
      return Convert.ToChar( m_bytes[ offset ], CultureInfo.InvariantCulture );
		}

		private Bitmap ConvertBitmapFromFile( string fileName )
		{
			int fileSize = 0;
			int imageWidth = 0;
			int imageHeight = 0;
			UInt16 bitsPerPixel = 0;
			int imageOffset = 0;

			FileStream bitmapFile = new FileStream( fileName, FileMode.Open );
			int bytesToRead = (int) bitmapFile.Length;
			m_bytes = new byte[ bytesToRead ];
			int bytesActuallyRead = bitmapFile.Read( m_bytes, 0, bytesToRead );
			bitmapFile.Close();
			// A short read leaves m_bytes incomplete, so no image is built from it.
			if( bytesActuallyRead != bytesToRead )
				return null;

      char ca = this.ByteToChar( 0 );
      char cb = this.ByteToChar( 1 );
			fileSize = BytesToInt( 2 );
			imageOffset = BytesToInt( 10 );
      // Rejects data without the BM signature or whose header file size differs from the bytes
      // read.
      if( ( ca != 'B' ) || ( cb != 'M' ) || ( fileSize != bytesToRead ) )
				return null;

			imageWidth = BytesToInt( 18 );
			imageHeight = BytesToInt( 22 );
			UInt16 planes = BytesToShort( 26 );
			bitsPerPixel =  BytesToShort(  28 );
			if( ( planes != 1 ) || ( bitsPerPixel != 32 ) )
				return null;

			// create the Bitmap object
      int newHeight = imageHeight;
      int newWidth = imageWidth;
      if( m_newHeight > 0 )
        newHeight = m_newHeight;
      if( m_newWidth > 0 )
        newWidth = m_newWidth;
      
      Bitmap newBitmap = new Bitmap( newWidth, newHeight, PixelFormat.Format32bppArgb );

      // initialize all the pixels accordingly to imageOffsetX, imageOffsetY, newWidth and NewHeight.
      int dataPos = 0;
      // Skips m_imageOffsetY whole stored rows; rows are taken as exactly imageWidth * 4 bytes,
      // with no padding.
      dataPos = imageOffset + ( m_imageOffsetY * imageWidth ) * 4;
      int jumpX = m_imageOffsetX * 4;
      // Example: imageWidth 10, newWidth 6, offset X 2 gives jumpX 8 and jumpY 8, so each row
      // advances 8 + 6 * 4 + 8 = 40 bytes, one full 10-pixel source row.
      int jumpY = ( imageWidth - newWidth ) * 4 - jumpX;
      bool hadAlpha = false;

			// Stored rows run bottom-up, so the first one read fills row newHeight - 1.
			for( int row = newHeight - 1; row >= 0; row-- )
			{
        dataPos += jumpX;
        for( int column = 0; column < newWidth; column++ )
				{
					Color pixel = BytesToColor( dataPos );
          // Only alpha strictly between 0 and 255 counts, so images whose pixels are all fully
          // opaque or fully transparent give null.
          if( !hadAlpha && ( pixel.A != 255 && pixel.A != 0 ) )
            hadAlpha = true;
          newBitmap.SetPixel( column, row, pixel );
          
          dataPos += 4;					
				}
        dataPos += jumpY;
			}

			// return the newly converted image only if it has an alpha
      // chanel, otherwise, returns null.
      if( hadAlpha )
        return newBitmap;
      else
	      return null;
		}
  }
}
