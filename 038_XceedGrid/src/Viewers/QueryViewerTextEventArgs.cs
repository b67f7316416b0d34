/*
 * Lets handlers supply the text shown for a value; Value, FormatInfo and GridElement are fixed,
 * while Text starts at the constructor's text and can be rewritten.
 */
using System;
using System.Windows.Forms;
using Xceed.Grid;

namespace Xceed.Grid.Viewers
{
  public class QueryViewerTextEventArgs : System.EventArgs
  {
    object m_value;
    CellTextFormatInfo m_formatInfo;
    GridElement m_gridElement;
    string m_text;

    public QueryViewerTextEventArgs( object value, CellTextFormatInfo formatInfo, GridElement gridElement, string text )
    {
      // formatInfo is required, but a null value, grid element or text is accepted.
      if( formatInfo == null )
        throw new ArgumentNullException( "formatInfo" );

      m_value = value;
      m_formatInfo = formatInfo;
      m_gridElement = gridElement;
      m_text = text;
    }

    public object Value
    {
      get
      {
        return m_value;
      }
    }

    public CellTextFormatInfo FormatInfo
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

    public string Text
    {
      get
      {
        return m_text;
      }
      set
      {
        m_text = value;
      }
    }
  }
}
