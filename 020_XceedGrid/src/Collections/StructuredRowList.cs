/*
 * Keeps the rows of one structured level in order, holding each row's ContainingListIndex equal to
 * its position and its ContainingList pointing here as rows are inserted, removed or cleared. The
 * navigation methods walk that index order to find the first, last, next or previous row that is
 * paintable, or paintable and able to become current, moving a caller-held paintIndexOffset by one
 * for each paintable row stepped over. Insert, remove and clear promote a cell row's cells to
 * strong references, and clear and remove suspend layout on the root grid's paint manager while
 * rows are detached. Parent, list type and placement queries are answered by a shared
 * IStructuredListImpl helper.
 */
using System;
using System.Collections;

namespace Xceed.Grid.Collections
{
	// This class will hold a list of CellRows or ContextualRows or SummaryRows - could be DataRows, FixedDataRows
	internal class StructuredRowList : RowList, IStructuredList
	{
		private IStructuredListImpl m_structuredListImpl = null;

		internal StructuredRowList( Xceed.Grid.Collections.StructuredListType listType, GroupBase parentGroup )
			: base( 0 )
		{
			// The list type and parent group go to the helper that answers Parent, ListType,
			// IsInGridBody and IsInFixedHeaderFooter.
			m_structuredListImpl = new IStructuredListImpl( listType, parentGroup );
		}

		#region ListBase overrides

		/// <summary>
		/// Setting by index always throws, so rows enter and leave only through insert and remove,
		/// the paths that keep ContainingListIndex in step.
		/// </summary>
		protected override void OnSet( int index, object oldValue, object newValue, ref bool cancel )
		{
			throw new NotSupportedException( "The indexer is not supported by a StructuredRowList object." );
		}

		protected override void OnClear( ref bool cancel )
		{
			// The paint manager is reached through parent group, root grid and grid control; if
			// any link is null, clearing runs with no layout suspension.
			GroupBase grid = this.Parent as GroupBase;
			MasterGrid root = ( grid == null ) ? null : grid.GetRootGrid();
			PaintManager paintManager = ( root == null ) ? null : root.GridControl.PaintManager;

			if( paintManager != null )
				paintManager.SuspendLayout();

			try
			{
				// Release all the rows
				int count = this.Count;
				// Each row, walked from the end, loses its list link and gets index -1 before the
				// base clear empties the array.
				for( int i = count - 1; i >= 0; i-- )
				{
					Row row = ( Row )this.ListGetItem( i );

					CellRow cellRow = row as CellRow;
					// A row still in edit has its edit cancelled first, then every cell is made a
					// strong reference before the row is detached.
					if( cellRow != null )
					{
						// Make sure the edit is discarded.
						if( cellRow.IsBeingEdited )
							cellRow.CancelEdit();

						// Make all the cells strong references
						CellList cells = cellRow.Cells;
						int cellsCount = cells.Count;
						for( int j = 0; j != cellsCount; j++ )
							cells.PromoteToStrongRef( j );
					}

					row.ContainingList = null;
					row.ContainingListIndex = -1;
				}
			}
			finally
			{
				// Resuming in finally keeps layout from staying suspended if detaching a row
				// throws; in that case base.OnClear below is not reached.
				if( paintManager != null )
					paintManager.ResumeLayout();
			}

			base.OnClear( ref cancel );
		}

