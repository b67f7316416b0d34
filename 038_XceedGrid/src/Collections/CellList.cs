/*
 * Holds a CellRow's cells as a virtual list whose slots can be filled on demand, one per grid
 * column, from the row's template or the row's own CreateCell. While m_matchWithColumn is true,
 * slots below m_firstUnlinkedCellIndex line up with the grid's columns and the rest hold cells
 * with no column; the insert, remove and placeholder hooks move that boundary, and removing a
 * column-bound cell or clearing turns matching off. Insert, remove and clear are accepted only
 * while the parent row is in batch initialization, and an inserted cell may take over a same-named
 * existing cell and its column. Slots may hold a cell directly or through a WeakReference, and
 * Move keeps a weak slot weak.
 */
using System;

using Xceed.Grid;

namespace Xceed.Grid.Collections
{
  public class CellList : Xceed.Utils.Collections.VirtualListBase
  {
    #region CONSTRUCTORS

    internal CellList( CellRow parentRow, int initialCellCapacity )
      : this( parentRow, initialCellCapacity, false )
    {
    }

    /// <summary>
    /// parentRow is required because every hook reads its batch state, grid, template or cell type.
    /// </summary>
    internal CellList( CellRow parentRow, int initialCellCapacity, bool initCount )
      : base( initialCellCapacity, initCount )
    {
      if( parentRow == null )
        throw new ArgumentNullException( "parentRow" );

      m_parentRow = parentRow;
    }

    #endregion

    #region PUBLIC INTERFACE

    #region Contains Method

    // Search through all Cells (included the unlinked ones)
    public bool Contains( Cell value )
    {
      return this.ListContains( value );
    }
    #endregion

    #region IndexOf Methods

    // Search through all Cells (included the unlinked ones)
    public int IndexOf( Cell value )
    {
      return this.ListIndexOf( value );
    }

    /// <summary>
    /// While cells line up with columns, a grid column index is also the cell index, so the column
    /// lookup answers first; otherwise, or when no column matches, cells are scanned in order and
    /// the first with an equal FieldName (ordinal, case-sensitive ==) wins, -1 if none.
    /// </summary>
    public int IndexOf( string name )
    {
      if( m_matchWithColumn && ( !m_parentRow.InBatchInitialization ) && ( m_parentRow.ParentGrid != null ) )
      {
        int result = m_parentRow.ParentGrid.Columns.IndexOf( name );

        if( result != -1 )
          return result;
      }

      int count = this.Count;

      for( int i = 0; i != count; i++ )
      {
        Cell cell = (Xceed.Grid.Cell)this.ListGetItem( i );

        if( cell.FieldName == name )
          return i;
      }

      return -1;
    }

    #endregion

    #region this[ int index ] Property

    public Cell this[ int index ]
    {
      get
      {
        return (Cell)this.ListGetItem( index );
      }
    }
    #endregion

    #region this[ string name ] Property

    /// <summary>
    /// A null name is rejected up front; an unknown name yields null instead of throwing.
    /// </summary>
    public Cell this[ string name ]
    {
      get
      {
        if( name == null )
          throw new ArgumentNullException( "name" );

        int index = this.IndexOf( name );

        if( index == -1 )
          return null;

        return this[ index ];
      }
    }
    #endregion

    #region RemoveAt Method

    public void RemoveAt( int index )
    {
      this.ListRemoveAt( index );
    }
    #endregion

    #region Insert Method

    public void Insert( int index, Cell value )
    {
      this.ListInsert( index, value );
    }
    #endregion

    #region Remove Method

    public void Remove( Cell value )
    {
      this.ListRemove( value );
    }
    #endregion

    #region Clear Method

    public void Clear()
    {
      this.ListClear();
    }
    #endregion

    #region Add Method

    public int Add( Cell value )
    {
      return this.ListAdd( value );
    }
    #endregion

    #region IsFixedSize Property

    /// <summary>
    /// Both properties report the list as fixed and read-only outside batch initialization,
    /// matching the guards in OnInsert, OnRemove and OnClear.
    /// </summary>
    public override bool IsFixedSize
    {
      get
      {
        return !m_parentRow.InBatchInitialization;
      }
    }
    #endregion

    #region IsReadOnly Property

    public override bool IsReadOnly
    {
      get
      {
        return !m_parentRow.InBatchInitialization;
      }
    }
    #endregion
    #endregion

    #region PROTECTED INTERFACE
    #region CreateItemFromTemplate Method

