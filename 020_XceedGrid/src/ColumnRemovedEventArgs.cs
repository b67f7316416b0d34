/*
 * Event data for a removed column: the Column itself and the integer Index passed with it.
 */
using System;

namespace Xceed.Grid
{
	public class ColumnRemovedEventArgs : System.EventArgs
	{
    public ColumnRemovedEventArgs( Column column, int index )
		{
      m_column = column;
      m_index = index;
		}

    public Column Column
    {
      get
      {
        return m_column;
      }
    }

    public int Index
    {
      get
      {
        return m_index;
      }
    }

    private Column m_column;
    private int m_index;
  }
}
