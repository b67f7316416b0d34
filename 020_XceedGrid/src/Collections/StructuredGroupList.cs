using System;
using System.Collections;

namespace Xceed.Grid.Collections
{
	// StructuredGroupList is used in GroupBase.
	internal class StructuredGroupList : ReadOnlyGroupList, IStructuredList
	{
		/// <summary>
		/// Adapter that holds the parent element and list type shared by all the structured lists.
		/// </summary>
		private IStructuredListImpl m_structuredListImpl = null;
		/// <summary>
		/// Maps Group.Key to the Group. Hashtable rejects null keys, so null keys are stored under
		/// NullGroupKey, and two groups with equal keys make Add throw.
		/// </summary>
		private Hashtable m_dictionary = new Hashtable();
		private SortDirection m_sortDirection = SortDirection.Ascending;
		/// <summary>
		/// Counter for GetUniqueIndex; the first call returns 0. It is reset by both clear paths.
		/// </summary>
		private int m_lastIndex = -1;

		/// <summary>
		/// A private sentinel object, so a null group key never collides with any real key value.
		/// </summary>
		private static object NullGroupKey = new object();

		internal StructuredGroupList( GroupBase parentGroup )
		{
			m_structuredListImpl = new IStructuredListImpl( StructuredListType.Group, parentGroup );
		}

		#region Paint and navigation

		#region IStructuredList Members

		// Those properties are part of the IStructuredList implementation
		public GridElement Parent
		{
			get { return m_structuredListImpl.Parent; }
			set { m_structuredListImpl.Parent = value; }
		}

