/*
 * Carries a cell and key data with an IsActivationKey flag that starts at the constructor value
 * and a handler may overwrite; the cell and keys stay fixed, and a null cell throws
 * ArgumentNullException.
 */
using System;
using System.Windows.Forms;

namespace Xceed.Grid.Editors
{
  public class QueryEditorActivationKeyEventArgs : EventArgs
  {
    public QueryEditorActivationKeyEventArgs( Cell cell, Keys keyData, bool isActivationKey )
    {
      if( cell == null )
        throw new ArgumentNullException( "cell" );

      m_cell = cell;
      m_keyData = keyData;
      m_isActivationKey = isActivationKey;
    }

    public Cell Cell
    {
      get
      {
        return m_cell;
      }
    }

    public Keys KeyData
    {
      get
      {
        return m_keyData;
      }
    }

    public bool IsActivationKey
    {
      get
      {
        return m_isActivationKey;
      }
      set
      {
        m_isActivationKey = value;
      }
    }

    private Cell m_cell;
    private Keys m_keyData;
    private bool m_isActivationKey;
  }
}