    /// <summary>
    /// index is a column index and the new cell is bound to Columns[index]. With a CellRow
    /// template, synchronized detail grids copy the template cell at the same position; otherwise
    /// the template cell with the same field name is copied, falling back to the row's CreateCell
    /// when the template lacks one. Without a template the row creates the cell.
    /// </summary>
    protected override object CreateItemFromTemplate( int index )
    {
      DetailGrid containingGrid = m_parentRow.ParentGrid;

      if( containingGrid == null )
        throw new InvalidOperationException( "An attempt was made to create a cell when its parent row is not part of a grid." );

      Column newCellColumn = containingGrid.Columns[ index ];
      Cell newCell = null;

      CellRow templateRow = m_parentRow.Template as CellRow;

      if( templateRow != null )
      {
        if( containingGrid.GetRootGrid().SynchronizeDetailGridsToUse == true )
        {
          newCell = ( templateRow.Cells.ListGetItem( index ) as Cell ).CreateInstance();
        }
        else
        {
          Cell templateCell = templateRow.Cells[ newCellColumn.FieldName ];

          if( templateCell != null )
            newCell = templateCell.CreateInstance();
          else
            newCell = m_parentRow.CreateCell( newCellColumn );
        }
      }
      else
      {
        newCell = m_parentRow.CreateCell( newCellColumn );
      }

      newCell.SetParentRow( m_parentRow );
      newCell.SetParentColumn( newCellColumn );

      return newCell;
    }

    protected override void OnItemCreatedFromTemplate( int index )
    {
      base.OnItemCreatedFromTemplate( index );

      Cell cell = this.GetRawItem( index ) as Cell;

      if( cell == null )
        return;

      // We need to keep a strong ref on Cells that are lazily created from a template
      // to prevent them from being collected.

      bool raiseOnValueChanged = true;
      DetailGrid grid = m_parentRow.ParentGrid;

      if( grid == null )
        throw new InvalidOperationException( "An attempt was made to create a cell when its parent row is not part of a grid." );

      MasterGrid rootGrid = grid.GetRootGrid();

      UIVirtualizationMode virtualizationMode = UIVirtualizationMode.None;

      if( rootGrid != null )
        virtualizationMode = rootGrid.UIVirtualizationMode;

      if( virtualizationMode == UIVirtualizationMode.None )
        this.PromoteToStrongRef( index );

      Column column = grid.Columns[ index ];

      // Data rows evaluate cells of data-bound columns at creation; the sibling notification is
      // skipped only when the data manager is creating rows under a root grid with virtualization
      // off, and is raised in every other case.
      if( m_parentRow is DataRow )
      {
        //Always evaluate the cell only when it represents a BindColumn.
        if( column is DataBoundColumn )
          cell.InvokeOnValueChanged( false );

        if( grid.DataManager.InCreateDataRows && rootGrid != null && virtualizationMode == UIVirtualizationMode.None )
        {
          // We don't need to relink referencing cells, because newly created master rows cannot have detail rows.

          raiseOnValueChanged = false;
        }
      }

      if( raiseOnValueChanged )
        cell.OnSiblingValueChanged( EventArgs.Empty );
    }

    protected override void OnValidate( object value )
    {
      base.OnValidate( value );

      // The cell's runtime type must be the row's CellType or derive from it.
      if( !m_parentRow.CellType.IsAssignableFrom( value.GetType() ) )
        throw new ArgumentException( "The cell must be of type : " + m_parentRow.CellType.ToString() + ".", "value" );
    }

