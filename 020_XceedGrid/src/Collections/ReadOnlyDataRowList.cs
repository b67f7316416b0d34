/*
 * Holds data rows in an order callers may read but not change through the public list, while
 * internal members add, insert, remove, reverse and sort them. Sort works on each row's Index: it
 * hands the indexes to DataRowSort, then maps them back to DataRow objects through the
 * DataManager's DataRows array. CalculateSortIndex binary-searches the current order for where a
 * single row belongs under the given sort columns.
 */
using System;
using System.Security.Permissions;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  public class ReadOnlyDataRowList : ListBase
  {
    internal ReadOnlyDataRowList( int initialCapacity )
      : base( initialCapacity )
    {

    }

    internal ReadOnlyDataRowList( ReadOnlyDataRowList template )
      : base( template )
    {

    }

    public bool Contains( DataRow value )
    {
      return this.ListContains( value );
    }

    public int IndexOf( DataRow value )
    {
      return this.ListIndexOf( value );
    }

    public DataRow this[ int index ]
    {
      get
      {
        return ( DataRow )this.ListGetItem( index );
      }
    }

    /// <summary>
    /// Both flags tell outside callers the list cannot change; the internal members below are the
    /// ways this class provides to change it.
    /// </summary>
    public override bool IsFixedSize
    {
      get
      {
        return true;
      }
    }

    public override bool IsReadOnly
    {
      get
      {
        return true;
      }
    }

    protected override void OnValidate( object value )
    {
      base.OnValidate( value );

      if( !( value is DataRow ) )
        throw new ArgumentException( "Only DataRow types can be added to a ReadOnlyDataRowList.", "value" );
    }

    /// <summary>
    /// The attribute requires any class that overrides this method to carry the given strong name;
    /// the method reverses the first Count entries of the backing array in place.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal virtual void Reverse()
    {
      Array.Reverse( this.Array, 0, this.Count );
    }

    /// <summary>
    /// Sorts the rows in place. The sorted row indexes are read back from slots 1 through itemCount
    /// of dataRowIndexes, and each one is turned back into a row through DataManager.DataRows.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal virtual void Sort( DetailGrid grid, SortedColumnInfo[] sortColumns )
    {
      object[] itemList = this.Array as object[];
      int itemCount = this.Count;

      int[] dataRowIndexes = new int[ itemCount + 1 ];

      for( int i = 0; i < itemCount; i++ )
        dataRowIndexes[ i ] = ( itemList[ i ] as DataRow ).Index;

      DataManager dataManager = grid.DataManager;
      System.ComponentModel.PropertyDescriptorCollection dataProperties = dataManager.DataProperties;

      DataRowSort qsort = new DataRowSort( dataRowIndexes, sortColumns );

      qsort.Sort( itemCount );

      object[] dataRows = dataManager.DataRows.Array as object[];

      int primaryDataRowIndex = 0;

      for( int i = 1; i <= itemCount; i++ )
      {
        itemList[ primaryDataRowIndex ] = dataRows[ dataRowIndexes[ i ] ];

        primaryDataRowIndex++;
      }
    }

    /// <summary>
    /// Returns the position at which dataRowToSort belongs. Rows that compare equal to it come
    /// before it, so equal rows keep insertion order. The position dataRowSortIndex is skipped
    /// during the search.
    /// </summary>
    internal int CalculateSortIndex( DetailGrid detailGrid, SortedColumnList sortColumns, int dataRowSortIndex, DataRow dataRowToSort )
    {
      int dataRowIndex = dataRowToSort.Index;
      int sortColumnCount = sortColumns.Count;

      SortedColumnInfo[] datarowsortcolumns = new SortedColumnInfo[ sortColumnCount ];
      for( int i = 0; i < sortColumnCount; i++ )
      {
        Column sortColumn = sortColumns[ i ];
        SortedColumnInfo sortcolumn = new SortedColumnInfo( sortColumn.Index, sortColumn.SortDirection );

        sortcolumn.DataStore = new DynamicDataStore( sortColumn.DataIndex, sortColumn is DataBoundColumn, detailGrid.DataManager, sortColumn.DataComparer );
        datarowsortcolumns[ i ] = sortcolumn;
      }

      DataRowSort qsort = new DataRowSort( null, datarowsortcolumns );

      int low = 0;
      int insertIndex = 0;
      int high = this.Count - 1;
      while( low <= high )
      {
        // Middle rounds up: with low 0 and high 3 it is 2.
        int middle = low + ( ( high - low ) + 1 ) / 2;
        // The probe never lands on dataRowSortIndex; it shifts one slot up or down, and if the
        // range holds only that slot the index is returned unchanged.
        if( middle == dataRowSortIndex )
        {
          if( middle < high )
            middle++;
          else if( middle > low )
            middle--;
          else
            return dataRowSortIndex;
        }

        int compareResult = qsort.Compare( dataRowIndex, this[ middle ].Index );

        // With one candidate left, the row goes after it when it compares greater or equal and
        // before it otherwise.
        if( low == high )
        {
          if( compareResult >= 0 )
            middle++;

          return middle;
        }

        if( compareResult > 0 )
        {
          low = middle + 1;
          insertIndex = low;
          continue;
        }
        if( compareResult < 0 )
        {
          insertIndex = middle;
          high = middle - 1;
          continue;
        }

        // An exact tie places the row right after the matching row.
        return middle + 1;
      }

      // For keys 10, 20, 30, 40 and a row keyed 25: middle 2 (30) sets high 1, middle 1 (20) sets
      // low 2, and 2 is returned.
      return insertIndex;
    }

    internal void ArrayAdd( DataRow dataRow )
    {
      base.ArrayAdd( dataRow );
    }

    internal int InternalAdd( DataRow row )
    {
      return base.InternalAdd( row );
    }

    internal void InternalInsert( int index, DataRow row )
    {
      base.InternalInsert( index, row );
    }

    internal void InternalRemoveAt( int index )
    {
      base.InternalRemoveAt( index );
    }

    internal void InternalRemove( DataRow row )
    {
      base.InternalRemove( row );
    }

    internal void InternalClear()
    {
      base.InternalClear();
    }
  }
}
