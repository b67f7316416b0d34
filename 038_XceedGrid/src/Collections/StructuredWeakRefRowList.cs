/*
 * Keeps an ordered list of a group's rows, updating each row's ContainingListIndex to its slot on
 * every insert and remove, and answers the IStructuredList first, last, next and previous row
 * queries by walking that list. Parent, ListType and the grid-body checks are delegated to an
 * IStructuredListImpl built from the list type and parent group. Add and InternalAdd first drop
 * slots that no longer yield a row, and every navigation loop skips such slots. The navigation
 * methods cast Parent to GroupBase and count the paintable rows they step over in
 * paintIndexOffset.
 */
using System;
using Xceed.Utils.Collections;
using Xceed.Utils.Exceptions;


namespace Xceed.Grid.Collections
{
  internal class StructuredWeakRefRowList : VirtualListBase, IStructuredList
  {
    internal StructuredWeakRefRowList( StructuredListType listType, GroupBase parentGroup )
      : base( 2, false )
    {
      m_structuredListImpl = new IStructuredListImpl( listType, parentGroup );
    }

    #region Public methods

    public bool Contains( Row value )
    {
      return this.ListContains( value );
    }

    public int IndexOf( Row value )
    {
      return this.ListIndexOf( value );
    }
    #endregion

    #region Public Properties
    public Row this[ int index ]
    {
      get
      {
        return this.ListGetItem( index ) as Row;
      }
    }
    #endregion

    #region Public methods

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

    /// <summary>
    /// Pruning slots that no longer yield a row before appending keeps Count and the stored
    /// positions free of such entries.
    /// </summary>
    public int Add( Row value )
    {
      this.RemoveDeadWeakReferences();

      return this.ListAdd( value );
    }
    #endregion

    #region Public Properties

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

    /// <summary>
    /// Returning null means no slot is ever filled on demand, and a slot yielding nothing is
    /// treated as empty by every reader.
    /// </summary>
    protected override object CreateItemFromTemplate( int index )
    {
      return null;
    }

    /// <summary>
    /// Only a Row whose ContainingListIndex is -1, that is one not currently positioned in a list,
    /// is accepted; rows removed from this list are reset to -1 and can be added again.
    /// </summary>
    protected override void OnValidate( object value )
    {
      base.OnValidate( value );

      Row row = value as Row;

      if( !( value is Row ) )
      {
        throw new ArgumentException( "Only Row types can be added to a WeakRefRowList.", "value" );
      }

      if( row.ContainingListIndex != -1 )
      {
        throw new ArgumentNullException( "Rows that already are in a StructuredList cannot be part of a StructuredWeakRefRowList." );
      }
    }

    protected override void OnSet( int index, object oldValue, object newValue, ref bool cancel )
    {
      throw new NotSupportedException( "The indexer is not supported by a StructuredWeakRefRowList object." );
    }

    protected override void OnInsertComplete( int index, object value )
    {
      base.OnInsertComplete( index, value );

      Row row = (Row)value;

      int count = this.Count;
      int oldListIndex = row.ContainingListIndex;

      // Renumbers the inserted row and every later live row to match their new slots.
      row.ContainingListIndex = index;

      for( int i = index + 1; i != count; i++ )
      {
        Row currentRow = this.GetRawItem( i ) as Row;

        if( currentRow != null )
          currentRow.ContainingListIndex = i;
      }

      // If attaching the row throws, the indices are rolled back before rethrowing. Example:
      // inserting at 1 into three rows gives Count 4; the rows in slots 2 and 3 were renumbered 2
      // and 3 and are restored to 1 and 2.
      try
      {
        row.ContainingList = this;
      }
      catch
      {
        row.ContainingListIndex = oldListIndex;

        for( int i = index + 1; i != count; i++ )
        {
          Row currentRow = this.GetRawItem( i ) as Row;

          if( currentRow != null )
            currentRow.ContainingListIndex = i - 1;
        }

        throw;
      }

    }

    protected override void OnRemoveComplete( int index, object value )
    {
      Row removedRow = value as Row;

      if( removedRow != null )
      {
        // The removed row is marked as in no list and each later live row is renumbered to its new
        // slot; when value is not a Row no renumbering happens here.
        removedRow.ContainingListIndex = -1;

        int count = this.Count;

        for( int i = index; i != count; i++ )
        {
          Row currentRow = this.GetRawItem( i ) as Row;

          if( currentRow != null )
            currentRow.ContainingListIndex = i;
        }
      }

      base.OnRemoveComplete( index, value );
    }

    #region Internal/Private

    internal int InternalAdd( Row row )
    {
      this.RemoveDeadWeakReferences();

      return base.InternalAdd( row );
    }

    internal void InternalInsert( int index, Row row )
    {
      base.InternalInsert( index, row );
    }

    internal void InternalRemoveAt( int index )
    {
      base.InternalRemoveAt( index );
    }

    internal void InternalRemove( Row row )
    {
      base.InternalRemove( row );
    }

    internal void InternalClear()
    {
      base.InternalClear();
    }

