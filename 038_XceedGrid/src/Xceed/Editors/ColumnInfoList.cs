using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Utils.Collections;

namespace Xceed.Editors
{
  /// <summary>
  /// Contains a collection of <see cref="ColumnInfo"/> objects.
  /// </summary>
  [Editor( "Xceed.Editors.Design.ItemsUIEditor,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
  public sealed class ColumnInfoList : ListBase, IList
  {
    [NonSerialized]
    private WinComboBox m_winComboBox;

    internal ColumnInfoList( WinComboBox winComboBox )
    {
      m_winComboBox = winComboBox;
    }

    /// <summary>
    /// Gets the <see cref="ColumnInfo" /> object specified by its column name.
    /// </summary>
    /// <param name="columnName">The column name.</param>
    /// <returns>The <see cref="ColumnInfo" /> object corresponding to the column name.</returns>
    public ColumnInfo this[ string columnName ]
    {
      get
      {
        // Linear search with case-sensitive string equality. Returns null when no column has that
        // name.
        foreach( ColumnInfo columnInfo in this )
        {
          if( columnInfo.Name == columnName )
          {
            return columnInfo;
          }
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the <see cref="ColumnInfo" /> object specified by its index position in the collection.
    /// </summary>
    /// <param name="index">The zero-based index of the collection member to retrieve.</param>
    /// <returns>The <see cref="ColumnInfo" /> object at the specified index in the collection.</returns>
    public ColumnInfo this[ int index ]
    {
      get
      {
        return base.ListGetItem( index ) as ColumnInfo;
      }
    }

    object IList.this[ int index ]
    {
      get
      {
        return base.ListGetItem( index );
      }

      set
      {
        // Replacing would leave the grid column linked to the old ColumnInfo, so callers must
        // remove and insert instead.
        throw new NotSupportedException( "Items in a ColumnInfoList cannot be replaced." );
      }
    }

    /// <summary>
    /// Removes all items from the collection.
    /// </summary>
    public void Clear()
    {
      base.ListClear();
    }

    /// <summary>
    /// Removes the item at the specified index from the collection.
    /// </summary>
    /// <param name="index">The zero-based index of the member to remove.</param>
    public void RemoveAt( int index )
    {
      base.ListRemoveAt( index );
    }

    /// <summary>
    /// Inserts an <see cref="ColumnInfo" /> object into the collection.
    /// </summary>
    /// <param name="index">The zero-based index at which to insert the specified <see cref="ColumnInfo" /> object.</param>
    /// <param name="columnInfo">The <see cref="ColumnInfo" /> object to insert into the collection.</param>
    public void Insert( int index, ColumnInfo columnInfo )
    {
      base.ListInsert( index, columnInfo );
    }

    /// <summary>
    /// Removes the specified <see cref="ColumnInfo" /> object from the collection.
    /// </summary>
    /// <param name="columnInfo">The <see cref="ColumnInfo" /> object to remove from the collection.</param>
    public void Remove( ColumnInfo columnInfo )
    {
      base.ListRemove( columnInfo );
    }

    /// <summary>
    /// Determines whether the ColumnInfoList contains the specified <see cref="ColumnInfo" /> object.
    /// </summary>
    /// <param name="columnInfo">The <see cref="ColumnInfo" /> object to search for in the collection.</param>
    /// <returns>true if the collection contains the specified <see cref="ColumnInfo" /> object, otherwise false.</returns>
    public bool Contains( ColumnInfo columnInfo )
    {
      return base.ListContains( columnInfo );
    }

    /// <summary>
    /// Returns the zero-based index of a specified <see cref="ColumnInfo" />
    /// object relative to the collection.
    /// </summary>
    /// <param name="columnInfo">The <see cref="ColumnInfo" /> whose position is being sought.</param>
    /// <returns>The index of the column if the ColumnInfo exists, otherwise -1.</returns>
    public int IndexOf( ColumnInfo columnInfo )
    {
      return base.ListIndexOf( columnInfo );
    }

    /// <summary>
    /// Adds a range of <see cref="ColumnInfo" /> objects to the collection.
    /// </summary>
    /// <param name="columnInfos">An array of column descriptions.</param>
    public void AddRange( ColumnInfo[] columnInfos )
    {
      foreach( ColumnInfo column in columnInfos )
      {
        this.Add( column );
      }
    }

    /// <summary>
    /// Adds a new <see cref="ColumnInfo" /> object to the collection.
    /// </summary>
    /// <param name="columnInfo">The ColumnInfo object to add.</param>
    public int Add( ColumnInfo columnInfo )
    {
      return base.ListAdd( columnInfo );
    }

    /// <summary>
    /// Gets an array of strings containing the columns names.
    /// </summary>
    /// <returns>An array of strings with the column names. Each column name has its
    /// index position corresponding to the index of its <see cref="ColumnInfo" /> object
    /// in the ColumnInfoList collection. Or, null if the collection is empty.</returns>
    public string[] GetNames()
    {
      int count = this.Count;
      // Returns null rather than an empty array when there are no columns.
      string[] names = ( ( count > 0 ) ? new string[ count ] : null );

      for( int i = 0; i < count; i++ )
      {
        ColumnInfo c = this[ i ];
        names[ i ] = c.Name;
      }

      return names;
    }

    internal int ArrayAdd( ColumnInfo columnInfo )
    {
      return base.ArrayAdd( columnInfo );
    }

    protected override void OnInsert( ref int index, object value, ref bool cancel )
    {
      // Runs before the item is stored; a duplicate name throws before the base hook is reached.
      ColumnInfo newColumn = value as ColumnInfo;

      //Make sure that there are no duplicate names.
      if( this[ newColumn.Name ] != null )
      {
        throw new InvalidOperationException( "A column named " + newColumn.Name + " already exists in the combobox." );
      }

      base.OnInsert( ref index, value, ref cancel );
    }

    protected override void OnInsertComplete( int index, object value )
    {
      if( !m_winComboBox.InBatchInitialization )
      {
        ColumnInfo columnInfo = value as ColumnInfo;
        Xceed.Grid.GridControl grid = m_winComboBox.DropDownControl;
        ColumnList columns = grid.Columns;
        Column column = null;

        // Without a data source, the column takes its type from the ColumnInfo. A bound column is
        // created from the name only, so DataType is not passed on.
        if( m_winComboBox.DataSource == null )
        {
          //Simply a column.
          column = new Column( columnInfo.Name, columnInfo.DataType );
        }
        else
        {
          //WinComboBox has a DataSource set, so we put the Grid in DataSource mode.
          column = new DataBoundColumn( columnInfo.Name );
        }

        column.Width = columnInfo.Width;
        column.VisibleIndex = index;
        column.Visible = columnInfo.Visible;

        //Make sure the ColumnInfo is linked to the right column.
        columnInfo.Column = column;
        columns.Add( column );

        // The Internal values are used because the public getters now read the new, still unsorted
        // column. A sort index greater than the sorted-column count appends; for example, index 5
        // with 2 sorted columns ends up at position 2.
        if( columnInfo.InternalSortDirection != ColumnSortDirection.None )
        {
          if( columnInfo.InternalSortIndex > grid.SortedColumns.Count )
          {
            grid.SortedColumns.Add( column, ( columnInfo.InternalSortDirection == ColumnSortDirection.Ascending ) );
          }
          else
          {
            grid.SortedColumns.Insert( columnInfo.InternalSortIndex, column, ( columnInfo.InternalSortDirection == ColumnSortDirection.Ascending ) );
          }
        }
      }

      base.OnInsertComplete( index, value );
    }

    protected override void OnRemoveComplete( int index, object value )
    {
      if( !m_winComboBox.InBatchInitialization )
      {
        ColumnInfo removedColumnInfo = value as ColumnInfo;
        // Unbinding first makes Name return the stored name, which is the FieldName the grid
        // column was created with, so the lookup below still finds it.
        removedColumnInfo.Column = null;
        ColumnList columns = m_winComboBox.DropDownControl.Columns;
        columns.Remove( columns[ removedColumnInfo.Name ] );
      }

      base.OnRemoveComplete( index, value );
    }

    protected override void OnClear( ref bool cancel )
    {
      if( !m_winComboBox.InBatchInitialization )
      {
        // Unbinding happens here, before the base clear, while the items are still in the list.
        for( int i = this.Count - 1; i >= 0; i-- )
        {
          this[ i ].Column = null;
        }
      }

      base.OnClear( ref cancel );
    }

    protected override void OnClearComplete()
    {
      if( !m_winComboBox.InBatchInitialization )
      {
        m_winComboBox.DropDownControl.Columns.Clear();
      }

      base.OnClearComplete();
    }
  }

  internal class ColumnSortedIndexComparer : IComparer
  {
    public ColumnSortedIndexComparer()
    {
    }

    /// <summary>
    /// Orders by stored sort index ascending, so unsorted columns (-1) come first.
    /// </summary>
    public int Compare( object x, object y )
    {
      ColumnInfo xInfo = x as ColumnInfo;
      ColumnInfo yInfo = y as ColumnInfo;

      return xInfo.InternalSortIndex - yInfo.InternalSortIndex;
    }
  }
}
