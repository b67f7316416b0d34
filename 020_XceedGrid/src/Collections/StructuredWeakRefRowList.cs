/*
 * Holds the rows of a parent group without keeping them alive: the base InternalAdd and
 * InternalInsert store each row in a WeakReference. The insert and remove hooks keep each row's
 * ContainingListIndex equal to its slot, and the navigation methods rely on that index to find
 * where the current row sits. CreateItemFromTemplate returns null, so a row that has been
 * collected reads back as null. Navigation skips such nulls, and Add and InternalAdd first prune
 * them. GetFirstRow, GetLastRow, GetNextRow and GetPreviousRow scan for rows that are paintable,
 * or also able to be current, and adjust the caller's paint offset as they pass rows.
 */
using System;
using System.Windows.Forms;

namespace Xceed.Grid.Collections
{
  internal class StructuredWeakRefRowList : VirtualListBase, IStructuredList
  {
    internal StructuredWeakRefRowList( StructuredListType listType, GroupBase parentGroup )
      : base( 2, false )
    {
      // The parent and the list type are stored by the shared IStructuredListImpl helper and read
      // back through it.
      m_structuredListImpl = new IStructuredListImpl( listType, parentGroup );
    }

    #region List Methods

    public bool Contains( Row value )
    {
      return this.ListContains( value );
    }

    public int IndexOf( Row value )
    {
      return this.ListIndexOf( value );
    }

    public Row this[ int index ]
    {
      get
      {
        // Yields null both for a collected row and for a non-Row value.
        return this.ListGetItem( index ) as Row;
      }
    }

    public void RemoveAt( int index )
    {
      this.ListRemoveAt( index );
    }

    public void Insert( int index, Row value )
    {
      this.ListInsert( index, value );
    }

    public void Remove( Row value )
    {
      this.ListRemove( value );
    }

    public void Clear()
    {
      this.ListClear();
    }

    public int Add( Row value )
    {
      // Slots whose row has been collected are removed before adding, so Count does not keep
      // growing with dead entries.
      this.RemoveDeadWeakReferences();
      return this.ListAdd( value );
    }

    public override bool IsFixedSize
    {
      get
      {
        return false;
      }
    }

    public override bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    #endregion

    #region List Mechanics Override Methods

    protected override object CreateItemFromTemplate( int index )
    {
      // A collected row is never rebuilt, so reads of its slot give null.
      return null;
    }

    protected override void OnValidate( object value )
    {
      base.OnValidate( value );

      Row row = value as Row;

      if( row == null )
        throw new ArgumentException( "Only Row types can be added to a WeakRefRowList.", "value" );

      // A row whose ContainingListIndex is not -1 is still indexed in some list, so it is rejected
      // here.
      if( row.ContainingListIndex != -1 )
        throw new ArgumentNullException( "Rows that already are in a StructuredList cannot be part of a StructuredWeakRefRowList." );
    }

    protected override void OnSet( int index, object oldValue, object newValue, ref bool cancel )
    {
      // Replacing an item is refused, so setting an item through IList.this always throws. The
      // public indexer here has only a getter.
      throw new NotSupportedException( "The indexer is not supported by a StructuredWeakRefRowList object." );
    }

    protected override void OnInsertComplete( int index, object value )
    {
      base.OnInsertComplete( index, value );

      Row row = (Row)value;
      int count = this.Count;

      // Save old values in case an exception is thrown.
      int oldRowContainingListIndex = row.ContainingListIndex;

      // The new row takes its slot index, and every later row is renumbered to its shifted slot.
      // Inserting at 1 into 3 rows gives Count 4: the new row gets 1 and the rows now at slots 2
      // and 3 get 2 and 3. Collected slots are skipped.
      row.ContainingListIndex = index;

      for( int indexAfterRow = index + 1; indexAfterRow != count; indexAfterRow++ )
      {
        Row currentRow = this.GetRawItem( indexAfterRow ) as Row;

        if( currentRow != null )
          currentRow.ContainingListIndex = indexAfterRow;
      }

      // If setting ContainingList throws, the new row's old index is restored and each later row
      // is moved back to index - 1. Then the exception is rethrown, so the base InternalInsert can
      // remove the slot it added.
      try
      {
        row.ContainingList = this;
      }
      catch
      {
        row.ContainingListIndex = oldRowContainingListIndex;

        for( int indexAfterRow = index + 1; indexAfterRow != count; indexAfterRow++ )
        {
          Row currentRow = this.GetRawItem( indexAfterRow ) as Row;

          if( currentRow != null )
            currentRow.ContainingListIndex = indexAfterRow - 1;
        }

        throw;
      }
    }

    protected override void OnRemoveComplete( int index, object value )
    {
      Row row = value as Row;

      if( row != null )
      {
        // The removed row is marked as no longer in a list, and each row now at or after the
        // removed slot takes its new slot number. Removing slot 1 from 4 rows leaves Count 3, and
        // the rows at slots 1 and 2 get 1 and 2.
        row.ContainingListIndex = -1;

        int count = this.Count;

        for( int indexAfterRow = index; indexAfterRow != count; indexAfterRow++ )
        {
          Row currentRow = this.GetRawItem( indexAfterRow ) as Row;

          if( currentRow != null )
            currentRow.ContainingListIndex = indexAfterRow;
        }
      }

      base.OnRemoveComplete( index, value );
    }

    #endregion

    #region List Mechanics Masked Methods

    /// <summary>
    /// This hides the base InternalAdd for callers holding this type and prunes dead slots first,
    /// like Add. A call made through a VirtualListBase reference reaches the base version, which
    /// does not prune.
    /// </summary>
    internal new int InternalAdd( Row row )
    {
      this.RemoveDeadWeakReferences();
      return base.InternalAdd( row );
    }

