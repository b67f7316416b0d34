/*
 * Internal event data for a change in a column's paintable state. It holds the DetailGrid, the
 * Column and the column's previous paint index. The constructor rejects a null grid, a null
 * column, and any old paint index below -1.
 */
using Xceed.Utils.Collections;

namespace Xceed.Grid
{
  internal class ColumnPaintableStateChangedEventArgs : System.EventArgs
  {
    private Column m_column;
    private DetailGrid m_grid;
    int m_oldPaintIndex = -1;

    public ColumnPaintableStateChangedEventArgs( DetailGrid grid, Column column, int oldPaintIndex )
    {
      if ( grid == null )
        throw new System.ArgumentNullException( "grid" );
      if ( column == null )
        throw new System.ArgumentNullException( "column" );
      // -1 is accepted along with non-negative indexes; -2 or lower throws
      // ArgumentOutOfRangeException.
      if ( oldPaintIndex < -1 )
        throw new System.ArgumentOutOfRangeException( "oldPaintIndex", oldPaintIndex, "The old paint index must be greater than or equal to -1." );

      m_grid = grid;
      m_column = column;
      m_oldPaintIndex = oldPaintIndex;
    }

    public DetailGrid Grid
    {
      get
      {
        return m_grid;
      }
    }

    public Column Column
    {
      get
      {
        return m_column;
      }
    }

    public int OldPaintIndex
    {
      get
      {
        return m_oldPaintIndex;
      }
    }
  }
}
