/*
 * Holds a cell value and an exception as event data, plus a CancelEdit flag that handlers may
 * change.
 */
using System;

namespace Xceed.Grid
{
  public class CellValidationErrorEventArgs : EventArgs
  {
    // Fields
    private object m_value;
    private Exception m_exception;
    /// <summary>
    /// Starts true; only a handler's assignment through CancelEdit changes it.
    /// </summary>
    private bool m_cancelEdit = true;

    // Constructor
    public CellValidationErrorEventArgs( object value, Exception exception )
    {
      m_value = value;
      m_exception = exception;
    }

    // Properties
    public object Value
    {
      get
      {
        return m_value;
      }
    }

    public Exception Exception
    {
      get
      {
        return m_exception;
      }
    }

    public bool CancelEdit
    {
      get
      {
        return m_cancelEdit;
      }
      set
      {
        m_cancelEdit = value;
      }
    }
  }
}
