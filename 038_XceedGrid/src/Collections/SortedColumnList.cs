using System;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  /// <summary>
  /// Ordered list of the columns a detail grid is sorted by; list position is sort priority. A
  /// column appears at most once, must belong to the parent grid and must allow sorting, except
  /// during batch initialization where duplicates are silently dropped.
  /// </summary>
  public class SortedColumnList: ListBase
  {
    public void Insert( int index, Column column )
    {
      this.ListInsert( index, column );
    }

    public void Insert( int index, Column column, bool ascending )
    {
      // The direction is parked in a field so OnInsertComplete can apply it; the finally resets it
      // to None so a later plain Insert or Add falls back to the column's own direction.
      m_newSortDirection = ascending ? SortDirection.Ascending : SortDirection.Descending;

      try
      {
        this.ListInsert( index, column );
      }
      finally
      {
        m_newSortDirection = SortDirection.None;
      }
    }

    public void Insert( int index, string fieldName )
    {
      // The column is looked up by field name in the parent grid's Columns, so the name must
      // resolve there.
      this.Insert( index, m_parentGrid.Columns[ fieldName ] );
    }

    public void Insert( int index, string fieldName, bool ascending )
    {
      this.Insert( index, m_parentGrid.Columns[ fieldName ], ascending );
    }

    public void Remove( Column column )
    {
      this.ListRemove( column );
    }

    public void RemoveAt( int index )
    {
      this.ListRemoveAt( index );
    }

    public bool Contains( Column column )
    {
      return this.ListContains( column );
    }

    public int IndexOf( Column column )
    {
      return this.ListIndexOf( column );
    }

    public void Add( Column column )
    {
      this.ListAdd( column );
    }

    public void Add( Column column, bool ascending )
    {
      m_newSortDirection = ascending ? SortDirection.Ascending : SortDirection.Descending;

      try
      {
        this.ListAdd( column );
      }
      finally
      {
        m_newSortDirection = SortDirection.None;
      }
    }

    public void Add( string fieldName )
    {
      // Unlike Add(string, bool), this goes straight to ListAdd and never sets m_newSortDirection,
      // so the column keeps its current direction, or gets Ascending if it has none.
      this.ListAdd( m_parentGrid.Columns[ fieldName ] );
    }

    public void Add( string fieldName, bool ascending )
    {
      this.Add( m_parentGrid.Columns[ fieldName ], ascending );
    }

    /// <summary>
    /// Columns are added one at a time, so each raises its own SortedColumnsChanged. A rejected
    /// column throws midway and leaves the earlier ones added.
    /// </summary>
    public void AddRange( Column[] columns )
    {
      int columnCount = columns.Length;

      for( int i = 0; i < columnCount; i++ )
      {
        this.ListAdd( columns[ i ] );
      }
    }

    public Column this[ int index ]
    {
      get
      {
        return ( Column )this.ListGetItem( index );
      }
      set
      {
        this.ListSetItem( index, value );
      }
    }

    public void Clear()
    {
      this.ListClear();
    }

    /// <summary>
    /// Builds a string such as "Name ASC, Price DESC". Any direction other than Ascending is
    /// written as DESC. An empty list gives an empty string.
    /// </summary>
    public override string ToString()
    {
      string sortedColumns = string.Empty;

      foreach( Column item in this )
      {
        if( sortedColumns.Length > 0 )
        {
          sortedColumns += ", ";
        }

        sortedColumns += item.FieldName;

        if( item.SortDirection
          == Xceed.Grid.SortDirection.Ascending )
        {
          sortedColumns += " ASC";
        }
        else
        {
          sortedColumns += " DESC";
        }
      }

      return sortedColumns;
    }

    /// <summary>
    /// Replacing an entry with itself is allowed; replacing it with a column already elsewhere in
    /// the list is not. All checks are skipped during batch initialization.
    /// </summary>
    protected override void OnSet(
      int index,
      Object oldValue,
      Object newValue,
      ref bool cancel )
    {
      Column oldColumn = ( Column )oldValue;
      Column newColumn = ( Column )newValue;

      if( !m_parentGrid.InBatchInitialization )
      {
        if( ( newColumn != oldColumn )
          && ( this.IndexOf( newColumn ) != -1 ) )
        {
          throw new InvalidOperationException(
            "An attempt was made to add a column that is already sorted to a SortedColumnList." );
        }

        // verifying if the column belongs to our grid
        if( newColumn.ParentGrid != m_parentGrid )
        {
          throw new InvalidOperationException(
            "An attempt was made to add a column that does not belong to the grid." );
        }

        // verifying if the new column can be sorted
        if( !newColumn.CanBeSorted )
        {
          throw new InvalidOperationException(
            "An attempt was made to add a column that cannot be sorted (CanBeSorted=false) to a SortedColumnList." );
        }
      }

      // All the OnSet routines have passed.

      base.OnSet( index, oldValue, newValue, ref cancel );
    }

    protected override void OnSetComplete( int index, Object oldValue, Object newValue )
    {
      base.OnSetComplete( index, oldValue, newValue );

      // Setting through the indexer never applies an ascending flag, so a column with no direction
      // defaults to Ascending.
      Column column = ( Column )newValue;
      Column removedColumn = ( Column )oldValue;

      if( ( removedColumn != column ) && ( removedColumn.ParentGrid == m_parentGrid ) )
        removedColumn.SetSortDirection( SortDirection.None, false );

      // Set the sort direction to ascending
      // if the direction is set to none
      if( column.SortDirection == SortDirection.None )
      {
        // The second argument is false here and elsewhere, as in OnRemoveComplete, so the column
        // does not call back into this list while it is being changed.
        column.SetSortDirection( SortDirection.Ascending, false );
      }

      m_parentGrid.InvokeOnSortedColumnsChanged( EventArgs.Empty );
    }

    protected override void OnValidate( Object value )
    {
      base.OnValidate( value );

      if( !( value is Column ) )
        throw new ArgumentException( "Only Column types can be added to a SortedColumnList.", "value" );
    }

    protected override void OnInsert( ref int index, Object value, ref bool cancel )
    {
      Column column = ( Column )value;
      DetailGrid columnParentGrid = column.ParentGrid;
      // Looked up before the batch check because both branches need it.
      int columnIndex = this.IndexOf( column );

      // During batch initialization only duplicates are filtered out; foreign or unsortable
      // columns get through and PurgeInvalidColumn removes them later.
      if( m_parentGrid.InBatchInitialization )
      {
        // While in a batch initialization, we can't throw exceptions, so
        // we change the value of cancel.
        if( columnIndex != -1 )
        {
          cancel = true;
        }
      }
      else
      {
        // If the column is already in the list
        // We throw an InvalidOperationException.
        if( columnIndex != -1 )
        {
          throw new InvalidOperationException(
            "An attempt was made to add a column that is already sorted to a SortedColumnList." );
        }

        // verifying if the column belongs to our grid
        if( columnParentGrid != m_parentGrid )
        {
          throw new InvalidOperationException(
            "An attempt was made to add a column that does not belong to a grid." );
        }

        // Verifying if the column can be sorted
        if( !column.CanBeSorted )
        {
          throw new InvalidOperationException(
            "An attempt was made to add a column that cannot be sorted to a SortedColumnList." );
        }
      }

      if( !cancel )
      {
        // Let the base class perform all of its validations
        // Note that the base class verifies if the column
        // already exists in the list to determine the value of cancel
        base.OnInsert( ref index, value, ref cancel );
      }
    }

    protected override void OnInsertComplete( int index, Object value )
    {
      base.OnInsertComplete( index, value );

      Column column = ( Column )value;

      // Set the sort direction if necessary
      if( m_newSortDirection != SortDirection.None )
      {
        column.SetSortDirection( m_newSortDirection, false );
      }
      else
      {
        // Set the sort direction to ascending
        // if the direction is set to none
        if( column.SortDirection == SortDirection.None )
        {
          column.SetSortDirection( SortDirection.Ascending, false );
        }
      }

      m_parentGrid.InvokeOnSortedColumnsChanged( EventArgs.Empty );
    }

    protected override void OnRemoveComplete( int index, Object value )
    {
      base.OnRemoveComplete( index, value );

      // Set the column's sort direction
      // Don't do it via its SortDirection property,
      // otherwise the column will remove itself from the
      // SortedColumnList, which would cause problems here.
      Column column = ( Column )value;

      // A column that has since moved to another grid keeps its direction; only this grid's
      // columns are reset.
      if( column.ParentGrid == m_parentGrid )
      {
        column.SetSortDirection( SortDirection.None, false );
      }

      m_parentGrid.InvokeOnSortedColumnsChanged( EventArgs.Empty );
    }

    protected override void OnClear( ref bool cancel )
    {
      // Cancelling an empty clear avoids raising SortedColumnsChanged when nothing changed.
      if( this.Count == 0 )
        cancel = true;
    }

    protected override void OnClearComplete()
    {
      base.OnClearComplete();

      // This is going to raise a lot of events, so
      // let's put everything in BeginInit/EndInit.

      m_parentGrid.BeginInit();

      try
      {
        // Every column of the grid is reset, not only the ones that were sorted, because the list
        // entries are already gone.
        foreach( Column column in m_parentGrid.Columns )
        {
          // Set the column's sort direction
          // Don't do it via its SortDirection property,
          // otherwise the column will remove itself from the
          // SortedColumnList, which would cause problems here.
          if( column.ParentGrid == m_parentGrid )
          {
            column.SetSortDirection( SortDirection.None, false );
          }
        }
      }
      finally
      {
        m_parentGrid.EndInit();
      }

      m_parentGrid.InvokeOnSortedColumnsChanged( EventArgs.Empty );
    }

    // This is called from deserialization operations
    internal SortedColumnList( DetailGrid grid )
    {
      if( grid == null )
      {
        throw new ArgumentNullException( "grid" );
      }

      m_parentGrid = grid;
    }

    internal void AddWithoutEvent( Column column )
    {
      // Goes straight to the backing array, so no validation, no direction default and no
      // SortedColumnsChanged event.
      this.ArrayAdd( column );
    }

    internal void PurgeInvalidColumn()
    {
      // Walks backwards so that removing at i does not shift the entries still to be visited.
      for( int i = ( this.Count - 1 ); i >= 0; i-- )
      {
        Column column = this[ i ];

        if( ( column.ParentGrid != m_parentGrid ) || ( !column.CanBeSorted ) )
        {
          this.InternalRemoveAt( i );
        }
      }
    }

    internal int InternalAdd( Column column )
    {
      return base.InternalAdd( column );
    }

    internal void InternalRemove( Column column )
    {
      base.InternalRemove( column );
    }

    internal void InternalClear()
    {
      base.InternalClear();
    }

    private DetailGrid m_parentGrid;
    private SortDirection m_newSortDirection = SortDirection.None;

    private const SortDirection DefaultSortDirection = SortDirection.Ascending;
  }
}
