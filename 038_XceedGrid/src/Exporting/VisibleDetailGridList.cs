/*
 * ArrayList with a DetailGrid-typed indexer; an item that is not a DetailGrid reads back as null.
 */
using System.Collections;

namespace Xceed.Grid.Exporting
{
  internal class VisibleDetailGridList : ArrayList
  {
    public VisibleDetailGridList()
    {
    }

    public new DetailGrid this[ int index ]
    {
      get { return base[ index ] as DetailGrid; }
      set { base[ index ] = value; }
    }
  }
}
