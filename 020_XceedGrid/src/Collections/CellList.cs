using System;
using System.Collections;

using Xceed.Utils;

namespace Xceed.Grid.Collections
{
	///	<summary>
	///	Represents a collection of <see cref="Xceed.Grid.Cell"/>.
	///	</summary>
	public class CellList : VirtualListBase
	{
		// Constructors
		internal CellList( CellRow parentRow, int initialCellCapacity )
			: this( parentRow, initialCellCapacity, false )
		{
		}

		internal CellList( CellRow parentRow, int initialCellCapacity, bool initCount )
			: base( initialCellCapacity, initCount )
		{
			if( parentRow == null )
				throw new System.ArgumentNullException( "parentRow" );

			m_parentRow = parentRow;
		}

		#region Public Methods

		///	<summary>
		///	Determines whether the collection contains a specific element.
		///	</summary>
		///	<param name="value">
		///	The element to locate in the collection.
		///	</param>
		///	<returns>
		///	<see langword="true"/> if the specified element is found in the collection, otherwise <see langword="false"/>.
		///	</returns>
		public bool Contains( Cell value )
		{
			return this.ListContains( value );
		}

		///	<summary>
		///	Searches for the specified element and returns the index of its first occurrence.
		///	</summary>
		///	<param name="value">
		///	The element to locate in the collection.
		///	</param>
		///	<returns>
		///	The zero-based index of the first occurrence of value in the collection, if found; otherwise, -1.
		///	</returns>
		public int IndexOf( Cell value )
		{
			return this.ListIndexOf( value );
		}

		///	<summary>
		///	Searches for the element with the specified
		/// <see cref="Xceed.Grid.Cell.FieldName">FieldName</see> and returns
		/// the index of its first occurrence.
		///	</summary>
		///	<param name="name">
		///	The <see cref="Xceed.Grid.Cell.FieldName">FieldName</see> of the
		/// Cell to be searched.
		///	</param>
		///	<returns>
		///	The zero-based index of the first occurrence of the Cell having
		/// the specified <see cref="Xceed.Grid.Cell.FieldName">FieldName</see>
		/// in the collection, if found; otherwise, -1.
		///	</returns>
		public int IndexOf( string name )
		{
			
			if( m_matchWithColumn && !m_parentRow.InBatchInitialization && ( m_parentRow.ParentGrid != null ) )
			{
				int columnIndex = m_parentRow.ParentGrid.Columns.IndexOf( name );

				if( columnIndex != -1 )
					return columnIndex;
			}

			int nbCells = this.Count;
			for( int i = 0; i != nbCells; i++ )
			{
				if( ( ( Cell )this.ListGetItem( i ) ).FieldName == name )
					return i;
			}

			return -1;
		}

		///	<summary>
		///	Gets the <see cref="Xceed.Grid.Cell"/> at the specified index.
		///	</summary>
		///	<param name="index">
		///	The zero-based index of the Cell to get.
		///	</param>
		public Cell this[ int index ]
		{
			get
			{
				return ( Cell )this.ListGetItem( index );
			}
		}

		///	<summary>
		///	Gets the <see cref="Xceed.Grid.Cell"/> having the specified
		/// <see cref="Xceed.Grid.Cell.FieldName">FieldName</see>.
		///	</summary>
		///	<param name="name">
		///	The <see cref="Xceed.Grid.Cell.FieldName">FieldName</see> of the
		/// Cell to get.
		///	</param>
		///	<value>
		///	The Cell having the specified name, if found; otherwise, <see langword="null"/>.
		///	</value>
		public Cell this[ string name ]
		{
			get
			{
				if( name == null )
					throw new System.ArgumentNullException( "name" );

				int index = this.IndexOf( name );

				if( index == -1 )
					return null;

				return this[ index ];
			}
		}

		///	<overload>
		///	Removes an element at a specified index or with a specified value
		/// from the collection.
		///	</overload>
		///	<summary>
		///	Removes an element at the specified index.
		///	</summary>
		///	<param name="index">
		///	The zero-based index of the element to remove.
		///	</param>
		public void RemoveAt( int index )
		{
			this.ListRemoveAt( index );
		}

