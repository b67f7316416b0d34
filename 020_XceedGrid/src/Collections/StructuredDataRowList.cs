/*
 * Holds the data rows of one group and lets navigation walk them, together with the detail grids
 * nested under each row. The IStructuredList properties and the body/header queries delegate to an
 * IStructuredListImpl built in the constructor. GetFirstRow, GetLastRow, GetNextRow and
 * GetPreviousRow find paintable rows, or for Currentable rows that can be current, recursing into
 * detail grid lists and adjusting paintIndexOffset as rows are passed. Each DataRow stores its
 * owner in ContainingList and its slot in ContainingListIndex. The insert, remove, clear, reverse
 * and sort members keep those in step, end an edit on a leaving row, and notify a built parent
 * group.
 */
using System;

namespace Xceed.Grid.Collections
{
  internal class StructuredDataRowList : ReadOnlyDataRowList, IStructuredList
	{
		#region CONSTRUCTORS

		/// <summary>
		/// Starts with zero capacity. The helper is created as a Data list owned by parentGroup.
		/// </summary>
		internal StructuredDataRowList(GroupBase parentGroup) : base(0)
		{
			m_structuredListImpl = new IStructuredListImpl(StructuredListType.Data, parentGroup);
		}
		#endregion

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
		/// For Paintable, returns the first row that is paintable assuming its parent is, without
		/// looking into detail grids. For Currentable, see the next case.
		/// </summary>
		public Row GetFirstRow( RowState rowState, ref int paintIndexOffset )
		{
			switch( rowState )
			{
				case RowState.Paintable:
				{
          int count = this.Count;

					for( int i = 0; i < count; i++ )
					{
            Row row = this.ListGetItem( i ) as Row;

						if( row.GetPaintableAssumingParentIsPaintable() == true )
						{
							return row;
						}
					}

					break;
				}

				// A paintable row that cannot be current adds 1 to paintIndexOffset and has its
				// detail grids searched first. Example: R0 is paintable, not currentable and has
				// no details, and R1 is currentable; the offset rises by 1 and R1 is returned.
				case RowState.Currentable:
				{
          int count = this.Count;

					for( int i = 0; i < count; i++ )
					{
            DataRow dataRow = this.ListGetItem( i ) as DataRow;

						if( dataRow.GetPaintableAssumingParentIsPaintable() == true )
						{
							if( dataRow.CanBeCurrent )
							{
								return dataRow;
							}
							else
							{
								paintIndexOffset++;

								ReadOnlyDetailGridList readOnlySubGridList = dataRow.GetDetailGridsCore();
								Row foundRow = ( readOnlySubGridList == null ) ? null : ( ( IStructuredList )readOnlySubGridList ).GetFirstRow( rowState, ref paintIndexOffset );
								if( foundRow != null )
								{
									return foundRow;
								}
							}
						}
					}

					break;
				}
			}

			return null;
		}


		/// <summary>
		/// Scans from the end. For a paintable row, the last row of its detail grids wins over the
		/// row itself, because GetNextRow places details right after their row.
		/// </summary>
		public Row GetLastRow( RowState rowState, ref int paintIndexOffset )
		{
			switch( rowState )
			{
				case RowState.Paintable:
				{
					for( int i = this.Count - 1; i >= 0; i-- )
					{
            DataRow dataRow = this.ListGetItem( i ) as DataRow;

						if( dataRow.GetPaintableAssumingParentIsPaintable() == true )
						{
							ReadOnlyDetailGridList readOnlySubGridList = dataRow.GetDetailGridsCore();
							Row foundRow = ( readOnlySubGridList == null ) ? null : ( ( IStructuredList )readOnlySubGridList ).GetLastRow( rowState, ref paintIndexOffset );
							if( foundRow != null )
							{
								return foundRow;
							}

							return dataRow;
						}
					}

					break;
				}

				case RowState.Currentable:
				{
					for( int i = this.Count - 1; i >= 0; i-- )
					{
            DataRow dataRow = this.ListGetItem( i ) as DataRow;

						if( dataRow.GetPaintableAssumingParentIsPaintable() == true )
						{
							ReadOnlyDetailGridList readOnlySubGridList = dataRow.GetDetailGridsCore();
							Row foundRow = ( readOnlySubGridList == null ) ? null : ( ( IStructuredList )readOnlySubGridList ).GetLastRow( rowState, ref paintIndexOffset );
							if( foundRow != null )
							{
								return foundRow;
							}

							// In Currentable mode, a row that cannot be current and has no
							// suitable detail row subtracts 1 from paintIndexOffset, and the scan
							// goes on to earlier rows.
							if( dataRow.CanBeCurrent )
							{
								return dataRow;
							}
							else
							{
								paintIndexOffset--;
							}
						}
					}

					break;
				}
			}

			return null;
		}


