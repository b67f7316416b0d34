/*
 * Carries one DataRow as event data, set at construction and exposed read-only.
 */
using System;

namespace Xceed.Grid
{
  public class AddingDataRowEventArgs : EventArgs
  {
    private DataRow m_dataRow;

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
  }
}
