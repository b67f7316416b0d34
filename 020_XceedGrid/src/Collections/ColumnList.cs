/*
 * Keeps a grid's columns in three orders that must stay in step: collection order, where each
 * column's Index is its position; visible order, sorted by VisibleIndex; and paint order, split
 * into fixed and scrolling paintable lists. Every insert, remove or clear flows through the
 * ListBase hooks (OnInsert, OnInsertComplete, OnRemoveComplete, OnClear, OnClearComplete). Those
 * hooks update a name-to-column dictionary, the bound and unbound counters and the unbound
 * DataIndex counter. They then rebuild the rows and the sorted-column list of the owning
 * DetailGrid and raise its column events. The visible and paint lists are rebuilt by
 * ResequenceColumnDisplayPosition, which then calls RecalculateColumnPaintIndex.
 */
using System;
using System.Collections;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  public class ColumnList : ListBase
  {
    /// <summary>
    /// Bound and unbound counters are raised in OnInsertComplete and
    /// AddColumnsWitoutInsertingCellInRows, lowered in OnRemoveComplete and zeroed in
    /// OnClearComplete, so their sum tracks Count.
    /// </summary>
    private int m_boundColumnCount;
    private int m_unboundColumnCount;
    /// <summary>
    /// Filled by OnClear and emptied and set back to null by OnClearComplete, so the ColumnRemoved
    /// events are raised only after the dictionary, counters and display lists are already cleared.
    /// </summary>
    private ArrayList m_tempRemovedColumn;
    private DetailGrid m_parentGrid;
    /// <summary>
    /// True only while ResequenceColumnDisplayPosition runs; ColumnDisplayPositionChanged returns
    /// at once while it is set, so a resequence cannot start another one.
    /// </summary>
    private bool m_inResequenceColumnVisibleIndex;

    /// <summary>
    /// Counts only paintable columns, fixed and scrolling together, so it can be smaller than the
    /// number of visible columns.
    /// </summary>
    public int DisplayableColumnCount
    {
      get
      {
        return m_paintableFixedColumns.Count + m_paintableScrollingColumns.Count;
      }
    }

    public void Insert( int index, Column value )
    {
      this.ListInsert(index, value);
    }

    public void Remove( Column value )
    {
      this.ListRemove( value );
    }

    public void RemoveAt( int index )
    {
      this.ListRemoveAt( index );
    }

    public bool Contains( Column value )
    {
      return this.ListContains( value );
    }

    /// <summary>
    /// Reads the column's own Index instead of searching; a column reset by ResetColumn reports -1.
    /// </summary>
    public int IndexOf( Column value )
    {
      return value.Index;
    }

    /// <summary>
    /// Looks the name up in m_columnDictionary rather than scanning the list; returns -1 when no
    /// column has that name.
    /// </summary>
    public int IndexOf( string fieldName )
    {
      Column column = this[ fieldName ];

      if( column != null )
        return column.Index;

      return -1;
    }

    public int Add( Column value )
    {
      return this.ListAdd( value );
    }

    public Column this[ int index ]
    {
      get
      {
        return (Column)this.ListGetItem( index );
      }
    }

    /// <summary>
    /// A Hashtable lookup, so an unknown name yields null rather than an exception.
    /// </summary>
    public Column this[ string fieldName ]
    {
      get
      {
        return ( Column )m_columnDictionary[ fieldName ];
      }
    }

    public void Clear()
    {
      this.ListClear();
    }

    /// <summary>
    /// Removes only columns of the requested kind; any ColumnTypes value other than the three
    /// handled cases removes nothing.
    /// </summary>
    public void Clear( ColumnTypes columnType )
    {
      int index;

      switch( columnType )
      {
        case ColumnTypes.DataBound:
          // Walks from the end so that RemoveAt, which shifts later items down, never skips a
          // column that has not been checked yet.
          for( index = this.Count - 1; index >= 0; index-- )
          {
            if( this[ index ] is DataBoundColumn )
              this.RemoveAt( index );
          }

          break;

        case ColumnTypes.Unbound:
          for( index = this.Count - 1; index >= 0; index-- )
          {
            if( ! ( this[ index ] is DataBoundColumn ) )
              this.RemoveAt( index );
          }

          break;

        case ColumnTypes.DataBound | ColumnTypes.Unbound:
          this.Clear();
          break;
      }
    }

    /// <summary>
    /// Fixed paintable columns come first, then scrolling ones; with 2 fixed and 5 scrolling, index
    /// 4 gives scrolling column 4 - 2 = 2.
    /// </summary>
    public Column GetColumnAtDisplayableIndex( int displayableIndex )
    {
      if( ( displayableIndex < 0 ) || ( displayableIndex >= DisplayableColumnCount ) )
        throw new ArgumentOutOfRangeException( "displayableIndex", displayableIndex, "The index must be greater than or equal to 0 and less than Count." );

      int fixedCount = m_paintableFixedColumns.Count;

      if( displayableIndex < fixedCount )
        return ( Column )m_paintableFixedColumns[ displayableIndex ];

      displayableIndex -= fixedCount;
      return ( Column )m_paintableScrollingColumns[ displayableIndex ];
    }

    public Column GetColumnAtVisibleIndex( int visibleIndex )
    {
      if( ( visibleIndex < 0 ) || ( visibleIndex >= m_visibleColumns.Count ) )
        throw new ArgumentOutOfRangeException( "visibleIndex", visibleIndex, "The index must be greater than or equal to 0 and less than Count." );

      return ( Column )m_visibleColumns[ visibleIndex ];
    }

    public void GenerateFromType( Type type )
    {
      bool verifyOfflineLicense = false;

      // The license is checked through the owning GridControl when the grid has one, and through
      // Licenser otherwise; the check runs before the type argument is validated.
      if( m_parentGrid != null )
      {
        GridControl gridControl = m_parentGrid.GridControl;

        if( gridControl != null )
        {
          verifyOfflineLicense = true;
          gridControl.VerifyLicense( FeatureID.ShowUnlikedColumns );
        }
      }

      if( !verifyOfflineLicense )
        Licenser.VerifyLicense( FeatureID.ShowUnlikedColumns );


      if( type == null )
        throw new ArgumentNullException( "type" );

      // Only properties marked browsable become columns; each one gets its name as FieldName and
      // its display name as Title.
      Attribute[] attributes = new Attribute[]{ new System.ComponentModel.BrowsableAttribute( true ) };
      System.ComponentModel.PropertyDescriptorCollection propertyDescriptors = 
        System.ComponentModel.TypeDescriptor.GetProperties( type, attributes );

      int propertyCount = propertyDescriptors.Count;
      for( int i = 0; i < propertyCount; i++ )
      {
        System.ComponentModel.PropertyDescriptor propertyDescriptor = propertyDescriptors[ i ];
        DataBoundColumn col = new DataBoundColumn( propertyDescriptor.Name );
        col.Title = propertyDescriptor.DisplayName;
        // A DataIndex of -1 leaves the column unresolved, so OnInsertComplete looks the field up
        // by name when the DataManager is bound.
        col.SetDataBindingInfo( propertyDescriptor.PropertyType, propertyDescriptor.IsReadOnly, -1 );

        this.Add( col );
      }
    }

    /// <summary>
    /// Any attempt to replace an item through the base list is refused; columns can only be added,
    /// inserted or removed.
    /// </summary>
    protected override void OnSet(
      int index,
      object oldValue,
      object newValue,
      ref bool cancel )
    {
      throw new NotSupportedException( "The indexer is not supported by a ColumnList object." );
    }

    protected override void OnValidate( object value )
    {
      base.OnValidate( value );

      if( !( value is Column ) )
        throw new ArgumentException( "Only Column types can be added to a ColumnList.", "value" );
    }

    /// <summary>
    /// Vets a column before the base list stores it and sets cancel when the insert is handled some
    /// other way. An uninitialized column is only accepted during batch initialization. A FieldName
    /// already in the list throws unless the grid is in batch initialization, in which case the new
    /// column replaces the old one in place.
    /// </summary>
    protected override void OnInsert( ref int index, object value, ref bool cancel )
    {
      Column newColumn = (Column)value;

      // During batch initialization an uninitialized column is not inserted yet; it remembers this
      // list through FuturContainingList and the insert is cancelled.
      if( !newColumn.Initialized )
      {
        if( m_parentGrid.InBatchInitialization )
        {
          newColumn.FuturContainingList = this;
          cancel = true;
          return;
        }
        else
        {
          throw new InvalidOperationException( "An attempt was made to add an uninitialized column to a ColumnList." );
        }
      }

      int existingColumnIndex = this.IndexOf( newColumn.FieldName );

      if( existingColumnIndex != -1 )
      {
        if( m_parentGrid.InBatchInitialization )
        {
          Column oldcolumn = this[ existingColumnIndex ];
          DataBoundColumn oldDataBound = oldcolumn as DataBoundColumn;
          DataBoundColumn newDataBound = newColumn as DataBoundColumn;

          // The replacement takes over the old column's binding: full binding info when both
          // columns are data-bound, otherwise just a DataIndex that had been assigned.
          if( ( oldDataBound != null ) &&
            ( newDataBound != null ) )
          {
            newDataBound.SetDataBindingInfo( oldDataBound.DataType, oldDataBound.ReadOnlyDataSource, oldDataBound.DataIndex );
          }
          else if( oldcolumn.DataIndex != -1 )
          {
            newColumn.DataIndex = oldcolumn.DataIndex;
          }

          this.InternalRemoveAt( existingColumnIndex );
          this.InternalInsert( existingColumnIndex, newColumn );
          cancel = true;
        }
        else
        {
          throw new InvalidOperationException( "An attempt was made to add an existing column to a ColumnList. FieldName: " + newColumn.FieldName );
        }
      }

      // A column already owned by a list, this one or another, is refused so that it never belongs
      // to two lists at once.
      if( !cancel )
      {
        if( newColumn.ContainingList != null )
          throw new InvalidOperationException( "An attempt was made to add a column to the grid that already exists in a grid." );

        base.OnInsert( ref index, value, ref cancel );
      }
    }

    /// <summary>
    /// Runs after the base list has stored the column. It registers the name and renumbers Index
    /// from the insertion point. It updates the counters, repositions the column for display and
    /// resolves its DataIndex. Finally it adds cells to the rows, claims the column and applies its
    /// sort before raising ColumnAdded.
    /// </summary>
    protected override void OnInsertComplete( int index, object value )
    {
      base.OnInsertComplete( index, value );

      Column column = ( Column )value;
      string fieldName = column.FieldName;

      // Add the column to the Hashtable that maps
      // column name to column object
      m_columnDictionary.Add( fieldName, value );

      // reset the index of each column after the insertion
      this.ResetColumnIndex( index );

      // increase the counters since we have just added a new column
      if( column is DataBoundColumn )
      {
        ++m_boundColumnCount;
      }
      else
      {
        ++m_unboundColumnCount;
      }

      // Ensure that the columns are sorted correctly
      this.ColumnDisplayPositionChanged( column );

      // A DataIndex of -1 means unresolved: a bound column takes the position of the matching
      // field in DataManager.GetFields(), and an unbound one gets the next free unbound index.
      int dataIndex = column.DataIndex;

      // Update the column's DataIndex if it was not set already.
      if( dataIndex == -1 )
      {
        DataBoundColumn dataBoundColumn = column as DataBoundColumn;

        if( dataBoundColumn != null )
        {
          // Get the DataIndex for the DataBoundColumn.
          if( m_parentGrid.DataManager.Bound )
          {
            FieldDescriptor[] fields = m_parentGrid.DataManager.GetFields();

            for( int fieldIndex = 0; fieldIndex < fields.Length; fieldIndex++ )
            {
              FieldDescriptor field = fields[ fieldIndex ];

              // The field match compares names with ==; if no field matches, or the DataManager is
              // not bound, the column keeps DataIndex -1.
              if( field.Name == fieldName )
              {
                dataBoundColumn.SetDataBindingInfo(
                  field.DataType,
                  field.ReadOnly,
                  fieldIndex );

                break;
              }
            }
          }
        }
        else
        {
          // With m_lastDataIndexForUnboundColumn at 3, the new unbound column gets DataIndex 4 and
          // the counter becomes 4.
          m_lastDataIndexForUnboundColumn++;
          column.DataIndex = m_lastDataIndexForUnboundColumn;
        }
      }
      else
      {
        // Update the lastDataIndexForUnboundColumn.
        if( ( !( column is DataBoundColumn ) ) &&
          ( dataIndex > m_lastDataIndexForUnboundColumn ) )
        {
          // An unbound column arriving with DataIndex 7 while the counter is 3 raises the counter
          // to 7, so the next unassigned unbound column gets 8.
          m_lastDataIndexForUnboundColumn = dataIndex;
        }
      }

      // update the ColArray in the non-dummy rows
      m_parentGrid.AddColumnToRows( column );
      column.ContainingList = this;

      // Update sorted list if needed
      if( column.SortDirection != SortDirection.None )
      {
        // A column that already carries a sort direction joins SortedColumns, and the data rows
        // are re-sorted at once.
        m_parentGrid.SortedColumns.InternalAdd( column );
        m_parentGrid.ResortDataRows();
      }

      m_parentGrid.InvokeColumnAdded( column );
    }

    /// <summary>
    /// Undoes OnInsertComplete for one removed column. PaintManager layout is suspended for the
    /// whole update and resumed in the finally block even if a step throws. ColumnRemoved is raised
    /// last, with the index the column had.
    /// </summary>
    protected override void OnRemoveComplete( int index, object value )
    {
      Column column = ( Column )value;

      GridControl gridControl = m_parentGrid.GridControl;

      if( gridControl != null )
        gridControl.PaintManager.SuspendLayout();

      try
      {
        // Update the column controls count counters
        if( column is DataBoundColumn )
        {
          --m_boundColumnCount;
        }
        else
        {
          --m_unboundColumnCount;
          // Removing the last unbound column resets the counter to -1; otherwise the counter only
          // steps back when the removed column held the highest index. With unbound indexes 0, 1
          // and 2, removing 2 sets it to 1, while removing 0 leaves it at 2.
          if( m_unboundColumnCount == 0 )
          {
            m_lastDataIndexForUnboundColumn = -1;
          }
          else
          {
            if( column.DataIndex == m_lastDataIndexForUnboundColumn )
            {
              m_lastDataIndexForUnboundColumn--;
            }
          }
        }

        // trigger the remove column code in ALL the rows
        m_parentGrid.RemoveColumnFromRows( column );

        // Remove the column from the Hashtable that maps
        // column name to column object
        m_columnDictionary.Remove( column.FieldName );

        // reset the index of each column after the removal
        this.ResetColumnIndex( index );
        this.ResetColumn( column );

        // update visible index and paintable column IList
        // operation must operate after ResetColumn
        this.ColumnDisplayPositionChanged( column );

        // remove the column from SortedColumns if necessary
        m_parentGrid.SortedColumns.InternalRemove( column );
      }
      finally
      {
        if( gridControl != null )
          gridControl.PaintManager.ResumeLayout();
      }

      // The base hook and the ColumnRemoved event run only after layout has resumed and every
      // cache reflects the removal.
      base.OnRemoveComplete( index, value );

      m_parentGrid.InvokeColumnRemoved( column, index );
    }

    /// <summary>
    /// Runs before the base list is emptied: each column's cells are removed from the rows and the
    /// column is reset while it can still be read through the indexer, and it is kept in
    /// m_tempRemovedColumn for the events raised later.
    /// </summary>
    protected override void OnClear( ref bool cancel )
    {
      m_tempRemovedColumn = new ArrayList();

      GridControl gridControl = m_parentGrid.GridControl;

      if( gridControl != null )
        gridControl.PaintManager.SuspendLayout();

      try
      {
        // Columns are collected from last to first, so m_tempRemovedColumn holds them in reverse
        // collection order.
        for( int i = this.Count - 1; i >= 0; i-- )
        {
          Column column = this[ i ];

          m_parentGrid.RemoveColumnFromRows( column );
          this.ResetColumn( column );

          m_tempRemovedColumn.Add( column );
        }
      }
      finally
      {
        if( gridControl != null )
          gridControl.PaintManager.ResumeLayout();
      }

      base.OnClear( ref cancel );
    }

    /// <summary>
    /// Clears every cache at once instead of column by column, then raises ColumnRemoved for each
    /// column gathered by OnClear.
    /// </summary>
    protected override void OnClearComplete()
    {
      base.OnClearComplete();

      m_columnDictionary.Clear();
      m_boundColumnCount = 0;
      m_unboundColumnCount = 0;
      m_lastDataIndexForUnboundColumn = -1;

      m_visibleColumns.Clear();

      m_paintableScrollingColumns.Clear();
      m_paintableFixedColumns.Clear();

      m_parentGrid.SortedColumns.InternalClear();

      if( m_tempRemovedColumn != null )
      {
        int tempRemovedColumnCount = m_tempRemovedColumn.Count;

        for( int i = 0; i < tempRemovedColumnCount; i++ )
        {
          // Reverses the collection order back into each column's old index: with 3 columns, item
          // 0 of the temporary list was column 2 and is reported as 3 - 0 - 1 = 2.
          m_parentGrid.InvokeColumnRemoved( m_tempRemovedColumn[ i ] as Column, ( tempRemovedColumnCount - i - 1 ) );
        }

        m_tempRemovedColumn = null;
      }
    }

    /// <summary>
    /// Highest DataIndex given to an unbound column; -1 when no unbound column is present.
    /// </summary>
    private int m_lastDataIndexForUnboundColumn = -1;
    // Names compare without case, as a DataTable's columns do: a column bound to a table whose names the
    // database returns in its own case is found under the name its caller declares.
    private Hashtable m_columnDictionary = new Hashtable( StringComparer.OrdinalIgnoreCase );

    // Column IList when visible are sorted according to their VisibleIndex
    private ArrayList m_visibleColumns = new ArrayList();

    // Columns IList after we take paint state in consideration
    private ArrayList m_paintableScrollingColumns = new ArrayList();
    private ArrayList m_paintableFixedColumns = new ArrayList();

    /// <summary>
    /// The grid is required because the insert, remove and clear hooks use m_parentGrid without
    /// checking it.
    /// </summary>
    internal ColumnList( DetailGrid grid )
      : base( 8 )
    {
      if( grid == null )
        throw new ArgumentNullException( "grid" );

      m_parentGrid = grid;
    }

    /// <summary>
    /// A node of the doubly linked list that ResequenceColumnDisplayPosition builds to sort columns
    /// by VisibleIndex.
    /// </summary>
    private class VisibleColumnItem
    {
      public VisibleColumnItem( Column column )
      {
        this.Column = column;
      }

      public VisibleColumnItem Previous;
      public Column Column;
      public VisibleColumnItem Next;
    }

    #region Internal Members

    internal int BoundCount
    {
      get
      {
        return m_boundColumnCount;
      }
    }

    internal int UnboundCount
    {
      get
      {
        return m_unboundColumnCount;
      }
    }

    internal int PaintableScrollingColumnCount
    {
      get
      {
        return m_paintableScrollingColumns.Count;
      }
    }

    internal int PaintableFixedColumnCount
    {
      get
      {
        return m_paintableFixedColumns.Count;
      }
    }

    internal int LastDataIndexForUnboundColumn
    {
      get
      {
        return m_lastDataIndexForUnboundColumn;
      }
    }

    internal DetailGrid ParentGrid
    {
      get
      {
        return m_parentGrid;
      }
    }

    /// <summary>
    /// Restores columns straight into the backing array. No OnInsert checks run, no cells are added
    /// to rows and no events are raised. Each column's Index is set to its position in the given
    /// array. The visible and paint lists are rebuilt once at the end.
    /// </summary>
    internal void AddColumnsWitoutInsertingCellInRows( Column[] columns )
    {
      int index;

      for( index = 0; index < columns.Length; index++ )
      {
        Column column = columns[ index ];

        this.ArrayAdd( column );
        column.SetIndex( index );
        m_columnDictionary.Add( column.FieldName, column );

        // increase the counters since we have just restored a column
        if( column is DataBoundColumn )
        {
          ++m_boundColumnCount;
        }
        else
        {
          ++m_unboundColumnCount;
          // Takes the DataIndex of each unbound column in array order, so the counter ends on the
          // last unbound column's DataIndex.
          m_lastDataIndexForUnboundColumn = column.DataIndex;
        }
      }

      // One full resequence with renumbering replaces a display update per column; ContainingList
      // is set only after it.
      this.ResequenceColumnDisplayPosition( null, true );

      for( index = 0; index < columns.Length; index++ )
        columns[ index ].ContainingList = this;
    }

    internal Column GetScrollingColumnFromPaintIndex( int paintIndex )
    {
      if( ( paintIndex < 0 ) || ( paintIndex >= m_paintableScrollingColumns.Count ) )
        throw new ArgumentOutOfRangeException( "paintIndex", paintIndex, "The paint index must be greater than or equal to 0 and less than Count." );

      return ( Column )m_paintableScrollingColumns[ paintIndex ];
    }

    internal Column GetFixedColumnFromPaintIndex( int paintIndex )
    {
      if( ( paintIndex < 0 ) || ( paintIndex >= m_paintableFixedColumns.Count ) )
        throw new ArgumentOutOfRangeException( "paintIndex", paintIndex, "The paint index must be greater than or equal to 0 and less than Count." );

      return ( Column )m_paintableFixedColumns[ paintIndex ];
    }

    /// <summary>
    /// Rebuilds visible order and then paint order. With a column, only that column moves: it
    /// leaves the visible list if its Index is -1, otherwise it is inserted or moved to its clamped
    /// VisibleIndex. With null, the visible list is rebuilt from every column. When
    /// modifyVisibleIndex is true, VisibleIndex values are renumbered 0..n-1 to match.
    /// </summary>
    internal void ResequenceColumnDisplayPosition( Column currentColumn, bool modifyVisibleIndex )
    {
      m_inResequenceColumnVisibleIndex = true;

      try
      {
        if( currentColumn != null )
        {
          int columnIndex = currentColumn.Index;

          if( columnIndex == -1 )
          {
            // The column has been removed from the collection
            // simply remove the column from the list
            m_visibleColumns.Remove( currentColumn );
          }
          else
          {
            // The column has been added back into the collection
            // The add operation is only partially complete...
            int currentListIndex = m_visibleColumns.IndexOf( currentColumn );

            // A column missing from the visible list goes in at its VisibleIndex, clamped to the
            // list end: VisibleIndex 9 in a list of 4 appends it at position 4.
            if( currentListIndex == -1 )
            {
              // The column must be added back to the list

              int visibleIndex = currentColumn.VisibleIndex;

              // verify that we don't overshoot
              if( visibleIndex > m_visibleColumns.Count )
                visibleIndex = m_visibleColumns.Count;

              m_visibleColumns.Insert( visibleIndex, currentColumn );
            }
            else
            {
              // We are adding a column that was visible and indexed, so we need to
              // move it to its original verisble index.

              int visibleIndex = currentColumn.VisibleIndex;
              // verify that we don't overshoot
              if( visibleIndex >= m_visibleColumns.Count )
                visibleIndex = m_visibleColumns.Count - 1;

              // check if it has actually moved
              if( currentListIndex != visibleIndex )
              {
                // update the position of the column
                m_visibleColumns.RemoveAt( currentListIndex );
                m_visibleColumns.Insert( visibleIndex, currentColumn );
              }
            }
          }
        }
        else
        {
          // Insertion sort into a linked list: each column is placed before the first node with a
          // strictly greater VisibleIndex.
          m_visibleColumns.Clear();
          VisibleColumnItem currentVisibleColumnItem = null;

          foreach( Column column in this )
          {
            if( currentVisibleColumnItem == null )
            {
              currentVisibleColumnItem = new VisibleColumnItem( column );
              continue;
            }

            // Find the correct position
            VisibleColumnItem visibleIndexIterator = currentVisibleColumnItem;
            VisibleColumnItem previouscolumn = null;

            while( visibleIndexIterator != null )
            {
              // The loop stops only on a strictly smaller VisibleIndex, so columns with equal
              // values keep their collection order; A(1) then B(1) gives A before B.
              if( column.VisibleIndex < visibleIndexIterator.Column.VisibleIndex )
                break;

              previouscolumn = visibleIndexIterator;
              visibleIndexIterator = visibleIndexIterator.Next;
            }

            // previouscolumn points to the item AFTER which we should insert
            if( previouscolumn == null )
            {
              // No node came before the column, so it becomes the new head of the list.
              VisibleColumnItem oldcolumn = currentVisibleColumnItem;
              currentVisibleColumnItem = new VisibleColumnItem( column );
              oldcolumn.Previous = currentVisibleColumnItem;
              currentVisibleColumnItem.Next = oldcolumn;
            }
            else
            {
              VisibleColumnItem temp = previouscolumn.Next;
              VisibleColumnItem newcolumn = new VisibleColumnItem( column );
              previouscolumn.Next = newcolumn;
              newcolumn.Next = temp;
              newcolumn.Previous = previouscolumn;

              if( temp != null )
                temp.Previous = newcolumn;
            }
          }

          // add the sorted columns to the m_visibleColumns
          while( currentVisibleColumnItem != null )
          {
            m_visibleColumns.Add( currentVisibleColumnItem.Column );
            currentVisibleColumnItem = currentVisibleColumnItem.Next;
          }
        }

        // Renumbering from the sorted order removes gaps and duplicates: VisibleIndex values 0, 5,
        // 5 become 0, 1, 2.
        if( modifyVisibleIndex )
        {
          int visibleColumn = m_visibleColumns.Count - 1;
          for( ; visibleColumn >= 0; visibleColumn-- )
          {
            ( ( Column )m_visibleColumns[ visibleColumn ] ).VisibleIndex = visibleColumn;
          }
        }
      }
      finally
      {
        m_inResequenceColumnVisibleIndex = false;
      }

      // Runs after the flag is cleared, so paint indexes always follow the final visible order.
      this.RecalculateColumnPaintIndex();
    }

    /// <summary>
    /// Callbacks raised while a resequence is in progress are ignored, since the resequence already
    /// places every column.
    /// </summary>
    internal void ColumnDisplayPositionChanged( Column currentColumn )
    {
      if( m_inResequenceColumnVisibleIndex )
        return;

      m_parentGrid.ColumnDisplayPositionChanged( currentColumn, true );
    }

    /// <summary>
    /// Forwards the change to the grid. When the grid is a root grid, a synchronized root, or
    /// belongs to a list that is not a template, the root grid's PaintManager is also told about
    /// the change to the scrolling paintable columns.
    /// </summary>
    internal void InvokePaintableScrollingColumnChanged( Column column, int oldPaintIndex, 
      bool enableVisibleIndexModification, int oldPaintableScrollingColumnCount )
    {
      // In the case where the column "became" the first column that is paintable, we will need to update the 
      // VisibleColumnIndex of (maybe) ALL the scrolling real columns. Some additional things needs to 
      // be done...
      m_parentGrid.ColumnDisplayPositionChanged( column, enableVisibleIndexModification );

      IStructuredList containingList = m_parentGrid.ContainingList;
      MasterGrid rootGrid = m_parentGrid as MasterGrid;

      // If the grid is in synchronized mode (e.g synchronized - non hierarchical tableview)
      // then the ColumnDisplayPositionChanged also effect the other grids
      if( ( containingList != null && containingList.ListType != StructuredListType.Template ) ||
        rootGrid != null || m_parentGrid.IsSynchronizedRoot( null ) )
      {
        // verify if the grid is the rootgrid or not and if not go find it
        if( rootGrid == null )
          rootGrid = m_parentGrid.GetRootGrid();

        // the column might has been either added or removed from the paintable
        // column drawing method in the root grid.
        if( rootGrid != null )
        {
          rootGrid.GridControl.PaintManager.InvokeScrollingColumnPaintableStateChanged(
            m_parentGrid,
            column,
            oldPaintIndex,
            oldPaintableScrollingColumnCount );
        }
      }
    }

    internal int InternalAdd( Column column )
    {
      return base.InternalAdd( column );
    }

    /// <summary>
    /// Re-keys the dictionary after a rename; the old key is removed first, so a name that differs
    /// only in case can be reused, but a name held by another column makes Hashtable.Add throw.
    /// </summary>
    internal void UpdateColumnName( Column column, string newName )
    {
      m_columnDictionary.Remove( column.FieldName );
      m_columnDictionary.Add( newName, column );
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Detaches a column from this list: a cell viewer control loses its parent, DataIndex, Index
    /// and PaintIndex become -1, and ContainingList is cleared.
    /// </summary>
    private void ResetColumn( Column column )
    {
      if( column.IsPropertyDefined( Column.CellViewerManagerPropertyKey )
        && ( column.CellViewerManager != null ) && ( column.CellViewerManager.Control != null ) )
      {
        column.CellViewerManager.Control.Parent = null;
      }

      column.DataIndex = -1;
      column.ContainingList = null;
      // it is IMPORTANT that we call SetIndex first,
      // because the PaintIndex setter makes use of
      // the index
      column.SetIndex( -1 );
      column.PaintIndex = -1;
    }

    /// <summary>
    /// Walks the visible order and numbers fixed and scrolling paintable columns separately from 0.
    /// For F1 (fixed), S1, F2 (fixed, not paintable), S2, the PaintIndex values are F1 0, S1 0, F2
    /// -1, S2 1.
    /// </summary>
    private void RecalculateColumnPaintIndex()
    {
      m_paintableScrollingColumns.Clear();
      m_paintableFixedColumns.Clear();

      int textIndex = 0;
      int imageIndex = 0;

      foreach( Column col in m_visibleColumns )
      {
        if( col.GetPaintableAssumingParentIsPaintable() )
        {
          if( col.Fixed )
          {
            m_paintableFixedColumns.Add( col );
            col.PaintIndex = textIndex;
            textIndex++;
          }
          else
          {
            m_paintableScrollingColumns.Add( col );
            col.PaintIndex = imageIndex;
            imageIndex++;
          }
        }
        else
        {
          col.PaintIndex = -1;
        }
      }
    }

    /// <summary>
    /// Gives every column from startingIndex to the end its position as Index; after an insert at
    /// 2, the columns at positions 2 and beyond are renumbered.
    /// </summary>
    private void ResetColumnIndex( int startingIndex )
    {
      for( int i = this.Count - 1; i >= startingIndex; i-- )
      {
        this[ i ].SetIndex( i );
      }
    }
    #endregion
  }
}