		/// <summary>
		///	Inserts an element into the collection at the specified index.
		///	</summary>
		///	<param name="index">
		/// The zero-based index at which Cell should be inserted.
		///	</param>
		///	<param name="value">
		/// The Cell to insert.
		///	</param>
		public void Insert( int index, Cell value )
		{
			this.ListInsert( index, value );
		}

		///	<summary>
		///	Removes the first occurrence of a specific object from the collection.
		///	</summary>
		///	<param name="value">
		/// The Cell to remove from the collection.
		///	</param>
		public void Remove( Cell value )
		{
			this.ListRemove( value );
		}

		///	<summary>
		///	Removes all elements from the collection.
		///	</summary>
		public void Clear()
		{
			this.ListClear();
		}

		///	<summary>
		///	Adds an element with the provided <see cref="Xceed.Grid.Cell"/> at
		/// the end of the <see cref="Xceed.Grid.Collections.CellList"/>.
		///	</summary>
		///	<param name="value">
		///	The object to be added at the end of the
		/// <see cref="Xceed.Grid.Collections.CellList"/>.
		///	</param>
		///	<returns>
		///	The index at which the value has been added.
		///	</returns>
		public int Add( Cell value )
		{
			return this.ListAdd( value );
		}
		#endregion

		#region IList Members

		///	<summary>
		///	Gets a value indicating whether the collection has a fixed size.
		///	</summary>
		///	<value>
		///	<see langword="true"/> unless the parent row is in batch initialization.
		///	</value>
		public override bool IsFixedSize
		{
			get
			{
				return !m_parentRow.InBatchInitialization;
			}
		}

		///	<summary>
		///	Gets a value indicating whether the collection is read-only.
		///	</summary>
		///	<value>
		///	<see langword="true"/> unless the parent row is in batch initialization.
		///	</value>
		public override bool IsReadOnly
		{
			get
			{
				return !m_parentRow.InBatchInitialization;
			}
		}

		#endregion

		#region VirtualListBase overriden methods

		protected override object CreateItemFromTemplate( int index )
		{
			//Rebuild the cell locally based on the cell structure of the template
			DetailGrid grid = m_parentRow.ParentGrid;
			if( grid == null )
				throw new System.InvalidOperationException( "An attempt was made to create a cell when its parent row is not part of a grid." );

			Column column = grid.Columns[ index ];
			Cell cell = null;

			CellRow templateRow = m_parentRow.Template as CellRow;
			if( templateRow != null )
			{
				if( grid.GetRootGrid().SynchronizeDetailGridsToUse )
				{
					Cell templateCell = templateRow.Cells.ListGetItem( index ) as Cell;
					cell = templateCell.CreateInstance();
				}
				else
				{
					Cell templateCell = templateRow.Cells[ column.FieldName ];

					if( templateCell != null )
						cell = templateCell.CreateInstance();
					else
						cell = m_parentRow.CreateCell( column );
				}
			}
			else
			{
				cell = m_parentRow.CreateCell( column );
			}

			cell.SetParentRow( m_parentRow );
			cell.SetParentColumn( column );

			return cell;
		}

		protected override void OnItemCreatedFromTemplate( int index )
		{
			base.OnItemCreatedFromTemplate( index );

			Cell cell = this.GetRawItem( index ) as Cell;

			if( cell == null )
				return;

			DetailGrid grid = m_parentRow.ParentGrid;
			if( grid == null )
				throw new System.InvalidOperationException( "An attempt was made to create a cell when its parent row is not part of a grid." );

			MasterGrid rootGrid = grid.GetRootGrid();

			UIVirtualizationMode rootUIVirtualizationMode = UIVirtualizationMode.None;
			if( rootGrid != null )
				rootUIVirtualizationMode = rootGrid.UIVirtualizationMode;

			if( rootUIVirtualizationMode == UIVirtualizationMode.None )
				this.PromoteToStrongRef( index );

			Column column = grid.Columns[ index ];
			bool shouldSendCellValueChangedEvent = true;
			
			if( m_parentRow is DataRow )
			{
				if( column is DataBoundColumn )
				{
					cell.InvokeOnValueChanged( false );
				}

				if( grid.DataManager.InCreateDataRows && ( rootGrid != null ) && ( rootUIVirtualizationMode == UIVirtualizationMode.None ) )
					shouldSendCellValueChangedEvent = false;
			}

			if( shouldSendCellValueChangedEvent )
				cell.OnSiblingValueChanged( System.EventArgs.Empty );
		}

