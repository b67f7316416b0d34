/*
 * Holds the child groups of one group and lets row navigation move through them by delegating to
 * each paintable group's first and last row lookups. A Hashtable maps each group's key to the
 * group so GetGroupByKey needs no scan; null keys are stored under a private sentinel, because
 * Hashtable does not accept null keys. Sort and CalculateSortIndex share one comparer that orders
 * keys through the column of the next group level, puts null and DBNull first, and breaks ties by
 * Group.Index. Clearing empties the key map and restarts the numbers handed out by GetUniqueIndex.
 */
using System;
using System.Collections;

namespace Xceed.Grid.Collections
{
  internal class StructuredGroupList : ReadOnlyGroupList, IStructuredList
  {
    internal StructuredGroupList( GroupBase parentGroup )
    {
      m_structuredListImpl = new IStructuredListImpl( StructuredListType.Group, parentGroup );
    }

    #region IStructuredList Members

    public GridElement Parent
    {
      get
      {
        return m_structuredListImpl.Parent;
      }
      set
      {
        m_structuredListImpl.Parent = value;
      }
    }

    public StructuredListType ListType
    {
      get
      {
        return m_structuredListImpl.ListType;
      }
    }

    public bool IsInGridBody()
    {
      return m_structuredListImpl.IsInGridBody();
    }

    public bool IsInFixedHeaderFooter()
    {
      return m_structuredListImpl.IsInFixedHeaderFooter();
    }

    /// <summary>
    /// Returns the first non-null row from the paintable groups in order, or null when none gives
    /// one.
    /// </summary>
    public Row GetFirstRow( RowState rowState, ref int paintIndexOffset )
    {
      int count = this.Count;

      for( int i = 0; i < count; i++ )
      {
        Group group = ( Group )this.ListGetItem( i );

        if( group.GetPaintableAssumingParentIsPaintable() )
        {
          Row detailRow = group.GetFirstRow( rowState, ref paintIndexOffset );

          if( detailRow != null )
            return detailRow;
        }
      }

      return null;
    }

    /// <summary>
    /// Mirror of GetFirstRow, trying the groups from the last one back.
    /// </summary>
    public Row GetLastRow( RowState rowState, ref int paintIndexOffset )
    {
      Object[] array = this.Array;

      for( int i = ( this.Count - 1 ); i >= 0; i-- )
      {
        Group group = ( Group )this.ListGetItem( i );

        if( group.GetPaintableAssumingParentIsPaintable() )
        {
          Row detailRow = group.GetLastRow( rowState, ref paintIndexOffset );

          if( detailRow != null )
            return detailRow;
        }
      }

      return null;
    }

