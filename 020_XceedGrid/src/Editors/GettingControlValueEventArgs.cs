/*
 * Carries the value read from a CustomEditor's control. A handler fills Value and sets Handled; if
 * neither a handler nor the default read sets Handled, GetControlValue throws GridException.
 */
using System;

namespace Xceed.Grid.Editors
{
  public class GettingControlValueEventArgs : EventArgs
  {
    #region Handled Property

    public bool Handled
    {
      get
      {
        return m_handled;
      }
      set
      {
        m_handled = value;
      }
    }

    #endregion

    #region Value Property

    public object Value
    {
      get
      {
        return m_value;
      }
      set
      {
        m_value = value;
      }
    }

    #endregion

    #region private Fields

    private bool m_handled;
    private object m_value;

    #endregion        
    
    #region private Constructor

    /// <summary>
    /// Internal, so only this assembly creates instances; Handled starts false and Value starts
    /// null.
    /// </summary>
    internal GettingControlValueEventArgs()
    {
    }

    #endregion        
  }
}
