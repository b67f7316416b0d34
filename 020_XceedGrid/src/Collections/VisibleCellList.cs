/*
 * A fixed-size, read-only list of VisibleCell objects whose public surface only looks entries up,
 * by position, by value or by the Cell they wrap. Changes go through the internal Internal
 * methods, which forward to ListBase.
 */
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
	internal class VisibleCellList : ListBase
	{
		public VisibleCellList()
			: base( 16 )
		{
		}

		public bool Contains( VisibleCell value )
		{
			return this.ListContains( value );
		}

		public int IndexOf( VisibleCell value )
		{
			return this.ListIndexOf( value );
		}

		public VisibleCell this[ int index ]
		{
			get
			{
				return ( VisibleCell )this.ListGetItem( index );
			}
		}

		public override bool IsFixedSize
		{
			get
			{
				return true;
			}
		}

		public override bool IsReadOnly
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Scans from the end and matches the wrapped Cell by reference identity, returning -1 when
		/// no entry wraps it.
		/// </summary>
		public int GetIndexFromCell( Cell value )
		{
			for( int i = this.Count - 1; i >= 0; i-- )
			{
				if( object.ReferenceEquals( this[ i ].Cell, value ) )
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Turns the -1 from GetIndexFromCell into null.
		/// </summary>
		public VisibleCell GetVisibleCellFromCell( Cell value )
		{
			int index = this.GetIndexFromCell( value );
			return ( index == -1 ) ? null : this[ index ];
		}

		/// <summary>
		/// These internal methods are how the list changes despite reporting read-only and fixed
		/// size.
		/// </summary>
		internal int InternalAdd( VisibleCell visibleCell )
		{
			return base.InternalAdd( visibleCell );
		}

		internal void InternalInsert( int index, VisibleCell visibleCell )
		{
			base.InternalInsert( index, visibleCell );
		}

		internal void InternalRemoveAt( int index )
		{
			base.InternalRemoveAt( index );
		}

		internal void InternalRemove( VisibleCell visibleCell )
		{
			base.InternalRemove( visibleCell );
		}

		internal void InternalClear()
		{
			base.InternalClear();
		}
	}
}