    /// <summary>
    /// Throws ArgumentException unless currentElement is a Group. Searches the groups after it and
    /// adds one step when a row is found in one of them.
    /// </summary>
    public Row GetNextRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
    {
      Group currentGroup = currentElement as Group;

      if( currentGroup == null )
        throw new ArgumentException( "currentElement must be a Group." );

      int count = this.Count;

      for( int i = ( this.ListIndexOf( currentGroup ) + 1 ); i < count; i++ )
      {
        currentGroup = ( Group )this.ListGetItem( i );

        if( currentGroup.GetPaintableAssumingParentIsPaintable() )
        {
          Row detailRow = currentGroup.GetFirstRow( rowState, ref paintIndexOffset );

          if( detailRow != null )
          {
            paintIndexOffset++;

            return detailRow;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Mirror of GetNextRow over the earlier groups, taking one step back when a row is found.
    /// </summary>
    public Row GetPreviousRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
    {
      Group currentGroup = currentElement as Group;

      if( currentGroup == null )
        throw new ArgumentException( "currentElement must be a Group." );

      for( int i = ( this.ListIndexOf( currentGroup ) - 1 ); i >= 0; i-- )
      {
        currentGroup = ( Group )this.ListGetItem( i );

        if( currentGroup.GetPaintableAssumingParentIsPaintable() )
        {
          Row detailRow = currentGroup.GetLastRow( rowState, ref paintIndexOffset );

          if( detailRow != null )
          {
            paintIndexOffset--;

            return detailRow;
          }
        }
      }

      return null;
    }

    #endregion

    /// <summary>
    /// Stands in for a null group key in m_dictionary.
    /// </summary>
    private static Object NullGroupKey = new Object();

    public SortDirection SortDirection
    {
      get
      {
        return m_sortDirection;
      }
    }

    /// <summary>
    /// The Hashtable indexer gives null for a missing key, so an unknown key returns null rather
    /// than throwing.
    /// </summary>
    public Group GetGroupByKey( Object groupKey )
    {
      if( groupKey == null )
      {
        return ( Group )m_dictionary[ StructuredGroupList.NullGroupKey ];
      }

      return ( Group )m_dictionary[ groupKey ];
    }

    /// <summary>
    /// Sorts only the first Count slots of the backing array; the direction is stored even when the
    /// list is empty.
    /// </summary>
    public void Sort( SortDirection sortDirection )
    {
      if( this.Count != 0 )
      {
        GroupComparer comparer = new GroupComparer( this, sortDirection );
        System.Array.Sort( this.Array, null, 0, this.Count, comparer );
      }

      m_sortDirection = sortDirection;
    }

    protected override void OnSet( int index, Object oldValue, Object newValue, ref bool cancel )
    {
      // Assigning through the indexer is always rejected.
      throw new NotSupportedException( "The indexer is not supported by a StructuredGroupList object." );
    }

    protected override void OnClear( ref bool cancel )
    {
      for( int i = ( this.Count - 1 ); i >= 0; i-- )
      {
        this[ i ].ContainingList = null;
      }

      // Clearing the key map and resetting m_lastIndex makes GetUniqueIndex start again at 0.
      m_dictionary.Clear();

      m_lastIndex = -1;

      base.OnClear( ref cancel );
    }

    protected override void OnInsertComplete( int index, object value )
    {
      base.OnInsertComplete( index, value );

      Group insertedGroup = ( Group )value;
      Object key = insertedGroup.Key;

      // Hashtable.Add throws if a group with an equal key, or a second null-key group, is already
      // mapped.
      if( key == null )
        m_dictionary.Add( StructuredGroupList.NullGroupKey, value );
      else
        m_dictionary.Add( key, value );

      insertedGroup.ContainingList = this;
    }

    protected override void OnRemoveComplete( int index, Object value )
    {
      Group group = ( Group )value;
      // The group is detached and its key dropped before base.OnRemoveComplete runs.
      group.ContainingList = null;

      Object key = group.Key;

      if( key == null )
        m_dictionary.Remove( StructuredGroupList.NullGroupKey );
      else
        m_dictionary.Remove( key );

      base.OnRemoveComplete( index, value );
    }

    /// <summary>
    /// Same effect as a normal clear, but each group is reset through its own method and removed
    /// with ArrayRemoveAt, working backward.
    /// </summary>
    internal void ClearWithoutRaisingEvent( bool unbindSubGrid )
    {
      for( int i = ( this.Count - 1 ); i >= 0; i-- )
      {
        this[ i ].ResetContainingListWithoutRaisingEvent( unbindSubGrid );
        this.ArrayRemoveAt( i );
      }

      m_dictionary.Clear();

      m_lastIndex = -1;
    }

    internal int GetUniqueIndex()
    {
      // Pre-increment: the first call after construction or a clear returns 0, then 1, 2, and so
      // on.
      return ++m_lastIndex;
    }

    internal int CompareValue( Object x, Object y )
    {
      // Uses the parent itself when it is a DetailGrid, otherwise its ParentGrid, then takes the
      // column named by the GroupBy of the level one below the parent's level.
      GroupBase parentGroup = this.Parent as GroupBase;

      DetailGrid grid = parentGroup as DetailGrid;

      if( grid == null )
        grid = parentGroup.ParentGrid;

      Column column = grid.Columns[ grid.GroupLevels[ parentGroup.Level + 1 ].GroupBy ];

      // If we found the column, verify if it has a DataComparer to use
      if( column != null )
      {
        return StructuredGroupList.CompareValue( column.DataComparer, x, y );
      }

      return StructuredGroupList.CompareValue( null, x, y );
    }

    /// <summary>
    /// Equal references, including two nulls, give 0 before anything else is checked. A supplied
    /// comparer then decides everything, nulls included. Otherwise null and DBNull rank lowest and
    /// equal to each other, so (null, 5) gives -1 and (DBNull, null) gives 0. Next x's IComparable
    /// is used, and if x has none the result is 0.
    /// </summary>
    internal static int CompareValue( IComparer dataComparer, Object x, Object y )
    {
      if( x == y )
        return 0;

      if( dataComparer != null )
      {
        return dataComparer.Compare( x, y );
      }

      // Automatically treat null and DBNull as the smallest values
      if( ( x == null ) || ( x is DBNull ) )
      {
        if( ( y == null ) || ( y is DBNull ) )
        {
          return 0;
        }

        return -1;
      }

      if( ( y == null ) || ( y is DBNull ) )
      {
        return 1;
      }

      // Try comparing using IComparable
      IComparable icomparable = x as IComparable;

      if( icomparable != null )
      {
        return icomparable.CompareTo( y );
      }

      // Unable to compare items, so return 0
      return 0;
    }

    /// <summary>
    /// Binary search for where groupToSort belongs among the groups, using the same comparer as
    /// Sort. groupSortIndex is the group's own slot; when the midpoint lands on it, a neighbour is
    /// compared instead so the group is not weighed against itself. Example: keys A, C, E ascending
    /// and key D: middle 1 (C) is smaller, so low becomes 2; then low equals high at E, which is
    /// larger, so 2 is returned.
    /// </summary>
    internal int CalculateSortIndex( SortDirection sortDirection, int groupSortIndex, Group groupToSort )
    {
      GroupComparer comparer = new GroupComparer( this, sortDirection );
      int low = 0;
      int binarySearchInsertIndex = 0;
      int high = this.Count - 1;

      while( low <= high )
      {
        // Rounds the midpoint up: low 0 and high 3 give 2.
        int middle = low + ( ( high - low + 1 ) / 2 );

        if( middle == groupSortIndex )
        {
          // Edge case where we need to compare the next and previous group
          // because item.SortIndex == groupToSort.SortIndex.

          if( middle < high )
          {
            // Ideal case, where index+1 still contains items.

            middle++;
          }
          else if( middle > low )
          {
            // Edge case, where index+1 doesn't exist,
            // but index-1 exists too.

            middle--;
          }
          else
          {
            // Edge case, where index+1 and index-1 don't exist.
            // We assume groupSortIndex is valid in that case, since
            // we're the only group.
            return groupSortIndex;
          }
        }

        Group group2 = this[ middle ];

        int comparisonResult = comparer.Compare( groupToSort, group2 );

        // With one candidate left, the answer is its own slot when groupToSort sorts before it, or
        // the slot after it otherwise.
        if( low == high )
        {
          // When low == high, comparer[middle] is the only item
          // remaining to compare. It means our index will either be
          // the position right before middle, or the positipn right after
          // middle.

          if( comparisonResult >= 0 ) // item is bigger or same
            middle++;

          return middle;
        }

        if( comparisonResult > 0 )
        {
          // item comeswhere after the group2

          low = middle + 1;
          binarySearchInsertIndex = low;
          continue;
        }

        if( comparisonResult < 0 )
        {
          // We assign binarySearchInsertIndex, in case it never becomes
          // equal to 0 (which would mean the best position is actually
          // in the bounds of the current low & high)

          binarySearchInsertIndex = middle;
          // item comes before group2

          high = middle - 1;
          continue;
        }

        // Return the insert position.
        // I.e.: the position after index.
        return middle + 1;
      }

      // Reached when the range empties without meeting the low == high case: an empty list (high
      // -1) gives 0, and a group larger than both of two groups gives 2.
      return binarySearchInsertIndex;
    }

    /// <summary>
    /// Compares groups by key in the chosen direction; descending swaps the arguments. Any other
    /// direction leaves the key result at 0, so only Index decides. Equal keys fall back to Index
    /// order, so the ordering of ties is fixed.
    /// </summary>
    private class GroupComparer : IComparer
    {
      private SortDirection m_sortDirection;
      private StructuredGroupList m_groups;

      public GroupComparer( StructuredGroupList groups, SortDirection sortDirection )
      {
        // A null list is rejected because every key comparison goes through its CompareValue.
        if( groups == null )
        {
          throw new ArgumentNullException( "groups" );
        }

        m_sortDirection = sortDirection;
        m_groups = groups;
      }

      public int Compare( Object x, Object y )
      {
        int result = 0;

        switch( m_sortDirection )
        {
          case SortDirection.Ascending:

            Object key1 = ( ( Group )x ).Key;
            Object key2 = ( ( Group )y ).Key;

            result = m_groups.CompareValue( key1, key2 );
            break;

          case SortDirection.Descending:

            Object key3 = ( ( Group )x ).Key;
            Object key4 = ( ( Group )y ).Key;

            result = m_groups.CompareValue( key4, key3 );
            break;
        }

        if( result != 0 )
          return result;

        int index1 = ( ( Group )x ).Index;
        int index2 = ( ( Group )y ).Index;

        if( index1 > index2 )
          return 1;

        if( index1 < index2 )
          return -1;

        return 0;
      }
    }

    /// <summary>
    /// Maps each group's key to the group, with null keys stored under NullGroupKey.
    /// </summary>
    private Hashtable m_dictionary = new Hashtable();
    /// <summary>
    /// Stays Ascending until Sort is called with another direction.
    /// </summary>
    private SortDirection m_sortDirection = SortDirection.Ascending;

    /// <summary>
    /// Starts at -1 so the first GetUniqueIndex call returns 0.
    /// </summary>
    private int m_lastIndex = -1;
    IStructuredListImpl m_structuredListImpl;
  }
}