    protected override void OnInsert( ref int index, object value, ref bool cancel )
    {
      Cell cell = (Cell)value;

      if( !m_parentRow.InBatchInitialization )
        throw new System.InvalidOperationException( "An attempt was made to add a cell to a CellList when its parent row is not in batch initialisation." );

      if( cell.ParentRow != null )
        throw new System.InvalidOperationException( "An attempt was made to add a cell which already belongs to a row to a CellList." );

      // A cell that has not finished initializing is not inserted now: it records this list in
      // FuturContainingList and the insert is cancelled.
      if( !cell.Initialized )
      {
        cell.FuturContainingList = this;
        cancel = true;
        return;
      }

      int count = this.Count;

      // The same-name search runs when matching is off, or when matching is on and unlinked cells
      // exist. Example: with matching on, Count 3 and m_firstUnlinkedCellIndex 3 there are no
      // unlinked cells, so the insert proceeds normally.
      if( ( !m_matchWithColumn ) || ( count != m_firstUnlinkedCellIndex ) )
      {
        int unlinkedcellIndex = -1;

        // ...first try to preserve the index of unbound cells (see bug 2427)
        if( !this.m_matchWithColumn )
        {
          unlinkedcellIndex = this.IndexOf( cell.FieldName );
        }
        else
        {
          // try to find the proper index only if there are unlinked cells
          string fieldName = cell.FieldName;

          // Scans only the unlinked tail, from the end, so the last same-named unlinked cell is
          // chosen.
          for( int i = count - 1; i >= m_firstUnlinkedCellIndex; i-- )
          {
            if( this[ i ].FieldName == fieldName )
            {
              unlinkedcellIndex = i;
              break;
            }
          }
        }

        // ...or match the 'proper' unlinked cell
        if( unlinkedcellIndex != -1 )
        {
          // The incoming cell takes over the old cell's column while the old cell is unbound and
          // dropped; the replacement goes to its column's index when matching is on and it has a
          // column, otherwise it is appended, and the normal insert is cancelled.
          Cell existingUnlinkedCell = this[ unlinkedcellIndex ];

          cell.SetParentColumn( existingUnlinkedCell.ParentColumn );
          existingUnlinkedCell.SetParentColumn( null );

          this.InternalRemoveAt( unlinkedcellIndex );

          Column cellColumn = cell.ParentColumn;

          if( this.m_matchWithColumn && ( cellColumn != null ) )
            this.InternalInsert( cellColumn.Index, cell );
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

    /// <summary>
    /// Removing a placeholder before the boundary shifts it down by one; one at or after it leaves
    /// the boundary alone.
    /// </summary>
    protected override void OnPlaceHolderRemoved( int index )
    {
      if( index < m_firstUnlinkedCellIndex )
        m_firstUnlinkedCellIndex--;
    }

    private void UpdateFirstUnlinkedCellIndex( int index )
    {
      if( !this.m_matchWithColumn )
        return;

      m_firstUnlinkedCellIndex++;
    }

    /// <summary>
    /// Unlike IndexOf(string), this reads raw slots, skips those that yield no cell and never
    /// consults the grid's columns; it returns the first match or -1.
    /// </summary>
    internal int FindUnlinkedColumnIndex( string fieldname )
    {
      int count = this.Count;

      for( int i = 0; i != count; i++ )
      {
        Cell cell = this.GetRawItem( i ) as Cell;

        if( ( cell != null ) && ( cell.FieldName == fieldname ) )
          return i;
      }

      return -1;
    }

    /// <summary>
    /// Walks backward to m_firstUnlinkedCellIndex so each removal only shifts slots already
    /// visited; only slots yielding no cell are removed and the column-aligned range is never
    /// touched.
    /// </summary>
    internal void CleanUpUnlinkedWeakCells()
    {
      for( int i = this.Count - 1; i >= m_firstUnlinkedCellIndex; i-- )
      {
        Cell cell = this.GetRawItem( i ) as Cell;

        if( cell == null )
        {
          this.InternalRemoveAt( i );
        }
      }
    }

    protected override void OnInsertComplete( int index, object value )
    {
      Cell cell = (Cell)value;

      // A cell arriving with a column widens the linked range, when matching is on, before the
      // base hook runs.
      if( cell.ParentColumn != null )
        this.UpdateFirstUnlinkedCellIndex( index );

      base.OnInsertComplete( index, value );

      // Inserted cells are held strongly and then attached to this row.
      this.PromoteToStrongRef( index );
      cell.SetParentRow( m_parentRow );
    }

    protected override void OnRemove( int index, object value, ref bool cancel )
    {
      if( !m_parentRow.InBatchInitialization )
        throw new System.InvalidOperationException( "An attempt was made to remove a cell from a CellList when its parent row is not in batch initialisation." );

      base.OnRemove( index, value, ref cancel );
    }

    protected override void OnRemoveComplete( int index, object value )
    {
      Cell cell = (Cell)value;

      if( cell != null )
      {
        // Removing a column-bound cell breaks the alignment, so matching is switched off and the
        // boundary reset to 0, which makes the decrement below a no-op.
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

    protected override void OnSet( int index, object oldValue, object newValue, ref bool cancel )
    {
      // Cells cannot be replaced by index; they change only through insert and remove.
      throw new NotSupportedException( "The indexer is not supported by a CellList object." );
    }

    protected override void OnClear( ref bool cancel )
    {
      if( !m_parentRow.InBatchInitialization )
        throw new System.InvalidOperationException( "An attempt was made to clear a CellList when its parent row is not in batch initialisation." );

      // Every cell is unbound from its column and row before the base clear, and matching is
      // turned off.
      m_matchWithColumn = false;

      for( int i = this.Count - 1; i >= 0; i-- )
      {
        Cell cell = this[ i ];

        cell.SetParentColumn( null );
        cell.SetParentRow( null );
      }

      m_firstUnlinkedCellIndex = 0;

      if( !cancel )
        base.OnClear( ref cancel );
    }
    #endregion
    #endregion

    #region INTERNAL INTERFACE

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




    /// <summary>
    /// Unbinds cells like OnClear but leaves them in the list, all now treated as unlinked; slots
    /// yielding no cell are skipped.
    /// </summary>
    internal void DetachCellsFromColumns()
    {
      this.MatchWithColumn = false;
      this.FirstUnlinkedCellIndex = 0;

      int count = this.Count;

      for( int i = 0; i < count; i++ )
      {
        Cell cell = this.GetRawItem( i ) as Cell;

        if( cell != null )
        {
          cell.SetParentColumn( null );
        }
      }
    }
    /// <summary>
    /// Scans from the end, so if several cells share a column the highest index wins; -1 when no
    /// cell is bound to column.
    /// </summary>
    internal int GetIndexFromColumn( Column column )
    {
      for( int i = this.Count - 1; i >= 0; i-- )
      {
        if( this[ i ].ParentColumn == column )
          return i;
      }

      return -1;
    }

    /// <summary>
    /// newIndex may equal Count to move a cell to the end. The raw array is edited directly, so no
    /// insert or remove hook or batch check runs and the cell's row and column stay unchanged.
    /// </summary>
    internal void Move( int oldIndex, int newIndex )
    {
      if( ( oldIndex < 0 ) || ( oldIndex >= this.Count ) )
      {
        throw new System.ArgumentOutOfRangeException( "oldIndex", oldIndex, "The index must be greater than or equal to 0 and less than Count." );
      }

      if( ( newIndex < 0 ) || ( newIndex > this.Count ) )
      {
        throw new System.ArgumentOutOfRangeException( "newIndex", newIndex, "The index must be greater than or equal to 0 and less than or equal to Count." );
      }


      if( oldIndex == newIndex )
        return;

      bool isWeakRef;

      Cell cell = this.GetRawItem( oldIndex, out isWeakRef ) as Cell;

      this.ArrayRemoveAt( oldIndex );

      // a weak slot stays weak
      if( ( cell != null ) && isWeakRef )
        this.ArrayInsert( newIndex, new WeakReference( cell ) );
      else
        this.ArrayInsert( newIndex, cell );

      // Only a move across the boundary shifts it. Example: with m_firstUnlinkedCellIndex 3,
      // moving index 4 to 1 pulls an unlinked slot into the linked range and the boundary becomes
      // 4; moving 1 to 4 makes it 2.
      if( m_matchWithColumn )
      {
        if( ( oldIndex >= m_firstUnlinkedCellIndex ) && ( newIndex < m_firstUnlinkedCellIndex ) )
        {
          m_firstUnlinkedCellIndex++;
        }
        else if( ( newIndex >= m_firstUnlinkedCellIndex ) && ( oldIndex < m_firstUnlinkedCellIndex ) )
        {
          m_firstUnlinkedCellIndex--;
        }
      }
    }
    #endregion

    #region VirtualList helpers methods

    internal int InternalAdd( Cell cell )
    {
      return base.InternalAdd( cell );
    }

    internal void InternalInsert( int index, Cell cell )
    {
      base.InternalInsert( index, cell );
    }

    internal void InternalRemoveAt( int index )
    {
      base.InternalRemoveAt( index );
    }

    /// <summary>
    /// Stores the cell weakly straight into the array, bypassing validation and every hook.
    /// </summary>
    internal void ArraySetItem( int index, Cell cell )
    {
      this.Array[ index ] = new WeakReference( cell );
    }
    #endregion

    #region MEMBERS

    private CellRow m_parentRow;

    /// <summary>
    /// Index of the first cell not aligned with a grid column; only meaningful while
    /// m_matchWithColumn is true.
    /// </summary>
    private int m_firstUnlinkedCellIndex = 0;
    private bool m_matchWithColumn = false;

    #endregion
  }
}
