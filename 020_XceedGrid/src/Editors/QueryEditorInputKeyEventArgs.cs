/*
 * Adds fixed key data and a writable IsInputKey flag to the control and cell kept by
 * CellEditorEventArgs; the flag starts at the constructor value and a handler may replace it.
 */
using System.Windows.Forms;

namespace Xceed.Grid.Editors
{
  public class QueryEditorInputKeyEventArgs : CellEditorEventArgs
  {
    public QueryEditorInputKeyEventArgs( Control control, Cell cell, Keys keyData, bool isInputKey )
      : base( control, cell )
    {
      m_keyData = keyData;
      m_isInputKey = isInputKey;
    }

    public Keys KeyData
    {
      get
      {
        return m_keyData;
      }
    }

    public bool IsInputKey
    {
      get
      {
        return m_isInputKey;
      }
      set
      {
        m_isInputKey = value;
      }
    }

    private Keys m_keyData;
    private bool m_isInputKey;
  }
}
