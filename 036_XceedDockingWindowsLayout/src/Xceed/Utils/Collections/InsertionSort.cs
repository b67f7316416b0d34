/*
 * In-place insertion sort for any IList, by IComparable or by an IComparer. An element shifts left
 * only past strictly greater ones, so equal elements keep their order; the cost grows with the
 * square of the count.
 */
using System;
using System.Collections;

namespace Xceed.Utils.Collections
{
  internal class InsertionSort
  {
    #region Constructors

    private InsertionSort()
    { }

    #endregion

    #region Public Methods

    public static void Sort( IList list )
    {
      int numElements = list.Count;

      for( int j = 1; j < numElements; ++j )
      {
        // Throws InvalidCastException for an element that is not IComparable.
        IComparable tmpElemToInsert = (IComparable)list[ j ];
        int i = j;

        for( ; i > 0 && tmpElemToInsert.CompareTo( list[ i - 1 ] ) < 0; --i )
          list[ i ] = list[ i - 1 ];

        list[ i ] = tmpElemToInsert;
      }
    }

    public static void Sort( IList list, IComparer comparer )
    {
      int numElements = list.Count;

      for( int j = 1; j < numElements; ++j )
      {
        object tmpElemToInsert = list[ j ];
        int i = j;

        for( ; i > 0 && comparer.Compare( tmpElemToInsert, list[ i - 1 ] ) < 0; --i )
          list[ i ] = list[ i - 1 ];

        list[ i ] = tmpElemToInsert;
      }
    }

    #endregion
  }
}
