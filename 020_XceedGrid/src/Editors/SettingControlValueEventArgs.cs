/*
 * Carries a read-only value and format provider plus a Handled flag that starts false and handlers
 * may set; the constructor is internal, so only this library creates instances.
 */
using System;

namespace Xceed.Grid.Editors
{
  public class SettingControlValueEventArgs : EventArgs
  {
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

    public object Value
    {
      get
      {
        return m_value;
      }
    }

    public System.IFormatProvider CustomFormatProvider
    {
      get
      {
        return m_customFormatProvider;
      }
    }

    internal SettingControlValueEventArgs( object value, System.IFormatProvider customFormatProvider )
    {
      m_value = value;
      m_customFormatProvider = customFormatProvider;
    }

    private bool   m_handled;
    private object m_value;
    private System.IFormatProvider m_customFormatProvider;
  }
}