		///	<summary>
		///	Checks any custom requirements for the specified value.
		///	</summary>
		///	<param name="value">
		///	The object to validate.
		///	</param>
		protected override void OnValidate( object value )
		{
			base.OnValidate( value );

			if( !m_parentRow.CellType.IsAssignableFrom( value.GetType() ) )
				throw new System.ArgumentException( "The cell must be of type : " + m_parentRow.CellType.ToString() + ".", "value" );

		}

		///	<summary>
		///	Performs additional custom processes before inserting a new
		/// element into the <see cref="Xceed.Grid.Collections.CellList"/>
		/// instance.
		///	</summary>
		///	<param name="index">
		///	The zero-based index at which to insert value.
		///	</param>
		///	<param name="value">
		///	The new value of the element at index.
		///	</param>
		///	<param name="cancel">
		///	Whether or not the operation should be cancelled.
		///	</param>
		protected override void OnInsert( ref int index, object value, ref bool cancel )
		{
			Cell cell = ( Cell )value;

			if( !m_parentRow.InBatchInitialization )
				throw new System.InvalidOperationException( "An attempt was made to add a cell to a CellList when its parent row is not in batch initialisation." );

			if( cell.ParentRow != null )
				throw new System.InvalidOperationException( "An attempt was made to add a cell which already belongs to a row to a CellList." );

			if( !cell.Initialized )
			{
				//Delay the insertion operation until the cell is initialized.
				cell.FuturContainingList = this;
				cancel = true;
				return;
			}

			int cellCount = this.Count;
			bool unlinkedCellsExists = ( m_matchWithColumn ? cellCount != m_firstUnlinkedCellIndex : true );

			//"Bind" the cell to an existing column, if possible.
			if( unlinkedCellsExists )
			{
				int existingCellIndex = -1;

				if( !m_matchWithColumn )
				{
					//we can use the IndexOf(name) safely, because it will not use the m_parentRow.ParentGrid.Columns.IndexOf(name),
					//since we know that match with column is false
					existingCellIndex = this.IndexOf( cell.FieldName );
				}
				else
				{
#if DEBUG
					System.Diagnostics.Debug.Assert( m_firstUnlinkedCellIndex >= 0 && m_firstUnlinkedCellIndex < cellCount );
#endif
					string fieldname = cell.FieldName;

					for( int i = cellCount - 1; i >= m_firstUnlinkedCellIndex; i-- )
					{
						if( this[ i ].FieldName == fieldname )
						{
							existingCellIndex = i;
							break;
						}
					}
				}

				if( existingCellIndex != -1 )
				{
					Cell existingCell = this[ existingCellIndex ];

#if DEBUG
					System.Diagnostics.Debug.Assert( m_matchWithColumn ? existingCell.ParentColumn != null : true );
#endif

					cell.SetParentColumn( existingCell.ParentColumn );
					existingCell.SetParentColumn( null );
					this.InternalRemoveAt( existingCellIndex );

					Column column = cell.ParentColumn;

					if( m_matchWithColumn && column != null )
						this.InternalInsert( column.Index, cell );
					else
						this.InternalAdd( cell );

					cancel = true;
				}
			}

			if( !cancel )
				base.OnInsert( ref index, value, ref cancel );
		}

		protected override void OnPlaceHolderInserted( int index )
		{
			this.UpdateFirstUnlinkedCellIndex( index );
		}

		protected override void OnPlaceHolderRemoved( int index )
		{
			if( index < m_firstUnlinkedCellIndex )
				m_firstUnlinkedCellIndex--;
		}

