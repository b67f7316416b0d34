/*
 * Lets handlers supply the image drawn for a value: the value, its image format info and the grid
 * element are read-only, and Image, starting at the constructor's image, can be replaced.
 */
using System;
using System.Windows.Forms;
using Xceed.Grid;
using System.Drawing;

namespace Xceed.Grid.Viewers
{
  public class QueryViewerImageEventArgs : System.EventArgs
  {
    object m_value;
    CellImageFormatInfo m_formatInfo;
    GridElement m_gridElement;
    Image m_image;

    public QueryViewerImageEventArgs( object value, CellImageFormatInfo formatInfo, GridElement gridElement, Image image )
    {
      // Only formatInfo is checked; value, gridElement and image may all be null.
      if( formatInfo == null )
        throw new ArgumentNullException( "formatInfo" );

      m_value = value;
      m_formatInfo = formatInfo;
      m_gridElement = gridElement;
      m_image = image;
    }

    public object Value
    {
      get
      {
        return m_value;
      }
    }

    public CellImageFormatInfo FormatInfo
    {
      get
      {
        return m_formatInfo;
      }
    }

    public GridElement GridElement
    {
      get
      {
        return m_gridElement;
      }
    }
    public Image Image
    {
      get
      {
        return m_image;
      }
      set
      {
        m_image = value;
      }
    }
  }
}
