/*
 * A row list tied to one group region that keeps every Row's ContainingList and
 * ContainingListIndex matching the slot the row sits in. The navigation methods scan from one end
 * of the list, or onward from a row's cached index. They keep rows that
 * GetPaintableAssumingParentIsPaintable accepts and, in Currentable mode, rows that CanBeCurrent
 * also allows, and they move the caller's paintIndexOffset as they go. The change hooks keep the
 * back-references right: inserts renumber later rows and undo that if attaching fails, while
 * removals and clears detach rows and promote cell weak references to strong ones. Parent, list
 * type and region checks go through the implementation object built in the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Security;
using System.Security.Cryptography;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.UI;
using Xceed.Utils.Data;

namespace Xceed.Grid.Collections
{
  internal class StructuredRowList : RowList, IStructuredList
  {
    /// <summary>
    /// listType and parentGroup go only to the implementation object; the navigation and hook
    /// methods later read Parent back as a GroupBase.
    /// </summary>
    internal StructuredRowList( StructuredListType listType, GroupBase parentGroup )
      : base( 0 )
    {
      m_structuredListImpl = new IStructuredListImpl( listType, parentGroup );
    }

    #region GridElement Parent Property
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
    #endregion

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
    /// Scans from index 0. In Currentable mode each paintable row that cannot be current adds one
    /// to paintIndexOffset before the scan moves on. With paintable rows A (not currentable) then B
    /// (currentable), B is returned and the offset has grown by 1. Paintable mode returns the first
    /// paintable row and leaves the offset alone. The result is null when nothing matches or the
    /// list is empty.
    /// </summary>
    public Row GetFirstRow( RowState rowState, ref int paintIndexOffset )
    {
      // Parent must be a GroupBase: this cast runs before any scan, even on an empty list, and
      // throws otherwise.
      bool collapsed = ( (GroupBase)this.Parent ).InternalCollapsed;

      switch( rowState )
      {
        case RowState.Currentable:
          for( int i = 0, count = this.Count; i < count; i++ )
          {
            Row row = (Row)this.ListGetItem( i );

            if( row.GetPaintableAssumingParentIsPaintable() )
            {
              if( row.CanBeCurrent )
                return row;

              paintIndexOffset++;
            }
          }
          break;

        case RowState.Paintable:
          for( int i = 0, count = this.Count; i < count; i++ )
          {
            Row row = (Row)this.ListGetItem( i );

            if( row.GetPaintableAssumingParentIsPaintable() )
              return row;
          }
          break;
      }

      return null;
    }

    /// <summary>
    /// Mirror of GetFirstRow, from the last index down. Each paintable but non-currentable row
    /// passed over lowers the offset by one, so skipping two such rows leaves it 2 lower.
    /// </summary>
    public Row GetLastRow( RowState rowState, ref int paintIndexOffset )
    {
      bool collapsed = ( (GroupBase)this.Parent ).InternalCollapsed;

      switch( rowState )
      {
        case RowState.Currentable:
          for( int i = this.Count - 1; i >= 0; i-- )
          {
            Row row = (Row)this.ListGetItem( i );

            if( row.GetPaintableAssumingParentIsPaintable() )
            {
              if( row.CanBeCurrent )
                return row;

              paintIndexOffset--;
            }
          }
          break;

        case RowState.Paintable:
          for( int i = this.Count - 1; i >= 0; i-- )
          {
            Row row = (Row)this.ListGetItem( i );

            if( row.GetPaintableAssumingParentIsPaintable() )
              return row;
          }
          break;
      }

      return null;
    }

    /// <summary>
    /// Resumes at the slot after currentElement's ContainingListIndex, so that index must be up to
    /// date for this list. Here every paintable row visited counts, including the one returned.
    /// Skipping one non-currentable paintable row to reach a currentable one raises the offset by
    /// 2, and Paintable mode raises it by 1. A non-Row argument throws ArgumentException, and
    /// reaching the end returns null.
    /// </summary>
    public Row GetNextRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
    {
      Row row = currentElement as Row;

      if( row == null )
        throw new ArgumentException( "currentElement must be a Row." );

      bool collapsed = ( (GroupBase)this.Parent ).InternalCollapsed;

      switch( rowState )
      {
        case RowState.Currentable:
          for( int i = this.Count, index = row.ContainingListIndex + 1; index < i; index++ )
          {
            row = (Row)this.ListGetItem( index );

            if( row.GetPaintableAssumingParentIsPaintable() )
            {
              paintIndexOffset++;

              if( row.CanBeCurrent )
                return row;
            }
          }
          break;

        case RowState.Paintable:
          for( int i = this.Count, index = row.ContainingListIndex + 1; index < i; index++ )
          {
            row = (Row)this.ListGetItem( index );

            if( row.GetPaintableAssumingParentIsPaintable() )
            {
              paintIndexOffset++;
              return row;
            }
          }
          break;
      }

      return null;
    }

    /// <summary>
    /// Backward twin of GetNextRow: each paintable row visited, the returned one included, lowers
    /// the offset by one. A row at index 0 yields null at once.
    /// </summary>
    public Row GetPreviousRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
    {
      Row row = currentElement as Row;

      if( row == null )
        throw new ArgumentException( "currentElement must be a Row." );

      bool collapsed = ( (GroupBase)this.Parent ).InternalCollapsed;

      switch( rowState )
      {
        case RowState.Currentable:
          for( int index = row.ContainingListIndex - 1; index >= 0; index-- )
          {
            row = (Row)this.ListGetItem( index );

            if( row.GetPaintableAssumingParentIsPaintable() )
            {
              paintIndexOffset--;

              if( row.CanBeCurrent )
                return row;
            }
          }
          break;

        case RowState.Paintable:
          for( int index = row.ContainingListIndex - 1; index >= 0; index-- )
          {
            row = (Row)this.ListGetItem( index );

            if( row.GetPaintableAssumingParentIsPaintable() )
            {
              paintIndexOffset--;
              return row;
            }
          }
          break;
      }

      return null;
    }

    void IList.Clear()
    {
      this.Clear();
    }

    void IList.RemoveAt( int index )
    {
      this.RemoveAt( index );
    }

    #region protected virtual OnSet Method

    /// <summary>
    /// Replacing an item in place throws NotSupportedException. Rows therefore only enter through
    /// insert and leave through remove or clear, the paths where their back-references are
    /// maintained.
    /// </summary>
    protected override void OnSet( int index, object oldValue, object newValue, ref bool cancel )
    {
      throw new NotSupportedException( "The indexer is not supported by a StructuredRowList object." );
    }

    #endregion

    #region protected virtual OnClear Method

    /// <summary>
    /// Detaches each row before the base clear runs. An edit in progress on a cell row is
    /// cancelled, its cells become strong references, and the row's list and index become null and
    /// -1. When a root grid is reachable, its paint manager's layout is suspended around the loop,
    /// and the finally block resumes it even if a row throws.
    /// </summary>
    protected override void OnClear( ref bool cancel )
    {
      GroupBase group = this.Parent as GroupBase;

      MasterGrid grid = ( group == null ) ? null : group.GetRootGrid();

      PaintManager pm = ( grid == null )
        ? null
        : grid.GridControl.PaintManager;

      if( pm != null )
        pm.SuspendLayout();

      try
      {
        for( int i = base.Count - 1; i >= 0; i-- )
        {
          Row row = (Row)this.ListGetItem( i );

          CellRow cellRow = row as CellRow;
          if( cellRow != null )
          {
            // If we are in editing, if we clear the collection, we cancel the edit first.
            if( cellRow.IsBeingEdited )
              cellRow.CancelEdit();

            // The user may want to keep the Cell even if the Row is removed.
            // This is why we will promote the weakref into a real reference.
            CellList cells = cellRow.Cells;
            int cellCount = cells.Count;
            for( int j = 0; j < cellCount; j++ )
            {
              cells.PromoteToStrongRef( j );
            }
          }

          row.ContainingList = null;

          row.ContainingListIndex = -1;
        }// for
      }
      finally
      {
        if( pm != null )
          pm.ResumeLayout();
      }

      base.OnClear( ref cancel );
    }
    #endregion

    #region protected virtual OnInsertComplete method

    /// <summary>
    /// After the base insert, the new row takes index and each later row is renumbered to its slot.
    /// For example, inserting at 1 into three rows gives count 4, with the shifted rows numbered 2
    /// and 3.
    /// </summary>
    protected override void OnInsertComplete( int index, object value )
    {
      base.OnInsertComplete( index, value );

      Row row = (Row)value;

      int count = this.Count;
      int originalIndex = row.ContainingListIndex;

      row.ContainingListIndex = index;

      for( int i = index + 1; i != count; i++ )
        ( (Row)this.ListGetItem( i ) ).ContainingListIndex = i;

      try
      {
        // If attaching throws, the catch gives the new row back its earlier index, shifts the
        // later rows back to i - 1, and rethrows.
        row.ContainingList = this;
      }
      catch
      {
        row.ContainingListIndex = originalIndex;

        for( int i = index + 1; i != count; i++ )
          ( (Row)this.ListGetItem( i ) ).ContainingListIndex = ( i - 1 );

        throw;
      }

      CellRow cellRow = row as CellRow;
      if( cellRow != null )
      {
        MasterGrid grid = this.Parent.GetRootGrid();

        // We only promote the reference to strong (by changing the WeakReference into
        // a regular reference) if the VirtualizationMode is None, otherwise, we
        // will leave the cell as a WeakReference.
        // We check if the grid is null, this could happen if the row is not linked
        // with the grid.
        if( ( grid != null ) && ( grid.UIVirtualizationMode == UIVirtualizationMode.None ) )
        {
          CellList cells = cellRow.Cells;
          int count2 = cells.Count;
          for( int i = 0; i < count2; i++ )
          {
            cells.PromoteToStrongRef( i );
          }
        }
      }
    }
    #endregion

    #region protected virtual OnRemove Method

    /// <summary>
    /// Acts only when the base handler leaves cancel false. If the grid's editing cell belongs to
    /// the removed row, EndEdit(false) is called first. Cell-row cells are then promoted to strong
    /// references, and the row's ContainingList is cleared with layout suspended. The row's index
    /// is reset later, in OnRemoveComplete.
    /// </summary>
    protected override void OnRemove( int index, object value, ref bool cancel )
    {
      base.OnRemove( index, value, ref cancel );

      if( !cancel )
      {
        GroupBase group = this.Parent as GroupBase;

        MasterGrid grid = ( group == null ) ? null : group.GetRootGrid();

        PaintManager pm = ( grid == null )
          ? null
          : grid.GridControl.PaintManager;

        Row row = value as Row;

        Cell editingCell = ( grid == null ) ? null : grid.EditingCell;

        if( ( editingCell != null ) && ( editingCell.ParentRow == row ) )
        {
          CellEditorManagerCore cellEditorManager = grid.CellEditorManagerCore;
          if( cellEditorManager != null )
            cellEditorManager.EndEdit( false );
        }

        CellRow cellRow = row as CellRow;
        if( cellRow != null )
        {
          // User may want to keep the cell alive even once the Row is removed. Promote it to a
          // strong reference.
          CellList cells = cellRow.Cells;
          int cellCount = cells.Count;
          for( int i = 0; i < cellCount; i++ )
          {
            cells.PromoteToStrongRef( i );
          }
        }

        if( pm != null )
          pm.SuspendLayout();

        try
        {
          row.ContainingList = null;
        }
        finally
        {
          if( pm != null )
            pm.ResumeLayout();
        }
      }
    }
    #endregion

    #region protected virtual OnRemoveComplete method

    /// <summary>
    /// Marks the removed row with -1 and renumbers from the removal point onward. Removing index 1
    /// from four rows leaves three, and the rows formerly at 2 and 3 become 1 and 2.
    /// </summary>
    protected override void OnRemoveComplete( int index, object value )
    {
      ( (Row)value ).ContainingListIndex = -1;

      int count = this.Count;
      for( int i = index; i != count; i++ )
        ( (Row)this.ListGetItem( i ) ).ContainingListIndex = i;

      base.OnRemoveComplete( index, value );
    }
    #endregion

    /// <summary>
    /// Backs Parent, ListType, IsInGridBody and IsInFixedHeaderFooter; it is set once, in the
    /// constructor.
    /// </summary>
    private IStructuredListImpl m_structuredListImpl;
  }
}