		///	<summary>
		///	Unlinked cells can exist in the CellList only when it 'matches' with the Columns. When adding
		///	a cell to the CellList, based on the index of the Cell to insert, our work can be drastically
		///	reduced. If the index is not the first position, we basically know we need to search for
		///	existing Column and/or Cell in the CellList.
		///	According to the index, we can safely assume we will add Cells without 'harassing'
		///	our Columns PropertyDescriptorCollection.
		///	</summary>
		private void UpdateFirstUnlinkedCellIndex( int index )
		{
			if( !m_matchWithColumn )
				return;

			m_firstUnlinkedCellIndex++;
		}

#pragma warning disable 618
		internal int FindUnlinkedColumnIndex( string fieldname )
		{
			int nbCells = this.Count;

#pragma warning disable 618 //obsolete warning
			for( int i = 0; i != nbCells; i++ )
#pragma warning restore 618
			{
				Cell cell = this.GetRawItem( i ) as Cell;

				if( ( cell != null ) && ( cell.FieldName == fieldname ) )
					return i;
			}
			return -1;
		}
#pragma warning restore 618

		internal void CleanUpUnlinkedWeakCells()
		{
			for( int i = this.Count - 1; i >= m_firstUnlinkedCellIndex; i-- )
			{
                if( this.GetRawItem( i ) is Cell )
                    continue;

                this.InternalRemoveAt( i );
            }
		}

        protected override void OnInsertComplete( int index, object value )
		{
			Cell cell = ( Cell )value;
			Column column = cell.ParentColumn;

			if( column != null )
			{
				//Since this cell has a 'match' with the Columns, work has to done here.
				this.UpdateFirstUnlinkedCellIndex( index );
			}

			base.OnInsertComplete( index, value );

			//Since there is not matching column/cell, we do not want to
			//'pollute' the cell collection with a bunch of weakRef.
			this.PromoteToStrongRef( index );

			cell.SetParentRow( m_parentRow );
		}

		///	<summary>
		///	Performs additional custom processes before removing an element from
		/// the <see cref="Xceed.Grid.Collections.CellList"/> instance.
		///	</summary>
		///	<param name="index">
		///	The zero-based index at which value can be found.
		///	</param>
		///	<param name="value">
		///	The value of the element to remove from index.
		///	</param>
		///	<param name="cancel">
		///	Whether or not the operation should be cancelled.
		///	</param>
		protected override void OnRemove( int index, object value, ref bool cancel )
		{
			if( !m_parentRow.InBatchInitialization )
				throw new System.InvalidOperationException( "An attempt was made to remove a cell from a CellList when its parent row is not in batch initialisation." );

			base.OnRemove( index, value, ref cancel );
		}

		///	<summary>
		///	Performs additional custom processes after removing an element from
		/// the <see cref="Xceed.Grid.Collections.CellList"/> instance.
		///	</summary>
		///	<param name="index">
		///	The zero-based index at which value can be found.
		///	</param>
		///	<param name="value">
		///	The value of the element to remove from index.
		///	</param>
		protected override void OnRemoveComplete( int index, object value )
		{
			Cell cell = ( Cell )value;

			if( cell != null )
			{
				// must remove the parent column before updating the indexes.
				if( cell.ParentColumn != null )
				{
					cell.SetParentColumn( null );

					m_matchWithColumn = false;
					m_firstUnlinkedCellIndex = 0;
				}

				cell.SetParentRow( null );
			}
			
			if( index < m_firstUnlinkedCellIndex )
				m_firstUnlinkedCellIndex--;

			base.OnRemoveComplete( index, value );
		}

		
		///	<summary>
		///	Performs additional custom Sets before setting a value in the
		/// <see cref="Xceed.Grid.Collections.CellList"/> instance.
		///	</summary>
		///	<param name="index">
		///	The zero-based index at which value can be found.
		///	</param>
		///	<param name="oldValue">
		///	The value to replace with newValue.
		///	</param>
		///	<param name="newValue">
		///	The new value of the element at index.
		///	</param>
		///	<param name="cancel">
		///	Whether or not the operation should be cancelled.
		///	</param>
		protected override void OnSet( int index, object oldValue, object newValue, ref bool cancel )
		{
			throw new NotSupportedException( "The indexer is not supported by a CellList object." );
		}

