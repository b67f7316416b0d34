/*
 * Event data for a failed cell validation. It carries the rejected value and the exception that
 * was raised, and it has a CancelEdit flag that starts as true and that a handler can set.
 */
using System;

namespace Xceed.Grid
{
  public class CellValidationErrorEventArgs : System.EventArgs
  {
    public CellValidationErrorEventArgs( object value, Exception exception )
    {
      m_value = value;
      m_exception = exception;
    }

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

    private object m_value;
    private Exception m_exception;
    private bool m_cancelEdit = true;
  }
}
