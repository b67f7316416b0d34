/*
 * Carries one Column as event data, set at construction and exposed read-only.
 */
using System;

namespace Xceed.Grid
{
  public class ColumnAddedEventArgs : EventArgs
  {
    private Column m_column;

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
  }
}
