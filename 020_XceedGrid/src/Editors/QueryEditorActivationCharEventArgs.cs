/*
 * Carries a cell and a typed character with an IsActivationChar flag that starts at the
 * constructor value and a handler may overwrite; the cell and character stay fixed, and a null
 * cell throws ArgumentNullException.
 */
using System;

namespace Xceed.Grid.Editors
{
  public class QueryEditorActivationCharEventArgs : EventArgs
  {
    public QueryEditorActivationCharEventArgs( Cell cell, char charCode, bool isActivationChar )
    {
      if( cell == null )
        throw new ArgumentNullException( "cell" );

      m_cell = cell;
      m_charCode = charCode;
      m_isActivationChar = isActivationChar;
    }

    public Cell Cell
    {
      get
      {
        return m_cell;
      }
    }

    public char CharCode
    {
      get
      {
        return m_charCode;
      }
    }

    public bool IsActivationChar
    {
      get
      {
        return m_isActivationChar;
      }
      set
      {
        m_isActivationChar = value;
      }
    }

    private Cell m_cell;
    private char m_charCode;
    private bool m_isActivationChar;
  }
}
