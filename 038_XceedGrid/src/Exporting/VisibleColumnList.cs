/*
 * ArrayList with a Column-typed indexer; an item that is not a Column reads back as null.
 */
using System.Collections;

namespace Xceed.Grid.Exporting
{
  internal class VisibleColumnList : ArrayList
  {
    public VisibleColumnList()
    {
    }

    public new Column this[ int index ]
    {
      get { return base[ index ] as Column; }
      set { base[ index ] = value; }
    }
  }
}
