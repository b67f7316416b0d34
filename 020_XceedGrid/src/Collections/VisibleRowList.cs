/*
 * A fixed-size, read-only list of VisibleRow objects, looked up by position, by value or by the
 * Row each wraps. Public members only read; the internal Internal methods forward changes to
 * ListBase.
 */
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
	internal class VisibleRowList : ListBase
	{
		internal VisibleRowList()
			: base( 32 )
		{
		}

		public bool Contains( VisibleRow value )
		{
			return this.ListContains( value );
		}

		public int IndexOf( VisibleRow value )
		{
			return this.ListIndexOf( value );
		}

		public VisibleRow this[ int index ]
		{
			get
			{
				return ( VisibleRow )this.ListGetItem( index );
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
		/// Scans from the end, matching the wrapped Row by reference identity, and returns -1 when
		/// none wraps it.
		/// </summary>
		public int GetIndexFromRow( Row value )
		{
			for( int i = this.Count - 1; i >= 0; i-- )
			{
				if( object.ReferenceEquals( this[ i ].Row, value ) )
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Turns the -1 from GetIndexFromRow into null.
		/// </summary>
		public VisibleRow GetVisibleRowFromRow( Row value )
		{
			int index = this.GetIndexFromRow( value );
			return ( index == -1 ) ? null : this[ index ];
		}

		/// <summary>
		/// These internal methods are how the list changes while reporting read-only and fixed
		/// size.
		/// </summary>
		internal int InternalAdd( VisibleRow visibleRow )
		{
			return base.InternalAdd( visibleRow );
		}

		internal void InternalInsert( int index, VisibleRow visibleRow )
		{
			base.InternalInsert( index, visibleRow );
		}

		internal void InternalRemoveAt( int index )
		{
			base.InternalRemoveAt( index );
		}

		internal void InternalRemove( VisibleRow visibleRow )
		{
			base.InternalRemove( visibleRow );
		}

		internal void InternalClear()
		{
			base.InternalClear();
		}
	}
}
