/*
 * Adds a fixed character and a writable IsInputChar flag to the control and cell kept by
 * CellEditorEventArgs; the flag starts at the constructor value and a handler may replace it.
 */
using System.Windows.Forms;

namespace Xceed.Grid.Editors
{
  public class QueryEditorInputCharEventArgs : CellEditorEventArgs
  {
    public QueryEditorInputCharEventArgs( Control control, Cell cell, char charCode, bool isInputChar )
      : base( control, cell )
    {
      m_charCode = charCode;
      m_isInputChar = isInputChar;
    }

    public char CharCode
    {
      get
      {
        return m_charCode;
      }
    }

    public bool IsInputChar
    {
      get
      {
        return m_isInputChar;
      }
      set
      {
        m_isInputChar = value;
      }
    }

    private char m_charCode;
    private bool m_isInputChar;
  }
}