    internal new void InternalInsert( int index, Row row )
    {
      base.InternalInsert( index, row );
    }

    internal new void InternalRemoveAt( int index )
    {
      base.InternalRemoveAt( index );
    }

    internal new void InternalRemove( Row row )
    {
      base.InternalRemove( row );
    }

    internal new void InternalClear()
    {
      base.InternalClear();
    }

    internal void RemoveDeadWeakReferences()
    {
      int count = this.Count;

      // The scan runs from the end so that removing a slot does not shift slots that have not been
      // visited yet.
      for( int index = count - 1; index >= 0; index-- )
      {
        Row row = this.GetRawItem( index ) as Row;

        if( row == null )
          this.RemoveAt( index );
      }
    }

    #endregion Masked Methods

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

    Row IStructuredList.GetFirstRow( RowState rowState, ref int paintIndexOffset )
    {
      // The parent must be a GroupBase, or this cast throws InvalidCastException. The same holds
      // in the other three navigation methods.
      GroupBase parentAsGroup = (GroupBase)this.Parent;

      bool collapsed = parentAsGroup.InternalCollapsed; // Force recalc of InternalCollapsed.

      switch( rowState )
      {
        case RowState.Paintable:
          {
            int count = this.Count;

            for( int i = 0; i < count; i++ )
            {
              Row row = this.ListGetItem( i ) as Row;
              // Null means the row was collected. Rows are checked for paintability as though the
              // parent group were paintable.
              if( row != null && row.GetPaintableAssumingParentIsPaintable() )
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
              if( ( row != null ) && row.GetPaintableAssumingParentIsPaintable() )
              {
                if( row.CanBeCurrent )
                  return row;

                // Each paintable row skipped because it cannot be current adds one to the caller's
                // offset. With A (paintable, not currentable) followed by B (currentable), B is
                // returned and the offset has grown by 1.
                paintIndexOffset++;
              }
            }
          }
          break;
      }

      // Null is returned when no row matches, and also for any rowState other than Paintable or
      // Currentable.
      return null;
    }

    Row IStructuredList.GetLastRow( RowState rowState, ref int paintIndexOffset )
    {
      GroupBase parentAsGroup = (GroupBase)this.Parent;

      bool collapsed = parentAsGroup.InternalCollapsed; // Force recalc of InternalCollapsed.

      switch( rowState )
      {
        case RowState.Paintable:
          {
            for( int i = this.Count - 1; i >= 0; i-- )
            {
              Row row = this.ListGetItem( i ) as Row;
              if( row != null && row.GetPaintableAssumingParentIsPaintable() )
                return row;
            }
          }
          break;

        case RowState.Currentable:
          {
            for( int i = this.Count - 1; i >= 0; i-- )
            {
              Row row = this.ListGetItem( i ) as Row;
              if( row != null && row.GetPaintableAssumingParentIsPaintable() )
              {
                if( row.CanBeCurrent )
                  return row;

                // This mirrors GetFirstRow from the end: each paintable row skipped because it
                // cannot be current takes one from the offset.
                paintIndexOffset--;
              }
            }
          }
          break;
      }

      return null;
    }

    Row IStructuredList.GetNextRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
    {
      Row currentRow = currentElement as Row;

      if( currentRow == null )
        throw new ArgumentException( "currentElement must be a Row." );

      GroupBase parentAsGroup = (GroupBase)this.Parent;

      bool collapsed = parentAsGroup.InternalCollapsed; // Force recalc of InternalCollapsed.

      switch( rowState )
      {
        case RowState.Paintable:
          {
            int count = this.Count;

            // The scan starts right after the current row's ContainingListIndex, so it depends on
            // that index matching the row's slot in this list.
            for( int i = currentRow.ContainingListIndex + 1; i < count; i++ )
            {
              currentRow = this.ListGetItem( i ) as Row;

              if( currentRow != null && currentRow.GetPaintableAssumingParentIsPaintable() )
              {
                // In Paintable mode the offset grows by exactly 1 when a row is found and is left
                // unchanged when none is.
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
              if( ( currentRow != null ) && currentRow.GetPaintableAssumingParentIsPaintable() )
              {
                // In Currentable mode the offset grows for each paintable row passed, including
                // rows that cannot be current. If none can be current, the offset still grows and
                // null is returned. From slot 0, with slot 1 paintable but not currentable and
                // slot 2 currentable, slot 2 is returned with the offset up by 2.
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

    Row IStructuredList.GetPreviousRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
    {
      Row currentRow = currentElement as Row;

      if( currentRow == null )
        throw new ArgumentException( "currentElement must be a Row." );

      GroupBase parentAsGroup = (GroupBase)this.Parent;

      bool collapsed = parentAsGroup.InternalCollapsed; // Force recalc of InternalCollapsed.

      switch( rowState )
      {
        case RowState.Paintable:
          {
            // This mirrors GetNextRow toward the start of the list, lowering the offset instead of
            // raising it.
            for( int i = currentRow.ContainingListIndex - 1; i >= 0; i-- )
            {
              currentRow = this.ListGetItem( i ) as Row;

              if( currentRow != null && currentRow.GetPaintableAssumingParentIsPaintable() )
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

              if( currentRow != null && currentRow.GetPaintableAssumingParentIsPaintable() )
              {
                // Every paintable row passed lowers the offset, whether or not it can be current.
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

    private IStructuredListImpl m_structuredListImpl;

    #endregion
  }
}
