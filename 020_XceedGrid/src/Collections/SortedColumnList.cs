/*
 * Keeps the ordered list of columns a detail grid is sorted by, and keeps each column's
 * SortDirection in step with membership. An added column takes the direction passed to Add or
 * Insert, or Ascending if it had none. Removed or replaced columns of this grid go back to None,
 * and each completed change raises the grid's sorted-columns-changed notification. Outside batch
 * initialization, duplicates, foreign columns and unsortable columns throw; during it, duplicates
 * are skipped silently. The direction overloads hand their choice to OnInsertComplete through
 * m_newSortDirection for the length of one base call.
 */
namespace Xceed.Grid.Collections
{
  public class SortedColumnList : Xceed.Utils.Collections.ListBase
  {
    public void Insert( int index, Column column )
    {
      base.ListInsert( index, column );
    }


    /// <summary>
    /// The finally restores None even if validation throws, so a later plain Insert does not
    /// inherit this direction.
    /// </summary>
    public void Insert( int index, Column column, bool ascending )
    {
      m_newSortDirection = ascending ? SortDirection.Ascending : SortDirection.Descending;

      try
      {
        base.ListInsert( index, column );
      }
      finally
      {
        m_newSortDirection = SortDirection.None;
      }
    }


    /// <summary>
    /// The field name is resolved through the parent grid's Columns indexer before the normal
    /// insert path runs.
    /// </summary>
    public void Insert( int index, string fieldName )
    {
      this.Insert( index, m_parentGrid.Columns[ fieldName ] );
    }


    public void Insert( int index, string fieldName, bool ascending )
    {
      this.Insert( index, m_parentGrid.Columns[ fieldName ], ascending );
    }

    public void Remove( Column column )
    {
      base.ListRemove( column );
    }


    public new void RemoveAt( int index )
    {
      base.ListRemoveAt( index );
    }


    public bool Contains( Column column )
    {
      return base.ListContains( column );
    }


    public int IndexOf( Column column )
    {
      return base.ListIndexOf( column );
    }


    public void Add( Column column )
    {
      base.ListAdd( column );
    }


    public void Add( Column column, bool ascending )
    {
      m_newSortDirection = ascending ? SortDirection.Ascending : SortDirection.Descending;

      try
      {
        base.ListAdd( column );
      }
      finally
      {
        m_newSortDirection = SortDirection.None;
      }
    }


    /// <summary>
    /// Calls ListAdd directly, the same path that Add(Column) takes.
    /// </summary>
    public void Add( string fieldName )
    {
      base.ListAdd( m_parentGrid.Columns[ fieldName ] );
    }


    public void Add( string fieldName, bool ascending )
    {
      this.Add( m_parentGrid.Columns[ fieldName ], ascending );
    }


    /// <summary>
    /// Each column goes through the full add checks one at a time, so a column that fails throws
    /// after the earlier ones are already added.
    /// </summary>
    public void AddRange( Column[] columns )
    {
      foreach( Column column in columns )
      {
        base.ListAdd( column );
      }
    }


    public Column this[ int index ]
    {
      get
      {
        return ( Column )base.ListGetItem( index );
      }

      // Assignment replaces a slot in place: OnSet checks the new column, and OnSetComplete moves
      // the sort state from the old column to the new one.
      set
      {
        base.ListSetItem( index, value );
      }
    }


    public new void Clear()
    {
      base.ListClear();
    }


    /// <summary>
    /// Builds text such as "Name ASC, Price DESC" from field names and directions. Any direction
    /// other than Ascending prints DESC.
    /// </summary>
    public override string ToString()
    {
      string text = string.Empty;

      foreach( Column column in this )
      {
        // Add a separator after the previous item.
        if( text.Length != 0 )
        {
          text += ", ";
        }

        text += column.FieldName;

        if( column.SortDirection == SortDirection.Ascending )
        {
          text += " ASC";
        }
        else
        {
          text += " DESC";
        }
      }

      return text;
    }


    #region Base Class Overrides
    protected override void OnSet( int index, object oldValue, object newValue, ref bool cancel )
    {
      Column oldColumn = ( Column )oldValue;
      Column newColumn = ( Column )newValue;

      if( !( m_parentGrid.InBatchInitialization ) )
      {
        // Setting a slot to the column it already holds passes this check, because newColumn
        // equals oldColumn.
        if( ( newColumn != oldColumn ) && ( this.IndexOf( newColumn ) != -1 ) )
        {
          throw new System.InvalidOperationException( "An attempt was made to add a column that is already sorted to a SortedColumnList." );
        }

        if( newColumn.ParentGrid != m_parentGrid )
        {
          throw new System.InvalidOperationException( "An attempt was made to add a column that does not belong to the grid." );
        }

        if( newColumn.CanBeSorted == false )
        {
          throw new System.InvalidOperationException( "An attempt was made to add a column that cannot be sorted (CanBeSorted=false) to a SortedColumnList." );
        }
      }

      base.OnSet( index, oldValue, newValue, ref cancel );
    }


