/*
 * A fixed-size, read-only list of VisibleFixedColumnSplitter objects, looked up by position, by
 * value or by the FixedColumnSplitter each one wraps. Public members only read; the internal
 * Internal methods forward adds, inserts and removals to ListBase.
 */
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
	internal class VisibleFixedColumnSplitterList : ListBase
	{
		public VisibleFixedColumnSplitterList()
			: base( 16 )
		{
		}

		public bool Contains( VisibleFixedColumnSplitter value )
		{
			return this.ListContains( value );
		}

		public int IndexOf( VisibleFixedColumnSplitter value )
		{
			return this.ListIndexOf( value );
		}

		public VisibleFixedColumnSplitter this[ int index ]
		{
			get
			{
				return ( VisibleFixedColumnSplitter )this.ListGetItem( index );
			}
		}

		/// <summary>
		/// Scans from the front and returns the first entry whose FixedColumnSplitter compares
		/// equal with ==, or null when none does.
		/// </summary>
		public VisibleFixedColumnSplitter this[ FixedColumnSplitter fixedColumnSplitter ]
		{
			get
			{
				int count = this.Count;
				for( int i = 0; i < count; i++ )
				{
					VisibleFixedColumnSplitter vfcs = this.ListGetItem( i ) as VisibleFixedColumnSplitter;
					if( vfcs.FixedColumnSplitter == fixedColumnSplitter )
						return vfcs;
				}

				return null;
			}
		}

		/// <summary>
		/// Fixed size and read-only hold for outside callers; the internal methods below still
		/// change the contents.
		/// </summary>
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
		/// Scans from the end, comparing each entry's FixedColumnSplitter with ==, and returns -1
		/// when nothing matches.
		/// </summary>
		public int GetIndexFromFixedColumnSplitter( FixedColumnSplitter value )
		{
			for( int i = this.Count - 1; i >= 0; i-- )
			{
				if( this[ i ].FixedColumnSplitter == value )
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Turns the -1 from GetIndexFromFixedColumnSplitter into null.
		/// </summary>
		public VisibleFixedColumnSplitter GetVisibleFixedColumnSplitterFromFixedColumnSplitter( FixedColumnSplitter value )
		{
			int index = this.GetIndexFromFixedColumnSplitter( value );
			return ( index == -1 ) ? null : this[ index ];
		}

		/// <summary>
		/// These internal methods are how the list changes while reporting read-only and fixed
		/// size.
		/// </summary>
		internal int InternalAdd( VisibleFixedColumnSplitter visibleFixedColumnSplitter )
		{
			return base.InternalAdd( visibleFixedColumnSplitter );
		}

		internal void InternalInsert( int index, VisibleFixedColumnSplitter visibleFixedColumnSplitter )
		{
			base.InternalInsert( index, visibleFixedColumnSplitter );
		}

		internal void InternalRemoveAt( int index )
		{
			base.InternalRemoveAt( index );
		}

		internal void InternalRemove( VisibleFixedColumnSplitter visibleFixedColumnSplitter )
		{
			base.InternalRemove( visibleFixedColumnSplitter );
		}

		internal void InternalClear()
		{
			base.InternalClear();
		}
	}
}