		public Row GetNextRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
		{
			DataRow dataRow = currentElement as DataRow;

			if( dataRow == null )
			{
				throw new System.ArgumentException( "currentElement must be a DataRow." );
			}

			// A paintable row's own detail grids come first: their first row is returned and
			// counts as one more step.
			if( dataRow.GetPaintableAssumingParentIsPaintable() == true )
			{
				ReadOnlyDetailGridList readOnlySubGridList = dataRow.GetDetailGridsCore();
				Row foundRow = ( readOnlySubGridList == null ) ? null : ( ( IStructuredList )readOnlySubGridList ).GetFirstRow( rowState, ref paintIndexOffset );
				if( foundRow != null )
				{
					paintIndexOffset++;
					return foundRow;
				}
			}

			switch( rowState )
			{
				case RowState.Paintable:
				{
          int count = this.Count;

					// Siblings are scanned from ContainingListIndex + 1, which must be accurate.
					// The insert, remove, reverse and sort members maintain it. Each paintable
					// sibling passed adds 1 to paintIndexOffset, and null is returned past the
					// end.
					for( int i = dataRow.ContainingListIndex + 1; i < count; i++ )
					{
						dataRow = this.ListGetItem( i ) as DataRow;

						if( dataRow.GetPaintableAssumingParentIsPaintable() == true )
						{
							paintIndexOffset++;
							return dataRow;
						}
					}

					break;
				}

				case RowState.Currentable:
				{
          int count = this.Count;

					for( int i = dataRow.ContainingListIndex + 1; i < count; i++ )
					{
						dataRow = ( DataRow )this.ListGetItem( i );

						if( dataRow.GetPaintableAssumingParentIsPaintable() == true )
						{
							paintIndexOffset++;

							if( dataRow.CanBeCurrent )
							{
								return dataRow;
							}
						}
					}

					break;
				}
			}

			return null;
		}


		/// <summary>
		/// Scans the siblings before the current row; the current row's own detail grids are not
		/// consulted, since they follow it. For the nearest paintable sibling, the last row of its
		/// detail grids is preferred to the sibling itself.
		/// </summary>
		public Row GetPreviousRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
		{
			DataRow dataRow = currentElement as DataRow;

			if( dataRow == null )
			{
				throw new System.ArgumentException( "currentElement must be a DataRow." );
			}

			switch( rowState )
			{
				case RowState.Paintable:
				{
					for( int i = dataRow.ContainingListIndex - 1; i >= 0; i-- )
					{
            dataRow = this.ListGetItem( i ) as DataRow;

						if( dataRow.GetPaintableAssumingParentIsPaintable() == true )
						{
							ReadOnlyDetailGridList readOnlySubGridList = dataRow.GetDetailGridsCore();
							Row foundRow = ( readOnlySubGridList == null ) ? null : ( ( IStructuredList )readOnlySubGridList ).GetLastRow( rowState, ref paintIndexOffset );
							// The offset drops by one for each paintable sibling examined, whether
							// or not a detail row is found.
							paintIndexOffset--;

							if( foundRow != null )
							{
								return foundRow;
							}

							return dataRow;
						}
					}

					break;
				}

				case RowState.Currentable:
				{
					for( int i = dataRow.ContainingListIndex - 1; i >= 0; i-- )
					{
						dataRow = this.ListGetItem( i ) as DataRow;

						if( dataRow.GetPaintableAssumingParentIsPaintable() == true )
						{
							ReadOnlyDetailGridList readOnlySubGridList = dataRow.GetDetailGridsCore();
							Row foundRow = ( readOnlySubGridList == null ) ? null : ( ( IStructuredList )readOnlySubGridList ).GetLastRow( rowState, ref paintIndexOffset );
							paintIndexOffset--;

							if( foundRow != null )
							{
								return foundRow;
							}

							if( dataRow.CanBeCurrent )
							{
								return dataRow;
							}
						}
					}

					break;
				}
			}

			return null;
		}
		#endregion

		#region PUBLIC METHODS


		#region Base Class Overrides

		/// <summary>
		/// Replacing an item by index always throws.
		/// </summary>
		protected override void OnSet( int index, object oldValue, object newValue, ref bool cancel )
		{
			throw new System.NotSupportedException( "The indexer is not supported by a StructuredDataRowList object." );
		}