		///	<summary>
		///	Performs additional custom processes before clearing the contents of
		/// the <see cref="Xceed.Grid.Collections.CellList"/> instance.
		///	</summary>
		///	<param name="cancel">
		///	Whether or not the operation should be cancelled.
		///	</param>
		protected override void OnClear( ref bool cancel )
		{
			if( !m_parentRow.InBatchInitialization )
				throw new System.InvalidOperationException( "An attempt was made to clear a CellList when its parent row is not in batch initialisation." );

			m_matchWithColumn = false;

			for( int i = this.Count - 1; i >= 0; i-- )
			{
				Cell item = this[ i ];

				item.SetParentColumn( null );
				item.SetParentRow( null );
			}

			m_firstUnlinkedCellIndex = 0;

			if( !cancel )
				base.OnClear( ref cancel );
		}
		#endregion

		#region INTERNAL AND PRIVATE MEMBERS

		#region Internal properties
		internal bool MatchWithColumn
		{
			get
			{
				return m_matchWithColumn;
			}
			set
			{
				m_matchWithColumn = value;
			}
		}

		internal int FirstUnlinkedCellIndex
		{
			get
			{
				return m_firstUnlinkedCellIndex;
			}
			set
			{
				m_firstUnlinkedCellIndex = value;
			}
		}
		#endregion Internal properties

#pragma warning disable 618
		#region Internal methods
		internal void DetachCellsFromColumns()
		{
			this.MatchWithColumn = false;
			this.FirstUnlinkedCellIndex = 0;

			int nbCells = this.Count;

#pragma warning disable 618 //obsolete warning
			for( int i = 0; i < nbCells; i++ )
#pragma warning restore 618
			{
				Cell objCell = this.GetRawItem( i ) as Cell;

				if( objCell != null )
					objCell.SetParentColumn( null );
			}
		}

		internal int GetIndexFromColumn( Column column )
		{
			for( int i = this.Count - 1; i >= 0; i-- )
			{
				if( this[ i ].ParentColumn == column )
					return i;
			}

			return -1;
		}

		internal void Move( int oldIndex, int newIndex )
		{
			if( ( oldIndex < 0 ) || ( oldIndex >= this.Count ) )
				throw new ArgumentOutOfRangeException( "oldIndex", oldIndex, "The index must be greater than or equal to 0 and less than Count." );

			if( ( newIndex < 0 ) || ( newIndex > this.Count ) )
				throw new ArgumentOutOfRangeException( "newIndex", newIndex, "The index must be greater than or equal to 0 and less than or equal to Count." );

			if( oldIndex == newIndex )
				return;

#pragma warning disable 618 //isWeakRef is OBSOLETE, but replacement method is NOT !
			bool isWeakRef;

			Cell cell = this.GetRawItem( oldIndex, out isWeakRef ) as Cell;

#pragma warning restore 618
			ArrayRemoveAt( oldIndex );
			if( ( cell != null ) && ( isWeakRef != false ) )
				ArrayInsert( newIndex, new WeakReference( cell ) ); //Using isWeakRef simplify dispose so all no null item are weakref.
			else
				ArrayInsert( newIndex, cell );

			if( m_matchWithColumn )
			{
				if( ( oldIndex >= m_firstUnlinkedCellIndex ) && ( newIndex < m_firstUnlinkedCellIndex ) )
					m_firstUnlinkedCellIndex++;
				else if( ( newIndex >= m_firstUnlinkedCellIndex ) && ( oldIndex < m_firstUnlinkedCellIndex ) )
					m_firstUnlinkedCellIndex--;
			}
		}
		#endregion Internal methods
#pragma warning restore 618

		#region Internal methods overriden for pre-conditions checks
		internal new int InternalAdd( Cell cell )
		{
			return base.InternalAdd( cell );
		}

		internal new void InternalInsert( int index, Cell cell )
		{
			base.InternalInsert( index, cell );
		}

		internal new void InternalRemoveAt( int index )
		{
			base.InternalRemoveAt( index );
		}

		internal void ArraySetItem( int index, Cell cell )
		{
			this.Array[ index ] = new WeakReference( cell );
		} 
		#endregion
		#region Private members

		private CellRow m_parentRow;
		private int m_firstUnlinkedCellIndex;
		private bool m_matchWithColumn;
		#endregion Private members

		#endregion INTERNAL AND PRIVATE MEMBERS
	}
}
