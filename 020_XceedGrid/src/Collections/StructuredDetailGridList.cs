using System;
using System.Data;

namespace Xceed.Grid.Collections
{
	// StructuredDetailGridList is used in DataRow.
	internal class StructuredDetailGridList : ReadOnlyDetailGridList, IStructuredList
	{
		/// <summary>
		/// Created in the constructor and never replaced, so every IStructuredList member below can
		/// forward to it without a null check.
		/// </summary>
		private IStructuredListImpl m_structuredListImpl = null;

		internal StructuredDetailGridList( DataRow parentDataRow )
		{
			m_structuredListImpl = new IStructuredListImpl( StructuredListType.DetailGrid, parentDataRow );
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
			// Detail grids are visited in list order and the first one that yields a row wins; a
			// grid whose own paintable flag is false is skipped entirely, whatever its rows say.
			int count = this.Count;

			for( int i = 0; i < count; i++ )
			{
				DetailGrid detailGrid = this.ListGetItem( i ) as DetailGrid;

				if( detailGrid.GetPaintableAssumingParentIsPaintable() )
				{
					Row firstRow = detailGrid.GetFirstRow( rowState, ref paintIndexOffset );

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
			// Mirror of GetFirstRow: walks from the last detail grid back to the first and returns
			// the first row found.
			int count = this.Count;

			for( int i = count - 1; i >= 0; i-- )
			{
				DetailGrid detailGrid = this.ListGetItem( i ) as DetailGrid;

				if( detailGrid.GetPaintableAssumingParentIsPaintable() )
				{
					Row lastRow = detailGrid.GetLastRow( rowState, ref paintIndexOffset );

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
		/// <param name="currentElement">The GridElement where the research will start. Must be a Row or a DetailGrid.</param>
		/// <param name="rowState">The RowState criterea of the Row to return.</param>
		/// <param name="paintIndexOffset">The paintIndexOffset that the returned Row's Cells should have when painted if it was the currentRow for example.</param>
		/// <returns>Returns the next Row after sibling of currentElement, or null if no such Row exists.</returns>
		public Row GetNextRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
		{
			// Only a DetailGrid of this list is accepted; a Row or any other element throws, even
			// though the summary also names Row.
			DetailGrid detailGrid = currentElement as DetailGrid;
			if( detailGrid == null )
				throw new ArgumentException( "currentElement must be a DetailGrid." );

			int count = this.Count;

			// Starts at the sibling after currentElement. If currentElement is not in this list
			// ListIndexOf gives -1 and the scan starts at index 0.
			for( int i = this.ListIndexOf( detailGrid ) + 1; i < count; i++ )
			{
				detailGrid = this.ListGetItem( i ) as DetailGrid;

				if( detailGrid.GetPaintableAssumingParentIsPaintable() )
				{
					Row firstRow = detailGrid.GetFirstRow( rowState, ref paintIndexOffset );

					if( firstRow != null )
					{
						// The offset is bumped once more for crossing into the next detail grid,
						// after the child has applied its own offset; for example 0 becomes 1 when
						// the first row of the next grid is returned.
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
		/// <param name="currentElement">The GridElement where the research will start. Must be a Row or a DetailGrid.</param>
		/// <param name="rowState">The RowState criterea of the Row to return.</param>
		/// <param name="paintIndexOffset">The paintIndexOffset that the returned Row's Cells should have when painted if it was the currentRow for example.</param>
		/// <returns>Returns the previous Row before the GridElement passed in parameter.</returns>
		public Row GetPreviousRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
		{
			DetailGrid detailGrid = currentElement as DetailGrid;
			if( detailGrid == null )
				throw new ArgumentException( "currentElement must be a DetailGrid." );

			// Walks backwards from the sibling before currentElement; when currentElement is the
			// first grid the loop does not run and null is returned.
			for( int i = this.ListIndexOf( detailGrid ) - 1; i >= 0; i-- )
			{
				detailGrid = this.ListGetItem( i ) as DetailGrid;

				if( detailGrid.GetPaintableAssumingParentIsPaintable() )
				{
					Row lastRow = detailGrid.GetLastRow( rowState, ref paintIndexOffset );

					if( lastRow != null )
					{
						// Symmetric to GetNextRow: one extra step back for crossing into the
						// previous detail grid.
						paintIndexOffset--;

						return lastRow;
					}
				}
			}

			return null;
		}

		#endregion

		#endregion

		#region ListBase overrides

		protected override void OnSet( int index, object oldValue, object newValue, ref bool cancel )
		{
			// Items may only be added or removed, never replaced, so that Index and ContainingList
			// on each DetailGrid stay in step with its position.
			throw new NotSupportedException( "The indexer is not supported by a StructuredGroupList object." );
		}

		protected override void OnClear( ref bool cancel )
		{
			// Detaches every detail grid before the base clear so that none keeps pointing at this
			// list or at a stale index.
			int count = this.Count;
			for( int i = count - 1; i >= 0; i-- )
			{
				DetailGrid detailGrid = this[ i ];
				detailGrid.ContainingList = null;
				detailGrid.Index = -1;
			}

			base.OnClear( ref cancel );
		}

		protected override void OnInsertComplete( int index, object value )
		{
			// Index and ContainingList are set only after the base insert has completed, so the
			// grid's back-pointers always describe a position it really holds.
			base.OnInsertComplete( index, value );

			DetailGrid detailGrid = value as DetailGrid;
			detailGrid.Index = index;
			detailGrid.ContainingList = this;
		}

		protected override void OnRemoveComplete( int index, object value )
		{
			// Back-pointers are reset before the base notification, so code reacting to the
			// removal already sees the grid as detached.
			DetailGrid detailGrid = value as DetailGrid;
			detailGrid.ContainingList = null;
			detailGrid.Index = -1;

			base.OnRemoveComplete( index, value );
		}

		#endregion

		// excluding a child master grid thru the ParentMasterGrid/SubGrids relation breaks the structure...
		// add a method that won't raise the event.
		internal void ClearWithoutRaisingEvent( bool parentDataRowPaintable, MasterGrid rootGrid )
		{
			// An empty list does nothing: no repaint bracket is opened and no selection is
			// touched.
			int count = this.Count;
			if( count > 0 )
			{
				Row firstRow = null;
				Row lastRow = null;

				if( parentDataRowPaintable )
				{
					// Get the first and last row of this collection, along with the previous/next
					// row we have to update if the Details are no more paintable
					int paintIndexOffset = 0;
					// The rows that border this block, one before its first paintable row and one
					// after its last, are captured while the grids are still attached; once
					// removed they can no longer be navigated to.
					firstRow = this.GetFirstRow( RowState.Paintable, ref paintIndexOffset );
					if( ( firstRow != null ) && ( rootGrid != null ) )
					{
						firstRow = rootGrid.GetPreviousGridRow( firstRow, RowState.Paintable, ref paintIndexOffset );

						lastRow = this.GetLastRow( RowState.Paintable, ref paintIndexOffset );
						// Uses the same paintIndexOffset that was advanced while locating
						// firstRow, so the offsets accumulate along the walk.
						lastRow = rootGrid.GetNextGridRow( lastRow, RowState.Paintable, ref paintIndexOffset );
					}
				}

				// Stop repainting until we are done with all the updates to SlotState.
				if( rootGrid != null )
					rootGrid.GridControl.PaintManager.BeginChangePaintableRowState();

				try
				{
					// Removes from the end so the indexes of items not yet visited stay valid
					// while ArrayRemoveAt shrinks the array.
					for( int i = count - 1; i >= 0; i-- )
					{
						DetailGrid detailGrid = this[ i ];

						// Paintable state is only updated for grids that were actually visible;
						// hidden grids have no painted rows to invalidate.
						if( parentDataRowPaintable && detailGrid.GetPaintableAssumingParentIsPaintable() )
						{
							detailGrid.UpdatePaintableStateOfAllRowsOnVisibleChanged( false, firstRow, lastRow );
						}

						detailGrid.ResetContainingListWithoutRaisingEvent( true );
						// ArrayRemoveAt bypasses OnRemove and OnRemoveComplete, so the detach work
						// is done by ResetContainingListWithoutRaisingEvent on the line before.
						this.ArrayRemoveAt( i );

						if( rootGrid != null )
						{
							RowList selectedRows = rootGrid.SelectedRows;
							// Remove the rows from that Grid List from the selection (in case this structure is attached to a SingleRow).
							for( int j = selectedRows.Count - 1; j >= 0; j-- )
							{
								// A row whose root grid is now null has been cut off from the tree
								// and must not stay selected.
								if( selectedRows[ j ].GetRootGrid() == null )
									selectedRows.RemoveAt( j );
							}
						}
					}
				}
				finally
				{
					// All SlotState were updated, we are ready to repaint correctly.
					if( rootGrid != null )
						rootGrid.GridControl.PaintManager.EndChangePaintableRowState( firstRow );
				}
			}
		}
	}
}