		protected override void OnInsertComplete( int index, object value )
		{
			base.OnInsertComplete( index, value );

			Row item = value as Row;
			int count = this.Count;
			// The previous index is kept so it can be restored if attaching the row to this list
			// throws.
			int oldIndex = item.ContainingListIndex;

			// Example: inserting at index 2 into what is now a 5-row list sets the new row to 2,
			// then the loop renumbers positions 3 and 4, the rows that moved up by one.
			item.ContainingListIndex = index;

			// Shuffle all ContainingListIndex, skipping the added item (we need the latest ContainingListIndex while setting the ContainingList)
			for( int i = index + 1; i != count; i++ )
			{
				( ( Row )this.ListGetItem( i ) ).ContainingListIndex = i;
			}

			// If setting ContainingList throws, the new row gets its old index back and the
			// shifted rows get i - 1, their positions before the insert, then the exception is
			// rethrown.
			try
			{
				item.ContainingList = this;
			}
			catch
			{
				item.ContainingListIndex = oldIndex;

				for( int i = index + 1; i != count; i++ )
				{
					( ( Row )this.ListGetItem( i ) ).ContainingListIndex = i - 1;
				}

				throw;
			}

			CellRow cellRow = item as CellRow;
			if( cellRow != null )
			{
				MasterGrid root = this.Parent.GetRootGrid();
				// Cells are pinned as strong references only when a root grid exists and its
				// UIVirtualizationMode is None; this.Parent must be set here.
				if( ( root != null ) && ( root.UIVirtualizationMode == UIVirtualizationMode.None ) )
				{
					CellList cells = cellRow.Cells;
					int cellsCount = cells.Count;
					for( int i = 0; i != cellsCount; i++ )
						cells.PromoteToStrongRef( i );
				}
			}
		}

		protected override void OnRemove( int index, object value, ref bool cancel )
		{
			base.OnRemove( index, value, ref cancel );

			// The base handler may cancel the removal; none of the detach steps run then.
			if( !cancel )
			{
				GroupBase grid = this.Parent as GroupBase;
				MasterGrid root = ( grid == null ) ? null : grid.GetRootGrid();
				PaintManager paintManager = ( root == null ) ? null : root.GridControl.PaintManager;
				Row rowToRemove = value as Row;

				// remove the row being edited
				Cell editingCell = ( root == null ) ? null : root.EditingCell;
				// When the root grid's editing cell belongs to the row leaving, the editor
				// manager's EndEdit is called with false before the row is detached.
				if( ( editingCell != null ) && ( object.ReferenceEquals( editingCell.ParentRow, rowToRemove ) ) )
				{
					CellEditorManagerCore manager = root.CellEditorManagerCore;
					if( manager != null )
						manager.EndEdit( false );
				}

				// Keep a reference to the Cells as long as the Row doesn't belong to a list.
				// See UIVirtualizationManager.UnloadSlotState.
				CellRow cellRow = rowToRemove as CellRow;
				if( cellRow != null )
				{
					CellList cells = cellRow.Cells;
					int cellsCount = cells.Count;
					for( int i = 0; i != cellsCount; i++ )
						cells.PromoteToStrongRef( i );
				}

				if( paintManager != null )
					paintManager.SuspendLayout();

				try
				{
					( ( Row )value ).ContainingList = null;
				}
				finally
				{
					// We need the Row's slot state to be valid for the UIVM to repaint correctly
					if( paintManager != null )
						paintManager.ResumeLayout();
				}
			}
		}

		/// <summary>
		/// The removed row gets -1, and rows from index onward, which each moved down by one, are
		/// renumbered. Example: removing index 1 from 4 rows leaves 3, and positions 1 and 2 get
		/// indexes 1 and 2.
		/// </summary>
		protected override void OnRemoveComplete( int index, object value )
		{
			( ( Row )value ).ContainingListIndex = -1;

			int count = this.Count;

			// Shuffle all indexes
			for( int i = index; i != count; i++ )
			{
				( ( Row )this.ListGetItem( i ) ).ContainingListIndex = i;
			}

			base.OnRemoveComplete( index, value );
		}

		#endregion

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
		/// Paintable returns the first paintable row and leaves the offset alone. Currentable adds
		/// 1 for each paintable row skipped because it cannot be current: two such rows before a
		/// currentable one add 2. Any other RowState, or no match, returns null.
		/// </summary>
		public Row GetFirstRow( RowState rowState, ref int paintIndexOffset )
		{
			switch( rowState )
			{
				case RowState.Paintable:
					{
						int sourceListCount = this.Count;
						for( int i = 0; i < sourceListCount; i++ )
						{
							Row row = this.ListGetItem( i ) as Row;
							if( row.GetPaintableAssumingParentIsPaintable() )
								return row;
						}
					}
					break;

				case RowState.Currentable:
					{
						int count = this.Count;
						for( int i = 0; i < count; i++ )
						{
							Row row = this.ListGetItem( i ) as Row;
							if( row.GetPaintableAssumingParentIsPaintable() )
							{
								if( row.CanBeCurrent )
									return row;

								paintIndexOffset++;
							}
						}
					}
					break;
			}
			return null;
		}

