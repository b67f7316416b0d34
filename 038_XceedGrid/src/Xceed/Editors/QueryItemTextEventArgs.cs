/*
 * Event data for asking a handler what text to show for a combo box item. The item and display
 * format are fixed at construction, and the handler supplies the result through Text, which stays
 * null until set.
 */
using System;
using System.Windows.Forms;
using Xceed.Grid;

namespace Xceed.Editors
{
  public class QueryItemTextEventArgs : EventArgs
  {
    public QueryItemTextEventArgs( ComboBoxItem item, string displayFormat )
    {
      m_comboBoxItem = item;
      m_displayFormat = displayFormat;
    }

    public ComboBoxItem Item
    {
      get
      {
        return m_comboBoxItem;
      }
    }

    public string DisplayFormat
    {
      get
      {
        return m_displayFormat;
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


    private ComboBoxItem m_comboBoxItem;
    private string m_displayFormat;
    private string m_text;
  }
}