		/// <summary>
		/// Before the base clear, each row is detached: an edit on one of these rows is ended with
		/// EndEdit(false), and every row loses its ContainingList and gets index -1. Layout stays
		/// suspended for the loop and is resumed in the finally.
		/// </summary>
		protected override void OnClear( ref bool cancel )
		{
			GroupBase parentGroup = this.Parent as GroupBase;
			MasterGrid rootGrid = ( parentGroup == null ) ? null : parentGroup.GetRootGrid();
			PaintManager paintManager = ( rootGrid == null ) ? null : rootGrid.GridControl.PaintManager;

			if( paintManager != null )
			{
				paintManager.SuspendLayout();
			}

			try
			{
				Cell editingCell = ( rootGrid == null ) ? null : rootGrid.EditingCell;
				Row editingCellParentRow = ( editingCell == null ) ? null : editingCell.ParentRow;

				for( int i = this.Count - 1; i >= 0; i-- )
				{
					DataRow dataRow = ( DataRow )this.ListGetItem( i );

					if( editingCellParentRow == dataRow )
					{
						// Cleared after the match so that EndEdit runs at most once.
						editingCellParentRow = null;

						CellEditorManagerCore cellEditorManagerCore = rootGrid.CellEditorManagerCore;
						if( cellEditorManagerCore != null )
							cellEditorManagerCore.EndEdit( false );
					}

					dataRow.ContainingList = null;
					dataRow.ContainingListIndex = -1;
				}
			}
			finally
			{
				if( paintManager != null )
				{
					paintManager.ResumeLayout();
				}
			}

			base.OnClear( ref cancel );
		}


		/// <summary>
		/// The parent group is notified only once it is built.
		/// </summary>
		protected override void OnClearComplete()
		{
			base.OnClearComplete();

			GroupBase parentGroup = this.Parent as GroupBase;

			if( ( parentGroup != null ) && ( parentGroup.Built == true ) )
			{
				parentGroup.InvokeOnDataRowsChanged( System.EventArgs.Empty );
			}
		}


		/// <summary>
		/// Later rows shift up one slot, so their indexes are rewritten. Example: inserting X at 1
		/// into [A,B] gives X index 1 and B index 2.
		/// </summary>
		protected override void OnInsertComplete( int index, object value )
		{
			base.OnInsertComplete( index, value );

			DataRow movedDataRow = ( DataRow )value;

			// Update index of every item following the moved one.
			int count = this.Count;
			// The old index is kept so the rollback below can restore it.
			int oldMovedDataRowIndex = movedDataRow.ContainingListIndex;

			movedDataRow.ContainingListIndex = index;

			for( int i = index + 1; i != count; i++ )
			{
				( ( DataRow )this.ListGetItem( i ) ).ContainingListIndex = i;
			}

			// If assigning ContainingList throws, X and the rows after it get back their
			// pre-insert indexes (B returns to 1), and then the exception is rethrown.
			try
			{
				movedDataRow.ContainingList = this;
			}
			catch
			{
				// the setting of the ContainingList failed, so reset the indexes.
				movedDataRow.ContainingListIndex = oldMovedDataRowIndex;

				for( int i = index + 1; i != count; i++ )
				{
					( ( DataRow )this.ListGetItem( i ) ).ContainingListIndex = ( i - 1 );
				}

				// rethrow the exception.
				throw;
			}

			MasterGrid rootGrid = this.Parent.GetRootGrid();

			// When UI virtualization is None, every cell of the new row is promoted to a strong
			// reference.
			if( ( rootGrid != null ) && ( rootGrid.UIVirtualizationMode == UIVirtualizationMode.None ) )
			{
				CellList cellList = movedDataRow.Cells;

				for( int cellIndex = 0, cellCount = cellList.Count; cellIndex < cellCount; cellIndex++ )
				{
					cellList.PromoteToStrongRef( cellIndex );
				}
			}

			GroupBase parentGroup = this.Parent as GroupBase;

			if( ( parentGroup != null ) && ( parentGroup.Built == true ) )
			{
				parentGroup.InvokeOnDataRowsChanged( System.EventArgs.Empty );
			}
		}