    protected override void OnSetComplete( int index, object oldValue, object newValue )
    {
      base.OnSetComplete( index, oldValue, newValue );

      Column addedColumn = ( Column )newValue;
      Column removedColumn = ( Column )oldValue;

      // The old column is reset only if it was really replaced and still belongs to this grid.
      if( ( removedColumn != addedColumn ) && ( removedColumn.ParentGrid == m_parentGrid ) )
      {
        removedColumn.SetSortDirection( SortDirection.None, false );
      }

      // A column that already has a direction keeps it; only one with None gets Ascending.
      if( addedColumn.SortDirection == SortDirection.None )
      {
        addedColumn.SetSortDirection( SortDirection.Ascending, false );
      }

      m_parentGrid.InvokeOnSortedColumnsChanged( System.EventArgs.Empty );
    }


    protected override void OnValidate( object value )
    {
      base.OnValidate( value );

      // Perform type checking.
      if( !( value is Column ) )
        throw new System.ArgumentException( "Only Column types can be added to a SortedColumnList.", "value" );
    }


    /// <summary>
    /// During batch initialization a column already present cancels the insert; otherwise it
    /// throws. The base hook runs only when the insert was not cancelled.
    /// </summary>
    protected override void OnInsert( ref int index, object value, ref bool cancel )
    {
      Column column = ( Column )value;
      DetailGrid parentGrid = column.ParentGrid;
      int columnIndex = this.IndexOf( column );

      if( m_parentGrid.InBatchInitialization == true )
      {
        // Ignore columns that are already sorted.
        if( columnIndex != -1 )
        {
          cancel = true;
        }
      }
      else
      {
        if( columnIndex != -1 )
        {
          throw new System.InvalidOperationException( "An attempt was made to add a column that is already sorted to a SortedColumnList." );
        }

        if( parentGrid != m_parentGrid )
        {
          throw new System.InvalidOperationException( "An attempt was made to add a column that does not belong to a grid." );
        }

        if( column.CanBeSorted == false )
        {
          throw new System.InvalidOperationException( "An attempt was made to add a column that cannot be sorted to a SortedColumnList." );
        }
      }

      if( cancel == false )
      {
        base.OnInsert( ref index, value, ref cancel );
      }
    }


    protected override void OnInsertComplete( int index, object value )
    {
      base.OnInsertComplete( index, value );

      Column column = ( Column )value;

      // A direction from an Add or Insert overload overrides the column's own. Otherwise only a
      // column with None gets Ascending.
      if( m_newSortDirection != SortDirection.None )
      {
        column.SetSortDirection( m_newSortDirection, false );
      }
      else
      {
        if( column.SortDirection == SortDirection.None )
        {
          column.SetSortDirection( SortDirection.Ascending, false );
        }
      }

      m_parentGrid.InvokeOnSortedColumnsChanged( System.EventArgs.Empty );
    }


    protected override void OnRemoveComplete( int index, object value )
    {
      base.OnRemoveComplete( index, value );

      Column column = ( Column )value;

      if( column.ParentGrid == m_parentGrid )
      {
        column.SetSortDirection( SortDirection.None, false );
      }

      m_parentGrid.InvokeOnSortedColumnsChanged( System.EventArgs.Empty );
    }


    /// <summary>
    /// Cancelling the clear of an empty list skips OnClearComplete and its change event.
    /// </summary>
    protected override void OnClear( ref bool cancel )
    {
      if( this.Count == 0 )
      {
        cancel = true;
      }
    }


    /// <summary>
    /// Resets the direction of every column of the parent grid, not only the former members.
    /// </summary>
    protected override void OnClearComplete()
    {
      base.OnClearComplete();

      // The resets run inside a BeginInit/EndInit pair, with EndInit in the finally so that a
      // throwing reset cannot leave the grid in initialization.
      m_parentGrid.BeginInit();

      try
      {
        foreach( Column column in m_parentGrid.Columns )
        {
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

      m_parentGrid.InvokeOnSortedColumnsChanged( System.EventArgs.Empty );
    }
    #endregion

    internal SortedColumnList( DetailGrid grid )
    {
      if( grid == null )
        throw new System.ArgumentNullException( "grid" );

      m_parentGrid = grid;

    }


    /// <summary>
    /// Uses ArrayAdd rather than the ListAdd path that the public Add overloads go through.
    /// </summary>
    internal void AddWithoutEvent( Column column )
    {
      base.ArrayAdd( column );
    }


    // Remove invalid entries, without raising any event.
    internal void PurgeInvalidColumn()
    {
      // Walks backward so that removing at index leaves the indices still to visit unchanged.
      for( int index = this.Count - 1; index >= 0; --index )
      {
        Column column = this[ index ];

        // Filter out the column not in the columns collection or not able to be sorted.
        if( ( column.ParentGrid != m_parentGrid ) || ( column.CanBeSorted == false ) )
        {
          this.InternalRemoveAt( index );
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
    /// <summary>
    /// Holds None except during a single Add or Insert call that takes a direction.
    /// </summary>
    private SortDirection m_newSortDirection = SortDirection.None;
    private const SortDirection DefaultSortDirection = SortDirection.Ascending;
  }
}