		public Xceed.Grid.Collections.StructuredListType ListType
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
		/// Given a RowState, returns the first Row visible (or not) in the list.
		/// </summary>
		/// <param name="rowState">The RowState criterea of the first Row to return.</param>
		/// <param name="paintIndexOffset">The paintIndexOffset that the returned Row's Cells should have when painted if it was the currentRow for example.</param>
		/// <returns>Returns the first Row that is visible with the RowState specifed, or null if no such Row exists.</returns>
		public Row GetFirstRow( RowState rowState, ref int paintIndexOffset )
		{
			// Same traversal rule as the detail grid list: groups in order, non-paintable groups
			// skipped, first row found wins.
			int count = this.Count;

			for( int i = 0; i < count; i++ )
			{
				Group group = this.ListGetItem( i ) as Group;

				if( group.GetPaintableAssumingParentIsPaintable() )
				{
					Row firstRow = group.GetFirstRow( rowState, ref paintIndexOffset );

					if( firstRow != null )
					{
						return firstRow;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Given a RowState, returns the last Row visible (or not) in the list.
		/// </summary>
		/// <param name="rowState">The RowState criterea of the last Row to return.</param>
		/// <param name="paintIndexOffset">The paintIndexOffset that the returned Row's Cells should have when painted if it was the currentRow for example.</param>
		/// <returns>Returns the last Row that is visible with the RowState specifed, or null if no such Row exists.</returns>
		public Row GetLastRow( RowState rowState, ref int paintIndexOffset )
		{
			int count = this.Count;

			for( int i = count - 1; i >= 0; i-- )
			{
				Group group = this.ListGetItem( i ) as Group;

				if( group.GetPaintableAssumingParentIsPaintable() )
				{
					Row lastRow = group.GetLastRow( rowState, ref paintIndexOffset );

					if( lastRow != null )
					{
						return lastRow;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Given a RowState, returns the next Row after the GridElement passed in parameter.
		/// </summary>
		/// <param name="currentElement">The GridElement where the research will start. Must be a Row or a Group.</param>
		/// <param name="rowState">The RowState criterea of the Row to return.</param>
		/// <param name="paintIndexOffset">The paintIndexOffset that the returned Row's Cells should have when painted if it was the currentRow for example.</param>
		/// <returns>Returns the next Row after sibling of currentElement, or null if no such Row exists.</returns>
		public Row GetNextRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
		{
			Group group = currentElement as Group;
			if( group == null )
				throw new ArgumentException( "currentElement must be a Group." );

			int count = this.Count;

			// As in the detail grid list, a currentElement missing from this list makes the scan
			// start at index 0.
			for( int i = this.ListIndexOf( group ) + 1; i < count; i++ )
			{
				group = this.ListGetItem( i ) as Group;

				if( group.GetPaintableAssumingParentIsPaintable() )
				{
					Row firstRow = group.GetFirstRow( rowState, ref paintIndexOffset );

					if( firstRow != null )
					{
						// Extra step for moving from one group into the next sibling group.
						paintIndexOffset++;

						return firstRow;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Given a RowState, returns the previous Row before the GridElement passed in parameter.
		/// </summary>
		/// <param name="currentElement">The GridElement where the research will start. Must be a Row or a Group.</param>
		/// <param name="rowState">The RowState criterea of the Row to return.</param>
		/// <param name="paintIndexOffset">The paintIndexOffset that the returned Row's Cells should have when painted if it was the currentRow for example.</param>
		/// <returns>Returns the previous Row before the GridElement passed in parameter.</returns>
		public Row GetPreviousRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
		{
			Group group = currentElement as Group;
			if( group == null )
				throw new ArgumentException( "currentElement must be a Group." );

			for( int i = this.ListIndexOf( group ) - 1; i >= 0; i-- )
			{
				group = this.ListGetItem( i ) as Group;

				if( group.GetPaintableAssumingParentIsPaintable() )
				{
					Row lastRow = group.GetLastRow( rowState, ref paintIndexOffset );

					if( lastRow != null )
					{
						// Extra step back for moving into the previous sibling group.
						paintIndexOffset--;

						return lastRow;
					}
				}
			}

			return null;
		}

		#endregion

		#endregion

		#region Grouping, sorting and misc.

		/// <summary>
		/// The direction the Groups in this StructuredGroupList are sorted.
		/// </summary>
		public SortDirection SortDirection
		{
			get { return m_sortDirection; }
		}

		/// <summary>
		/// Gets the child Group specified by it's group key value.
		/// </summary>
		/// <param name="groupKey">The group key value of the child group to return.</param>
		/// <returns>The child Group specified by it's group key value.</returns>
		/// <remarks>If groupKey is null, the result will be the child Group with <see cref="Group.Key"/> equals to null.</remarks>
		public Group GetGroupByKey( object groupKey )
		{
			// Null is looked up through the sentinel; the Hashtable indexer returns null for an
			// absent key, so a missing group gives null rather than an exception.
			if( groupKey == null )
				return ( Group )m_dictionary[ NullGroupKey ];

			return ( Group )m_dictionary[ groupKey ];
		}

		public void Sort( SortDirection sortDirection )
		{
			// An empty list only records the new direction, so groups inserted later use it.
			if( this.Count != 0 )
			{
				Xceed.Grid.Collections.StructuredGroupList.GroupComparer comparer = new StructuredGroupList.GroupComparer( this, sortDirection );
				// Sorts only the first Count slots of the backing array, which may be longer than
				// the list. Index on each group is not rewritten here, so ties are broken by the
				// Index values held before the sort.
				System.Array.Sort( this.Array, null, 0, this.Count, comparer );
			}

			m_sortDirection = sortDirection;
		}

		#endregion

		#region ListBase overrides

		protected override void OnSet( int index, object oldValue, object newValue, ref bool cancel )
		{
			// Replacing a group through the indexer would leave the key dictionary out of sync, so
			// it is refused.
			throw new NotSupportedException( "The indexer is not supported by a StructuredGroupList object." );
		}

		protected override void OnClear( ref bool cancel )
		{
			int count = this.Count;
			for( int i = count - 1; i >= 0; i-- )
			{
				// Only ContainingList is cleared here; Group.Index is left as it was.
				this[ i ].ContainingList = null;
			}

			m_dictionary.Clear();

			m_lastIndex = -1;

			base.OnClear( ref cancel );
		}

		protected override void OnInsertComplete( int index, object value )
		{
			base.OnInsertComplete( index, value );

			Group item = ( Group )value;
			object key = item.Key;

			// Add throws on a duplicate key, so each key (null included) may occur only once in
			// this list.
			if( key == null )
				m_dictionary.Add( StructuredGroupList.NullGroupKey, value );
			else
				m_dictionary.Add( key, value );

			// ContainingList is set only after the key is registered; if Add throws, the group
			// stays unattached.
			item.ContainingList = this;
		}

		protected override void OnRemoveComplete( int index, object value )
		{
			Group item = ( Group )value;
			item.ContainingList = null;

			object key = item.Key;
			// Must use the same key mapping as OnInsertComplete, or the dictionary keeps stale
			// entries.
			if( key == null )
				m_dictionary.Remove( StructuredGroupList.NullGroupKey );
			else
				m_dictionary.Remove( key );

			base.OnRemoveComplete( index, value );
		}

		// excluding a child group thru the ParentGroup/childGroups relation breaks the structure...
		// add a method that won't raise the event.
		internal void ClearWithoutRaisingEvent( bool unbindSubGrid )
		{
			int count = this.Count;
			for( int i = count - 1; i >= 0; i-- )
			{
				// Goes through ArrayRemoveAt, so OnRemoveComplete never runs and the dictionary is
				// cleared in one step afterwards.
				this[ i ].ResetContainingListWithoutRaisingEvent( unbindSubGrid );
				this.ArrayRemoveAt( i );
			}

			m_dictionary.Clear();

			m_lastIndex = -1;
		}

		#endregion

		// Returns a unique ID, in case there's no group key used.
		internal int GetUniqueIndex()
		{
			// Pre-increment: after a clear the sequence restarts at 0, 1, 2 and so on.
			return ++m_lastIndex;
		}

		// Convenience API used when sorting
		internal int CompareValue( object x, object y )
		{
			// Parent is the group that owns this list; a DetailGrid is its own grid, while any
			// other group reaches its grid through ParentGrid.
			GroupBase groupBase = this.Parent as GroupBase;

			DetailGrid detailGrid = groupBase as DetailGrid;
			if( detailGrid == null )
				detailGrid = groupBase.ParentGrid;

			// Child groups sit one level below the parent, so the GroupBy column comes from
			// GroupLevels[Level + 1]. For example, a parent at level 0 compares keys using group
			// level 1.
			Column column = detailGrid.Columns[ detailGrid.GroupLevels[ groupBase.Level + 1 ].GroupBy ];

			if( column != null )
				return StructuredGroupList.CompareValue( column.DataComparer, x, y );
			else
				return StructuredGroupList.CompareValue( null, x, y );
		}

		internal static int CompareValue( IComparer dataComparer, object x, object y )
		{
			// Value are allowed to be null, DBNull.Value or any value the IComparable can compare.
			// DataComparer can do the job for every types though.
			// No IComparable no dataComparer? Assume they are the same.

			// Fast-out
			if( x == y )
				return 0;

			if( dataComparer != null )
			{
				// A column comparer, when present, also decides how null and DBNull are ordered.
				return dataComparer.Compare( x, y );
			}
			else if( ( x == null ) || ( x is DBNull ) )
			{
				// x has a special value. Is y the same? If yes, consider x and y equals
				if( ( y == null ) || ( y is DBNull ) )
					return 0;
				else
					return -1;
			}
			else if( ( y == null ) || ( y is DBNull ) )
			{
				// As x has a value and y has a special value, x is greater
				return 1;
			}
			else
			{
				IComparable comp = ( x as IComparable );

				if( comp != null )
					return comp.CompareTo( y );
			}

			// Reached when x is not IComparable: the values are treated as equal, and the Index
			// tiebreak in GroupComparer decides the order.
			return 0;
		}

		internal int CalculateSortIndex( SortDirection sortDirection, int groupSortIndex, Group groupToSort )
		{
			// Returns the insertion index for groupToSort among the other groups in this
			// direction. groupSortIndex is its own current slot, which is never compared against.
			Xceed.Grid.Collections.StructuredGroupList.GroupComparer comparer = new StructuredGroupList.GroupComparer( this, sortDirection );

			// Binary search
			int min = 0;
			int nearestIndex = 0;
			int max = this.Count - 1;

			while( min <= max )
			{
				// Upper middle: with min 0 and max 3 this gives index 2.
				int index = min + ( ( max - min + 1 ) / 2 );
				// We don't want to replace the group at the same index that we are going to search
				if( index == groupSortIndex )
				{
					// Try to choose a neighbour
					if( index < max )
						index++;
					else if( index > min )
						index--;
					else
						return groupSortIndex;
				}

				int i = comparer.Compare( groupToSort, this[ index ] );

				if( min == max )
				{
					// Range narrowed to one slot: insert after it when groupToSort is greater or
					// equal, otherwise at it.
					if( i >= 0 )
						index++;
					return index;
				}
				else if( i > 0 )
				{
					min = index + 1;
					nearestIndex = min;
				}
				else if( i < 0 )
				{
					nearestIndex = index;
					max = index - 1;
				}
				else
				{
					// Because GroupComparer breaks ties on Index, this is hit only for a full tie,
					// and the group then goes just after the match.
					return index + 1;
				}
			}

			// Reached once the range is empty, for example when the list has no groups: max is -1
			// and the result is 0.
			return nearestIndex;
		}

		// Used to compare Group.Key
		private class GroupComparer : IComparer
		{
			private SortDirection m_sortDirection;
			private StructuredGroupList m_groups;

			public GroupComparer( StructuredGroupList groups, SortDirection sortDirection )
			{
				if( groups == null )
					throw new ArgumentNullException( "groups" );

				m_sortDirection = sortDirection;
				m_groups = groups;
			}

			#region IComparer Members

			public int Compare( object x, object y )
			{
				// An unknown direction leaves result at 0, so ordering then falls entirely to
				// Index.
				int result = 0;
				object valueCompared = null;
				object valueAgainst = null;

				switch( m_sortDirection )
				{
					case SortDirection.Ascending:
						valueCompared = ( ( Group )x ).Key;
						valueAgainst = ( ( Group )y ).Key;
						result = m_groups.CompareValue( valueCompared, valueAgainst );
						break;

					case SortDirection.Descending:
						valueCompared = ( ( Group )x ).Key;
						valueAgainst = ( ( Group )y ).Key;
						// Descending just swaps the arguments, so null and DBNull sort last.
						result = m_groups.CompareValue( valueAgainst, valueCompared );
						break;
				}

				if( result != 0 )
					return result;

				// If the values were the same, consider that the x and y are sorted by ascending.
				int indexX = ( ( Group )x ).Index;
				int indexY = ( ( Group )y ).Index;

				if( indexX > indexY )
					return 1;
				else if( indexX < indexY )
					return -1;
				return 0;
			}

			#endregion
		}
	}
}