		/// <summary>
		/// Runs only when the base did not cancel. It ends an edit on the leaving row, promotes its
		/// cells, and then clears ContainingList while layout is suspended.
		/// </summary>
		protected override void OnRemove( int index, object value, ref bool cancel )
		{
			base.OnRemove( index, value, ref cancel );

			if( cancel == false )
			{
				GroupBase parentGroup = this.Parent as GroupBase;
				MasterGrid rootGrid = ( parentGroup == null ) ? null : parentGroup.GetRootGrid();
				DataRow removedDataRow = value as DataRow;
				PaintManager paintManager = ( rootGrid == null ) ? null : rootGrid.GridControl.PaintManager;

				Cell editingCell = ( rootGrid == null ) ? null : rootGrid.EditingCell;

				if( ( editingCell != null ) && ( editingCell.ParentRow == removedDataRow ) )
				{
					CellEditorManagerCore cellEditorManagerCore = rootGrid.CellEditorManagerCore;
					if( cellEditorManagerCore != null )
						cellEditorManagerCore.EndEdit( false );
				}

				// The row's cells are promoted to strong references before it loses its
				// ContainingList.
				CellList cellList = removedDataRow.Cells;

				for( int cellIndex = 0, cellCount = cellList.Count; cellIndex < cellCount; cellIndex++ )
				{
					cellList.PromoteToStrongRef( cellIndex );
				}

				if( paintManager != null )
				{
					paintManager.SuspendLayout();
				}

				try
				{
					removedDataRow.ContainingList = null;
				}
				finally
				{
					if( paintManager != null )
					{
						paintManager.ResumeLayout();
					}
				}
			}
		}


		protected override void OnRemoveComplete( int index, object value )
		{
			GroupBase parentGroup = this.Parent as GroupBase;

			((DataRow)value).ContainingListIndex = -1;

			// Update indexes of all the following rows in the list.
			int count = this.Count;

			// Rows after the removed one moved down one slot. Example: removing B from [A,B,C]
			// gives B index -1 and C index 1.
			for( int i = index; i != count; i++ )
			{
				( ( DataRow )this.ListGetItem( i ) ).ContainingListIndex = i;
			}

			base.OnRemoveComplete( index, value );

			if( ( parentGroup != null ) && ( parentGroup.Built == true ) )
			{
				parentGroup.InvokeOnDataRowsChanged( System.EventArgs.Empty );
			}
		}
		#endregion

		#endregion

		#region INTERNAL METHODS


		/// <summary>
		/// unbindSubGrid is passed to each row's reset. No parent group notification is made.
		/// </summary>
		internal void ClearWithoutRaisingEvent( bool unbindSubGrid )
		{
			// Update index of every item.
			// OPTIMIZATION: updating the containing list index is not really required. Setting it to -1 allow
			// rows to know quickly that they are no longer contained in a list. The alternative would be to traverse
			// the entire list and update the associated rows in GridContext.
			for( int i = this.Count - 1; i >= 0; i-- )
			{
				DataRow dataRow = ( DataRow )this.ListGetItem( i );
				dataRow.ResetContainingListWithoutRaisingEvent( unbindSubGrid );
				dataRow.ContainingListIndex = -1;

				// Remove items backwards
				// ArrayRemoveAt will decrease m_internalArray.Count
				base.ArrayRemoveAt( i );
			}
		}


		/// <summary>
		/// After the base reorders the items, every row's ContainingListIndex is rewritten from its
		/// new slot.
		/// </summary>
		internal override void Reverse()
		{
			base.Reverse();

			// Update indexes of all the rows.
			int dataRowsCount = this.Count;
      // The backing array is read as object[]; only its first Count entries are used.
      object[] dataRows = ( object[] )( object )this.Array;

			for( int i = 0; i != dataRowsCount; i++ )
			{
				( dataRows[ i ] as DataRow ).ContainingListIndex = i;
			}
		}


		/// <summary>
		/// As with Reverse, the base sorts first and then every index is rebuilt from its new
		/// position.
		/// </summary>
		internal override void Sort( DetailGrid grid, SortedColumnInfo[] sortColumns )
		{
			base.Sort( grid, sortColumns );

			// Update indexes of all the rows.
			int dataRowsCount = this.Count;
      object[] dataRows = ( object[] )( object )this.Array;

			for( int i = 0; i != dataRowsCount; i++ )
			{
				( dataRows[ i ] as DataRow ).ContainingListIndex = i;
			}
		}
		#endregion

		#region MEMBERS

		/// <summary>
		/// Set once in the constructor; it backs Parent, ListType and both position queries.
		/// </summary>
		private IStructuredListImpl m_structuredListImpl = null;

		#endregion
	}
}
