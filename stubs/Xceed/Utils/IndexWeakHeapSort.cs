// Stand-in (stubs/Xceed): Xceed.Utils.Collections.IndexWeakHeapSort, the base of the grid's DataRowSort. It sorts
// an array of data indexes with the subclass's Compare. As its caller reads it (ReadOnlyDataRowList.Sort), the
// indexes are given in slots 0..count-1 and the sorted indexes are left in slots 1..count.
using System;

namespace Xceed.Utils.Collections
{
  internal abstract class IndexWeakHeapSort
  {
    protected IndexWeakHeapSort( int[] indexArray )
    {
      m_indexArray = indexArray;
    }

    public abstract int Compare( int xIndex, int yIndex );

    public void Sort( int count )
    {
      if( m_indexArray == null )
        throw new InvalidOperationException( "There is no index array to sort." );

      int[] items = new int[ count ];
      Array.Copy( m_indexArray, 0, items, 0, count );

      int[] buffer = new int[ count ];
      this.MergeSort( items, buffer, 0, count );

      Array.Copy( items, 0, m_indexArray, 1, count );
    }

    // A merge sort keeps rows with equal keys in their current order.
    private void MergeSort( int[] items, int[] buffer, int start, int end )
    {
      if( end - start < 2 )
        return;

      int middle = start + ( end - start ) / 2;
      this.MergeSort( items, buffer, start, middle );
      this.MergeSort( items, buffer, middle, end );

      int left = start;
      int right = middle;
      int target = start;

      while( left < middle && right < end )
      {
        if( this.Compare( items[ right ], items[ left ] ) < 0 )
          buffer[ target++ ] = items[ right++ ];
        else
          buffer[ target++ ] = items[ left++ ];
      }

      while( left < middle )
        buffer[ target++ ] = items[ left++ ];

      while( right < end )
        buffer[ target++ ] = items[ right++ ];

      Array.Copy( buffer, start, items, start, end - start );
    }

    private int[] m_indexArray;
  }
}
