/*
 * Holds the ColumnInfo descriptions of a WinComboBox and mirrors changes to them in the columns of
 * its dropdown grid, through the insert, remove and clear hooks of ListBase. An insert first
 * rejects a name already present, compared without case. It then builds a grid column, binds the
 * ColumnInfo to it and, if a sort direction was given, registers that column among the grid's
 * sorted columns. Removal and clearing unbind the infos and drop the matching grid columns. While
 * the combobox is in batch initialization, the hooks leave the grid untouched and the infos stay
 * unbound.
 */
namespace Xceed.Editors
{
  using System;
  using Xceed.Grid;
  using Xceed.Utils.Collections;
  using System.Collections;

  [System.ComponentModel.Editor( "Xceed.Editors.Design.ItemsUIEditor,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( System.Drawing.Design.UITypeEditor ) )]
  public sealed class ColumnInfoList : ListBase, IList, ICollection, IEnumerable
  {
    internal ColumnInfoList( WinComboBox winComboBox )
    {
      this.m_winComboBox = winComboBox;
    }
    //Indexers
    public ColumnInfo this[ string columnName ]
    {
      get
      {
        // Names compare without case, as the grid's columns (and a DataTable's) do.
        foreach( ColumnInfo item in this )
        {
          if( string.Equals( item.Name, columnName, StringComparison.OrdinalIgnoreCase ) )
          {
            return item;
          }
        }
        // Returns null, not an exception, when no column matches; OnInsert relies on this for its
        // duplicate check.
        return null;
      }
    }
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
        throw new NotSupportedException( "Items in a ColumnInfoList cannot be replaced." );
      }
    }
    public void Clear()
    {
      base.ListClear();
    }

    public void RemoveAt( int index )
    {
      base.ListRemoveAt( index );
    }

    public void Insert( int index, ColumnInfo columnInfo )
    {
      base.ListInsert( index, columnInfo );
    }
    public void Remove( ColumnInfo columnInfo )
    {
      base.ListRemove( columnInfo );
    }

    public bool Contains( ColumnInfo columnInfo )
    {
      return base.ListContains( columnInfo );
    }
    public int IndexOf( ColumnInfo columnInfo )
    {
      return base.ListIndexOf( columnInfo );
    }
    public void AddRange( ColumnInfo[] columnInfos )
    {
      // Adds one at a time, so if a later element throws, e.g. on a duplicate name, the earlier
      // ones stay added.
      foreach( ColumnInfo columnInfo in columnInfos )
      {
        this.Add( columnInfo );
      }
    }
    public int Add( ColumnInfo columnInfo )
    {
      return base.ListAdd( columnInfo );
    }

    public string[] GetNames()
    {
      int count = this.Count;
      // Returns null, not an empty array, when the list is empty; otherwise the names in list
      // order, e.g. two columns give a two-element array.
      string[] items = ( count > 0 ) ? new string[ count ] : null;
      for( int i = 0; i < count; i++ )
      {
        ColumnInfo node = this[ i ];
        items[ i ] = node.Name;
      }
      return items;
    }

    internal int ArrayAdd( ColumnInfo columnInfo )
    {
      return base.ArrayAdd( columnInfo );
    }

    protected override void OnInsert( ref int index, object value, ref bool cancel )
    {
      ColumnInfo newColumnInfo = value as ColumnInfo;

      // Because names compare without case, adding "price" after "Price" throws.
      if( this[ newColumnInfo.Name ] != null)
      {
        throw new InvalidOperationException( "A column named " + newColumnInfo.Name + " already exists in the combobox." );
      }

      base.OnInsert( ref index, value, ref cancel );
    }

    protected override void OnInsertComplete( int index, object value )
    {
      // During batch initialization the info is only stored and no grid column is made for it
      // here.
      if( ! m_winComboBox.InBatchInitialization )
      {
        ColumnInfo colInfo = value as ColumnInfo;
        GridControl dropDown = m_winComboBox.DropDownControl;
        Xceed.Grid.Collections.ColumnList columns = dropDown.Columns;
        Xceed.Grid.Column newColumn = null;
        // Without a data source the grid column is unbound and takes the info's type; with one, a
        // DataBoundColumn is created from the name alone.
        if( m_winComboBox.DataSource == null )
        {
          newColumn = new Xceed.Grid.Column( colInfo.Name, colInfo.DataType );
        }
        else
        {
          newColumn = new Xceed.Grid.DataBoundColumn( colInfo.Name );
        }
        newColumn.Width = colInfo.Width;
        newColumn.VisibleIndex = index;
        newColumn.Visible = colInfo.Visible;
        // Bound before it is added, so from here on the info's properties read from the grid
        // column; the sort code below therefore uses the Internal values stored before binding.
        colInfo.Column = newColumn;
        columns.Add( newColumn );

        if( colInfo.InternalSortDirection != ColumnSortDirection.None )
        {
          // An index beyond the current count appends; otherwise the column is inserted there.
          // E.g. with 1 sorted column, index 3 appends and index 1 inserts at position 1. Any
          // direction other than Ascending passes false.
          if( colInfo.InternalSortIndex > dropDown.SortedColumns.Count )
          {
            // Sorted add .
            dropDown.SortedColumns.Add( newColumn, ( colInfo.InternalSortDirection == ColumnSortDirection.Ascending ) );
          }
          else
          {
            // Sorted insert.
            dropDown.SortedColumns.Insert( colInfo.InternalSortIndex, newColumn, ( colInfo.InternalSortDirection == ColumnSortDirection.Ascending ) );
          }
        }
      }

      base.OnInsertComplete( index, value );
    }

    protected override void OnRemoveComplete( int index, object value )
    {
      if( ! m_winComboBox.InBatchInitialization )
      {
        ColumnInfo columnInfo = value as ColumnInfo;
        // Unbinding first makes Name return the stored name, which is then used to find the grid
        // column to remove.
        columnInfo.Column = null;
        Xceed.Grid.Collections.ColumnList columns = m_winComboBox.DropDownControl.Columns;
        columns.Remove( columns[ columnInfo.Name ] );
      }
      base.OnRemoveComplete( index, value );
    }
    protected override void OnClear( ref bool cancel )
    {
      if( ! m_winComboBox.InBatchInitialization )
      {
        int i;
        // Unbinds every info while the infos can still be reached by index, before the list
        // empties.
        for( i = this.Count - 1; i >= 0; i-- )
        {
          ColumnInfo columnInfo = this[i];
          columnInfo.Column = null;
        }
      }
      base.OnClear( ref cancel );
    }
    protected override void OnClearComplete()
    {
      if( !m_winComboBox.InBatchInitialization )
      {
        Xceed.Grid.Collections.ColumnList columns = m_winComboBox.DropDownControl.Columns;
        // Clears all of the grid's columns in one call instead of one per info.
        columns.Clear();
      }
      base.OnClearComplete();
    }


    [NonSerialized()]
    private WinComboBox m_winComboBox;
  }
}
