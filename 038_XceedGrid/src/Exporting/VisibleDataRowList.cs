/*
 * ArrayList with a DataRow-typed indexer; an item that is not a DataRow reads back as null.
 */
using System.Collections;

namespace Xceed.Grid.Exporting
{
  internal class VisibleDataRowList : ArrayList
  {
    public VisibleDataRowList()
    {
    }

    public new DataRow this[ int index ]
    {
      get { return base[ index ] as DataRow; }
      set { base[ index ] = value; }
    }
  }
}
