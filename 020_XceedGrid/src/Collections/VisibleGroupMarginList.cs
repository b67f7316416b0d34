/*
 * A fixed-size, read-only list of VisibleGroupMargin objects, looked up by position, by value or
 * by the GroupMargin held in each entry's GroupSideMargin. Public members only read; the internal
 * Internal methods forward changes to ListBase.
 */
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
	internal class VisibleGroupMarginList : ListBase
	{
		public VisibleGroupMarginList()
			: base( 16 )
		{
		}

		public bool Contains( VisibleGroupMargin value )
		{
			return this.ListContains( value );
		}

		public int IndexOf( VisibleGroupMargin value )
		{
			return this.ListIndexOf( value );
		}

		public VisibleGroupMargin this[ int index ]
		{
			get
			{
				return ( VisibleGroupMargin )this.ListGetItem( index );
			}
		}

		/// <summary>
		/// Scans from the front and returns the first entry whose GroupSideMargin equals the
		/// argument with ==, or null.
		/// </summary>
		public VisibleGroupMargin this[ GroupMargin groupSideMargin ]
		{
			get
			{
				int count = this.Count;
				for( int i = 0; i < count; i++ )
				{
					VisibleGroupMargin vgs = ( VisibleGroupMargin )this.ListGetItem( i );
					if( vgs.GroupSideMargin == groupSideMargin )
						return vgs;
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
		/// Scans from the end on GroupSideMargin with == and returns -1 when nothing matches.
		/// </summary>
		public int GetIndexFromGroupMargin( GroupMargin value )
		{
			for( int i = this.Count - 1; i >= 0; i-- )
			{
				if( this[ i ].GroupSideMargin == value )
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Turns the -1 from GetIndexFromGroupMargin into null.
		/// </summary>
		public VisibleGroupMargin GetVisibleGroupMarginFromGroupMargin( GroupMargin value )
		{
			int index = this.GetIndexFromGroupMargin( value );
			return ( index == -1 ) ? null : this[ index ];
		}

		internal int InternalAdd( VisibleGroupMargin visibleGroupMargin )
		{
			return base.InternalAdd( visibleGroupMargin );
		}

		internal void InternalInsert( int index, VisibleGroupMargin visibleGroupMargin )
		{
			base.InternalInsert( index, visibleGroupMargin );
		}

		internal void InternalRemoveAt( int index )
		{
			base.InternalRemoveAt( index );
		}

		internal void InternalRemove( VisibleGroupMargin visibleGroupMargin )
		{
			base.InternalRemove( visibleGroupMargin );
		}

		internal void InternalClear()
		{
			base.InternalClear();
		}
	}
}
