using System;
using System.ComponentModel;
using System.IO;
using System.Security.Permissions;
using System.Drawing;
using Xceed.Utils;
using Xceed.Editors;

namespace Xceed.Grid.Editors
{
  [EditorBrowsable( EditorBrowsableState.Never )]
  [ToolboxItem( false )]
  public class GridImageBox : ICellViewer
  {
    public GridImageBox()
    {
    }

    #region ICellViewer Members

    /// <summary>
    /// Any failure to read or draw the image makes this return false instead of throwing out of the
    /// paint.
    /// </summary>
    bool ICellViewer.PaintCellValue( GridPaintEventArgs e, Cell cell )
    {
      try
      {
        Image img = this.GetImage( cell.Value );
        if( img != null )
        {
          // The image is stretched to fill the display rectangle, not drawn at its own size.
          e.Graphics.DrawImage( img, e.DisplayRectangle );
        }

        return true;
      }
      catch
      {
        return false;
      }
    }

    int ICellViewer.GetFittedWidth( Cell cell )
    {
      try
      {
        Image img = this.GetImage( cell.Value );

        if( img != null )
        {
          return img.Width;
        }

        return -1;
      }
      catch
      {
        return -1;
      }
    }

    int ICellViewer.GetFittedHeight( Cell cell, AutoHeightMode mode )
    {
      // Only AllContent sizes rows by the image; other modes leave the height to the grid.
      if( mode != AutoHeightMode.AllContent )
        return -1;

      try
      {
        Image img = this.GetImage( cell.Value );

        if( img != null )
        {
          return img.Height;
        }

        return -1;
      }
      catch
      {
        return -1;
      }
    }

    #endregion

    /// <summary>
    /// Accepts an Image as is, or bytes decoded as an image; null and DBNull give no image.
    /// </summary>
    protected virtual Image GetImage( object cellValue )
    {
      if( ( cellValue == null ) || ( cellValue == DBNull.Value ) )
        return null;

      Image img = cellValue as Image;
      if( img == null )
      {
        byte[] bytes = cellValue as byte[];
        if( bytes != null )
        {
          int index = 0;
          // A known image signature at offset 78 means the bytes carry a 78-byte wrapper header,
          // which is skipped; otherwise the data is decoded from the start.
          if( bytes.Length > 80 )
          {
            // Check for BMP header    
            if( bytes[ 78 ] == 0x42 && bytes[ 79 ] == 0x4D )
            {
              index = 78;
            }
            // Check for JPG header FF D8 FF
            else if( ( bytes[ 78 ] == 0xFF ) &&
              ( bytes[ 79 ] == 0xD8 ) &&
              ( bytes[ 80 ] == 0xFF ) )
            {
              index = 78;
            }
            // Check for "GIF" header 71 73 70
            else if( ( bytes[ 78 ] == 0x47 ) &&
                ( bytes[ 79 ] == 0x49 ) &&
                ( bytes[ 80 ] == 0x46 ) )
            {
              index = 78;
            }
            // Check for TIFF "II*" header
            else if( ( bytes[ 78 ] == 0x49 ) &&
                ( bytes[ 79 ] == 0x49 ) &&
                ( bytes[ 80 ] == 0x2A ) )
            {
              index = 78;
            }
            // check for "PNG"
            else if( ( bytes[ 78 ] == 0x89 ) &&
                ( bytes[ 79 ] == 0x50 ) &&
                ( bytes[ 80 ] == 0x4E ) )
            {
              index = 78;
            }
            else
            {
              index = 0;
            }
          }

          // The stream is not closed, as the decoded image may need it to stay open.
          img = Image.FromStream( new MemoryStream( bytes, index, bytes.Length - index ) );
        }
      }

      return img;
    }
  }
}
