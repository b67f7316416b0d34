using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using Xceed.Grid;

namespace Xceed.Grid.Editors
{
  [ToolboxItem( false )]
  [EditorBrowsable( EditorBrowsableState.Never )]
  public class GridImageBox : ICellViewer
  {
    public GridImageBox()
    {
    }

    #region ICellViewer Members
    bool ICellViewer.PaintCellValue( GridPaintEventArgs e, Cell cell )
    {
      try
      {
        // Any failure to read or convert the value counts as not painted rather than throwing from
        // the paint path.
        Image image = this.GetImage( cell.Value );

        if( image != null )
        {
          // The image is stretched to the cell, so it may be distorted.
          e.Graphics.DrawImage( image, e.DisplayRectangle );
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
        Image image = this.GetImage( cell.Value );

        if( image != null )
          return image.Width;
        return -1;
      }
      catch
      {
        return -1;
      }
    }

    int ICellViewer.GetFittedHeight( Cell cell, AutoHeightMode mode )
    {
      // Only AllContent sizes the row to the image height; other modes return -1.
      if( mode == AutoHeightMode.AllContent )
      {
        try
        {
          Image image = this.GetImage( cell.Value );

          if( image != null )
            return image.Height;
          return -1;
        }
        catch
        {
          return -1;
        }
      }

      return -1;
    }
    #endregion

    protected virtual Image GetImage( object cellValue )
    {
      if( ( cellValue == null ) || ( cellValue == DBNull.Value ) )
      {
        return null;
      }

      Image image = cellValue as Image;

      if( image == null )
      {
        byte[] bytes = cellValue as byte[];

        if( bytes != null )
        {
          //Skip OLE header if present.
          int skip = 0;

          // More than 80 bytes are needed because up to byte 80 is tested.
          if( bytes.Length > 80 )
          {
            if( ( ( bytes[ 78 ] == 0x42 ) && ( bytes[ 79 ] == 0x4D ) )
              || //BM => BMP
              ( ( bytes[ 78 ] == 0xFF ) && ( bytes[ 79 ] == 0xD8 ) && ( bytes[ 80 ] == 0xFF ) )
              || //xFFD8FF => JPG
              ( ( bytes[ 78 ] == 0x47 ) && ( bytes[ 79 ] == 0x49 ) && ( bytes[ 80 ] == 0x46 ) )
              || //GIF => GIF
              ( ( bytes[ 78 ] == 0x49 ) && ( bytes[ 79 ] == 0x49 ) && ( bytes[ 80 ] == 0x2A ) )
              || //II* => TIFF
              ( ( bytes[ 78 ] == 0x89 ) && ( bytes[ 79 ] == 0x50 ) && ( bytes[ 80 ] == 0x4E ) ) ) // x89PN => PNG
            {
              // The picture data starts at byte 78 in a wrapped blob; unwrapped bytes are read
              // from the start.
              skip = 78;
            }
            else
            {
              skip = 0;
            }
          }

          // Image.FromStream throws when the bytes are no image; the callers above catch it.
          image = Image.FromStream( new MemoryStream( bytes, skip, ( bytes.Length - skip ) ) );
        }
      }

      return image;
    }
  }
}
