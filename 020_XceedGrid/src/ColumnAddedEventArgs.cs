/*
 * Event data that holds the Column reported by a column-added notification.
 */
using System;

namespace Xceed.Grid
{
	public class ColumnAddedEventArgs : System.EventArgs
	{
    public ColumnAddedEventArgs( Column column )
		{
      m_column = column;
		}

    public Column Column
    {
      get
      {
        return m_column;
      }
    }

    private Column m_column;
  }
}