		/// <summary>
		/// Mirrors GetFirstRow from the end, subtracting 1 for each paintable row skipped in
		/// Currentable mode.
		/// </summary>
		public Row GetLastRow( RowState rowState, ref int paintIndexOffset )
		{
			switch( rowState )
			{
				case RowState.Paintable:
					{
						for( int i = this.Count - 1; i >= 0; i-- )
						{
							Row row = this.ListGetItem( i ) as Row;

							if( row.GetPaintableAssumingParentIsPaintable() )
								return row;
						}
					}
					break;

				case RowState.Currentable:
					{
						for( int i = this.Count - 1; i >= 0; i-- )
						{
							Row row = this.ListGetItem( i ) as Row;

							if( row.GetPaintableAssumingParentIsPaintable() )
							{
								if( row.CanBeCurrent )
									return row;

								paintIndexOffset--;
							}
						}
					}
					break;
			}

			return null;
		}

		/// <summary>
		/// The search starts after currentRow.ContainingListIndex, so the row must belong to this
		/// list. Paintable adds 1 for the row returned; Currentable adds 1 for every paintable row
		/// passed, the returned one included. Example: if the next paintable row cannot be current
		/// and the one after can, the offset grows by 2. When nothing matches, null is returned but
		/// increments already made stay.
		/// </summary>
		public Row GetNextRow( Xceed.Grid.GridElement currentElement, RowState rowState, ref int paintIndexOffset )
		{
			Row currentRow = currentElement as Row;
			if( currentRow == null )
				throw new ArgumentException( "currentElement must be a Row." );

			switch( rowState )
			{
				case RowState.Paintable:
					{
						int count = this.Count;
						for( int i = currentRow.ContainingListIndex + 1; i < count; i++ )
						{
							currentRow = this.ListGetItem( i ) as Row;

							if( currentRow.GetPaintableAssumingParentIsPaintable() )
							{
								paintIndexOffset++;

								return currentRow;
							}
						}
					}
					break;

				case RowState.Currentable:
					{
						int count = this.Count;
						for( int i = currentRow.ContainingListIndex + 1; i < count; i++ )
						{
							currentRow = this.ListGetItem( i ) as Row;

							if( currentRow.GetPaintableAssumingParentIsPaintable() )
							{
								paintIndexOffset++;

								if( currentRow.CanBeCurrent )
									return currentRow;
							}
						}
					}
					break;
			}

			return null;
		}

		/// <summary>
		/// Mirrors GetNextRow backward from the row's index, subtracting 1 per paintable row passed
		/// in the same way.
		/// </summary>
		public Row GetPreviousRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
		{
			Row currentRow = currentElement as Row;

			if( currentRow == null )
				throw new ArgumentException( "currentElement must be a Row." );

			switch( rowState )
			{
				case RowState.Paintable:
					{
						for( int i = currentRow.ContainingListIndex - 1; i >= 0; i-- )
						{
							currentRow = this.ListGetItem( i ) as Row;

							if( currentRow.GetPaintableAssumingParentIsPaintable() )
							{
								paintIndexOffset--;

								return currentRow;
							}
						}
					}
					break;

				case RowState.Currentable:
					{
						for( int i = currentRow.ContainingListIndex - 1; i >= 0; i-- )
						{
							currentRow = this.ListGetItem( i ) as Row;

							if( currentRow.GetPaintableAssumingParentIsPaintable() )
							{
								paintIndexOffset--;

								if( currentRow.CanBeCurrent )
									return currentRow;
							}
						}
					}
					break;
			}

			return null;
		}

		#endregion

		/// <summary>
		/// Calls through the IList interface are routed to this list's own Clear and RemoveAt.
		/// </summary>
		void IList.Clear()
		{
			this.Clear();
		}

		void IList.RemoveAt( int index )
		{
			this.RemoveAt( index );
		}
	}
}