    /// <summary>
    /// Runs backward so removing slot i does not shift slots still to be checked; it goes through
    /// RemoveAt, so the remove hooks renumber the remaining rows.
    /// </summary>
    internal void RemoveDeadWeakReferences()
    {
      for( int i = this.Count - 1; i >= 0; i-- )
      {
        Row row = this.GetRawItem( i ) as Row;

        if( row == null )
        {
          this.RemoveAt( i );
        }
      }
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
    /// AnyState returns the first paintable row that can be current, adding one to paintIndexOffset
    /// for each paintable row skipped; Paintable returns the first paintable row and leaves the
    /// offset alone; null when nothing qualifies.
    /// </summary>
    Row IStructuredList.GetFirstRow( RowState rowState, ref int paintIndexOffset )
    {
      GroupBase parentGroup = (GroupBase)this.Parent;
      bool groupCollapsed = parentGroup.InternalCollapsed;

      switch( rowState )
      {
        case RowState.AnyState:
          {
            int count = this.Count;

            for( int i = 0; i < count; i++ )
            {
              Row row = this.ListGetItem( i ) as Row;

              if( ( row != null ) && row.GetPaintableAssumingParentIsPaintable() )
              {
                if( row.CanBeCurrent )
                  return row;

                paintIndexOffset++;
              }
            }
            break;
          }
        case RowState.Paintable:
          {
            int count = this.Count;

            for( int i = 0; i < count; i++ )
            {
              Row row = this.ListGetItem( i ) as Row;

              if( ( row != null ) && row.GetPaintableAssumingParentIsPaintable() )
                return row;
            }
            break;
          }
      }

      return null;
    }

    /// <summary>
    /// Mirror of GetFirstRow scanning from the end, with each skipped paintable row subtracting one
    /// from paintIndexOffset.
    /// </summary>
    Row IStructuredList.GetLastRow( RowState rowState, ref int paintIndexOffset )
    {
      GroupBase parentGroup = (GroupBase)this.Parent;
      bool groupCollapsed = parentGroup.InternalCollapsed;

      switch( rowState )
      {
        case RowState.AnyState:
          {
            for( int i = this.Count - 1; i >= 0; i-- )
            {
              Row row = this.ListGetItem( i ) as Row;

              if( ( row != null ) && row.GetPaintableAssumingParentIsPaintable() )
              {
                if( row.CanBeCurrent )
                  return row;

                paintIndexOffset--;
              }
            }
            break;
          }
        case RowState.Paintable:
          {
            for( int i = this.Count - 1; i >= 0; i-- )
            {
              Row row = this.ListGetItem( i ) as Row;

              if( ( row != null ) && row.GetPaintableAssumingParentIsPaintable() )
                return row;
            }
            break;
          }
      }

      return null;
    }

    /// <summary>
    /// Starts right after currentElement's ContainingListIndex, so the row must belong to this
    /// list. Each paintable row reached adds one to paintIndexOffset, including the one returned.
    /// Example: current at 2, slot 3 paintable but not able to be current, slot 4 both: AnyState
    /// adds 2 and returns slot 4's row, Paintable adds 1 and returns slot 3's row.
    /// </summary>
    Row IStructuredList.GetNextRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
    {
      Row currentRow = currentElement as Row;

      if( currentRow == null )
        throw new ArgumentException( "currentElement must be a Row." );

      GroupBase parentGroup = (GroupBase)this.Parent;
      bool groupCollapsed = parentGroup.InternalCollapsed;

      switch( rowState )
      {
        case RowState.AnyState:
          {
            int count = this.Count;

            for( int i = currentRow.ContainingListIndex + 1; i < count; i++ )
            {
              currentRow = this.ListGetItem( i ) as Row;

              if( ( currentRow != null ) && currentRow.GetPaintableAssumingParentIsPaintable() )
              {
                paintIndexOffset++;

                if( currentRow.CanBeCurrent )
                  return currentRow;
              }
            }
            break;
          }
        case RowState.Paintable:
          {
            int count = this.Count;

            for( int i = currentRow.ContainingListIndex + 1; i < count; i++ )
            {
              currentRow = this.ListGetItem( i ) as Row;

              if( ( currentRow != null ) && currentRow.GetPaintableAssumingParentIsPaintable() )
              {
                paintIndexOffset++;

                return currentRow;
              }
            }
            break;
          }
      }

      return null;
    }

    /// <summary>
    /// Same walk backward from the slot before currentElement, subtracting one per paintable row
    /// reached, including the returned one.
    /// </summary>
    Row IStructuredList.GetPreviousRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
    {
      Row currentRow = currentElement as Row;

      if( currentRow == null )
        throw new ArgumentException( "currentElement must be a Row." );

      GroupBase parentGroup = (GroupBase)this.Parent;
      bool groupCollapsed = parentGroup.InternalCollapsed;

      switch( rowState )
      {
        case RowState.AnyState:
          {
            for( int i = currentRow.ContainingListIndex - 1; i >= 0; i-- )
            {
              currentRow = this.ListGetItem( i ) as Row;

              if( ( currentRow != null ) && currentRow.GetPaintableAssumingParentIsPaintable() )
              {
                paintIndexOffset--;

                if( currentRow.CanBeCurrent )
                  return currentRow;
              }
            }
            break;
          }
        case RowState.Paintable:
          {
            for( int i = currentRow.ContainingListIndex - 1; i >= 0; i-- )
            {
              currentRow = this.ListGetItem( i ) as Row;

              if( ( currentRow != null ) && currentRow.GetPaintableAssumingParentIsPaintable() )
              {
                paintIndexOffset--;

                return currentRow;
              }
            }
            break;
          }
      }

      return null;
    }

    #endregion

    #region Members

    /// <summary>
    /// Holds the parent and list type that Parent, ListType, IsInGridBody and IsInFixedHeaderFooter
    /// forward to.
    /// </summary>
    private IStructuredListImpl m_structuredListImpl;

    #endregion
  }
}
