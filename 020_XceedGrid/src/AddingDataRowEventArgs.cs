/*
 * Event data that carries the DataRow given when an adding-data-row event is raised.
 */
using System;

namespace Xceed.Grid
{
	public class AddingDataRowEventArgs : EventArgs
	{
    public AddingDataRowEventArgs( DataRow dataRow )
		{
      m_dataRow = dataRow;
		}

    public DataRow DataRow
    {
      get
      {
        return m_dataRow;
      }
    }

    private DataRow m_dataRow;
  }
}
