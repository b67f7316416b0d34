/*
 * Stores the combo box's items in one of two places, chosen on every call by the owning
 * WinComboBox's InBatchInitialization flag. During batch initialization, items go into a cached
 * ListBase list. Otherwise, every operation reads or writes the DataRows of the dropdown grid.
 * InitializationEnded replays the cache through the IList Add path inside BeginInit/EndInit on the
 * grid, then drops it. Items added to the grid are linked to their row, and reads return new
 * ComboBoxItem wrappers around rows. A version counter lets the enumerator detect changes made
 * while it runs.
 */
using System;
using System.Collections;
using System.ComponentModel;

using Xceed.Grid;

namespace Xceed.Editors
{
  /// <summary>
  /// Contains a collection of <see cref="ComboBoxItem" /> objects.
  /// It is accessible via the WinComboBox.Items property.
  /// </summary>
  /// <remarks><para>It behaves like the Items property of the Windows.Forms.ComboBox control. </para>
  /// 
  /// <para>You must initialize the items before with the <see cref="WinComboBox.Columns"/> property so that
  /// the ComboBoxItems can correctly display their values in the correct columns.</para>
  /// 
  /// ColumnCount returns the number of columns in the Grid. If you do not explicitly set Columns
  /// and use conventional ComboBoxItems then all ComboBoxItems are assumed to have the
  /// same number of columns and the columns are created from the first
  /// ComboBoxItem added to the list.
  /// </remarks>
  public sealed class ComboBoxItemList : IList
  {
    [NonSerialized]
    private WinComboBox m_comboBox;
    /// <summary>
    /// Compared by Enumerator.MoveNext. RemoveAt, IList.Remove, Clear and IList.Add increment it.
    /// Insert and the batch path of the public Add do not.
    /// </summary>
    [NonSerialized]
    private int m_version;
    /// <summary>
    /// Holds items while the combo box is batch initializing; InitializationEnded resets it to
    /// null.
    /// </summary>
    [NonSerialized]
    private CachedItemList m_batchInitialisationItemList;

    internal ComboBoxItemList( WinComboBox winComboBox )
    {
      m_comboBox = winComboBox;
    }

    /// <summary>
    /// Created on first use, so batch-mode calls work even before InitializationBegun has run.
    /// </summary>
    internal CachedItemList BatchInitialisationItemList
    {
      get
      {
        if( m_batchInitialisationItemList == null )
        {
          m_batchInitialisationItemList = new CachedItemList();
        }

        return m_batchInitialisationItemList;
      }
    }

    internal void InitializationBegun()
    {
      m_batchInitialisationItemList = new CachedItemList();
    }

    /// <summary>
    /// Expects InBatchInitialization to be false by now. Otherwise IList.Add would route each item
    /// back into the cache being enumerated.
    /// </summary>
    internal void InitializationEnded()
    {
      m_comboBox.DropDownControl.BeginInit();

      try
      {
        foreach( Object item in BatchInitialisationItemList )
        {
          ( ( IList )this ).Add( item );
        }
      }
      finally
      {
        // Runs even when a replayed add throws, so the grid never stays in init mode.
        m_comboBox.DropDownControl.EndInit();
      }

      // After this, the next access to BatchInitialisationItemList starts a new empty cache.
      m_batchInitialisationItemList = null;
    }

    /// <summary>
    /// Gets the number of columns.
    /// </summary>
    /// <value>The number of columns available to the ComboBoxItem.</value>
    public int ColumnCount
    {
      get
      {
        // Grid columns may not exist yet during batch initialization, so the count comes from the
        // ColumnInfo list.
        if( m_comboBox.InBatchInitialization )
          return m_comboBox.Columns.Count;
        else
          return m_comboBox.DropDownControl.Columns.Count;
      }
    }

    public void RemoveAt( int index )
    {
      m_version++;

      if( m_comboBox.InBatchInitialization )
      {
        ( ( IList )BatchInitialisationItemList ).RemoveAt( index );
      }
      else
      {
        m_comboBox.DropDownControl.DataRows.RemoveAt( index );
      }
    }

    /// <summary>
    /// Outside batch mode this forwards to IList.Insert, which throws NotSupportedException; only
    /// batch-mode inserts succeed.
    /// </summary>
    public void Insert( int index, ComboBoxItem item )
    {
      if( m_comboBox.InBatchInitialization )
      {
        ( ( IList )BatchInitialisationItemList ).Insert( index, item );
        return;
      }

      ( ( IList )this ).Insert( index, item );
    }

    void IList.Insert( int index, object value )
    {
      throw new NotSupportedException( "Items cannot be inserted into a ComboBoxItemList." );
    }

    public void Remove( ComboBoxItem item )
    {
      if( m_comboBox.InBatchInitialization )
      {
        ( ( IList )BatchInitialisationItemList ).Remove( item );
        return;
      }

      ( ( IList )this ).Remove( item );
    }

    void IList.Remove( object value )
    {
      m_version++;
      ComboBoxItem item = value as ComboBoxItem;

      if( item == null )
        throw new ArgumentException( "The item to remove is not a ComboboxItem.", "value" );


      if( m_comboBox.InBatchInitialization )
      {
        ( ( IList )BatchInitialisationItemList ).Remove( item );
        return;
      }

      // Items read from this list are wrappers with their DataRow set, so removal goes by row. The
      // link is then cleared, because IList.Add rejects items that still have a DataRow.
      if( ( item.DataRow != null ) && ( item.DataRow.ParentGrid != null ) )
      {
        ( ( IList )m_comboBox.DropDownControl.DataRows ).Remove( item.DataRow );
        item.DataRow = null;
        return;
      }

      // Items built only from values have no row, so outside batch mode they cannot be matched
      // here.
      throw new ArgumentException( "Could not find the ComboboxItem to remove.", "value" );
    }

    /// <summary>
    /// Matches by ComboBoxItem.Equals, so a value-only item matches a row with equal cells in the
    /// same order. Example: an item holding 1 and "a" matches a row whose two cells are 1 and "a".
    /// </summary>
    public bool Contains( ComboBoxItem item )
    {
      IList items;

      if( m_comboBox.InBatchInitialization )
        items = BatchInitialisationItemList;
      else
        items = this;

      if( items.Count == 0 )
        return false;

      int count = items.Count;

      for( int i = 0; i < count; i++ )
      {
        if( ( items[ i ] as ComboBoxItem ).Equals( item ) )
          return true;
      }

      return false;
    }

    public bool Contains( params object[] objects )
    {
      return this.Contains( new ComboBoxItem( objects ) );
    }

    bool IList.Contains( object value )
    {
      ComboBoxItem item = value as ComboBoxItem;

      if( item == null )
        return false;

      if( m_comboBox.InBatchInitialization )
      {
        return ( ( IList )BatchInitialisationItemList ).Contains( item );
      }

      // Matching here is by row identity, unlike the public Contains, which compares values.
      return ( ( IList )m_comboBox.DropDownControl.DataRows ).Contains( item.DataRow );
    }

    public void Clear()
    {
      m_version++;

      if( m_comboBox.InBatchInitialization )
      {
        ( ( IList )BatchInitialisationItemList ).Clear();
        return;
      }

      m_comboBox.DropDownControl.DataRows.Clear();
    }

    public int IndexOf( ComboBoxItem item )
    {
      if( m_comboBox.InBatchInitialization )
        return ( ( IList )BatchInitialisationItemList ).IndexOf( item );
      return ( ( IList )this ).IndexOf( item );
    }

    int IList.IndexOf( object value )
    {
      ComboBoxItem item = value as ComboBoxItem;

      if( item == null )
        return -1;

      if( m_comboBox.InBatchInitialization )
        return ( ( IList )this.BatchInitialisationItemList ).IndexOf( item );

      // Finds the position by the item's linked row, so a value-only item is looked up by a null
      // row.
      return m_comboBox.DropDownControl.DataRows.IndexOf( item.DataRow );
    }

    public int Add( ComboBoxItem item )
    {
      int valueCount = ( item.Values == null ) ? 0 : item.Values.Length;

      // Rejects null and empty value arrays before any column work is done.
      if( item.Values == null || valueCount == 0 )
        throw new InvalidOperationException( "An attempt was made to add an item that does not contain values. An item must contain at least one value." );

      // With no DataSource and no grid columns, the first item defines the columns. Example:
      // Add(5, "x") on an empty box creates Column1 and Column2 of type object.
      if( m_comboBox.DataSource == null && m_comboBox.DropDownControl.Columns.Count == 0 )
      {
        CreateColumns( item.Values );
      }

      // Checked against the ColumnInfo list, so adding three values when two columns exist throws.
      if( m_comboBox.Columns.Count != valueCount )
        throw new ArgumentException( "The number of values being added must match the existing column count." );

      if( m_comboBox.InBatchInitialization )
        return ( ( IList )this.BatchInitialisationItemList ).Add( item );

      return ( ( IList )this ).Add( item );
    }

    public void Add( params object[] values )
    {
      this.Add( new ComboBoxItem( values ) );
    }

    private void CreateColumns( object[] values )
    {
      int valueCount = values.Length;

      // Names are generated only when no ColumnInfo exists, so any ColumnInfos already declared
      // are kept.
      if( m_comboBox.Columns.Count == 0 )
      {
        for( int valueIndex = 0; valueIndex < valueCount; valueIndex++ )
        {
          m_comboBox.Columns.Add( new ColumnInfo(
            "Column" + ( valueIndex + 1 ).ToString(),
            typeof( object ) ) );
        }
      }

      // Builds grid columns from the ColumnInfo list only if the grid still has none.
      if( m_comboBox.DropDownControl.Columns.Count == 0 )
      {
        m_comboBox.InitializeColumns();
      }
    }

    public void AddRange( System.Collections.ICollection valuesCollection )
    {
      // Each element is cast to object[] by the foreach, so any other element type throws
      // InvalidCastException.
      foreach( object[] values in valuesCollection )
      {
        this.Add( values );
      }
    }

    int IList.Add( object value )
    {
      // Uses the grid's own DataSource, not the combo box's.
      if( m_comboBox.DropDownControl.DataSource != null && m_comboBox.InBatchInitialization )
      {
        throw new InvalidOperationException( "Cannot add items when the combobox is being initialized and a DataSource is set." );
      }

      ComboBoxItem comboBoxItem = value as ComboBoxItem;
      DataRow newDataRow = null;


      if( value == null )
      {
        throw new ArgumentNullException( "value" );
      }

      if( comboBoxItem == null )
      {
        throw new InvalidOperationException( "Cannot add value of type " + value.GetType().ToString() + ". Only ComboBoxItems can be added to the list." );
      }

      if( comboBoxItem.DataRow != null )
      {
        throw new InvalidOperationException( "The ComboBoxItem already exists in a dropdown." );
      }

      // Incremented before the batch branch, so adds through this path invalidate enumerators in
      // either mode.
      m_version++;

      if( m_comboBox.InBatchInitialization )
      {
        return ( ( IList )this.BatchInitialisationItemList ).Add( comboBoxItem );
      }

      // Columns are rebuilt only while the grid has no rows and the widths disagree, so existing
      // rows never lose cells.
      if( ( m_comboBox.DropDownControl.DataSource == null ) && ( m_comboBox.DropDownControl.Columns.Count != comboBoxItem.ValueCount ) &&
        ( m_comboBox.DropDownControl.DataRows.Count == 0 ) )
      {
        m_comboBox.InitializeColumns();
      }


      newDataRow = m_comboBox.DropDownControl.DataRows.AddNew();

      // Cells are filled by position from the item's values, so value order must match column
      // order.
      for( int i = 0; i < newDataRow.Cells.Count; i++ )
      {
        newDataRow.Cells[ i ].Value = comboBoxItem[ i ];
      }

      newDataRow.EndEdit();

      if( newDataRow != null )
      {
        // Linking the item to its row is what IList.Remove and IList.IndexOf later rely on.
        comboBoxItem.DataRow = newDataRow;
        return newDataRow.Index;
      }

      return -1;
    }

    public ComboBoxItem this[ int index ]
    {
      get
      {
        // Outside batch mode each read builds a new wrapper, so two reads are never the same
        // reference. Use Equals, which matches wrappers of the same row.
        if( m_comboBox.InBatchInitialization )
          return ( ( IList )BatchInitialisationItemList )[ index ] as ComboBoxItem;
        else
          return ( ( IList )this )[ index ] as ComboBoxItem;
      }
      set
      {
        ( ( IList )this )[ index ] = value;
      }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    object IList.this[ int index ]
    {
      get
      {
        if( this.m_comboBox.InBatchInitialization )
          return ( ( IList )BatchInitialisationItemList )[ index ];
        else
          return new ComboBoxItem( m_comboBox.DropDownControl.DataRows[ index ] );
      }
      set
      {
        throw new NotSupportedException( "The set indexer is not supported by a ComboBoxItemList instances." );
      }
    }

    bool IList.IsFixedSize
    {
      get
      {
        return false;
      }
    }

    bool IList.IsReadOnly
    {
      get
      {
        return false;
      }
    }

    // IEnumerable
    public System.Collections.IEnumerator GetEnumerator()
    {
      return new Enumerator( this );
    }

    // ICollection
    public bool IsSynchronized
    {
      get
      {
        return false;
      }
    }

    public int Count
    {
      get
      {
        if( this.m_comboBox.InBatchInitialization )
          return ( ( ICollection )BatchInitialisationItemList ).Count;
        else
          return m_comboBox.DropDownControl.DataRows.Count;
      }
    }

    public void CopyTo( Array array, int index )
    {
      if( this.m_comboBox.InBatchInitialization )
      {
        IList list = BatchInitialisationItemList;
        // Copies only what fits from index onward. Example: an array of length 5, index 3 and ten
        // items copies two items.
        int count = Math.Min( array.Length - index, list.Count );
        int arrayIndex = index;

        for( int i = 0; i < count; i++ )
        {
          array.SetValue( list[ i ], arrayIndex + i );
        }
      }
      else
      {
        int count = Math.Min( array.Length - index, m_comboBox.DropDownControl.DataRows.Count );
        int arrayIndex = index;

        for( int i = 0; i < count; i++ )
        {
          array.SetValue( new ComboBoxItem( m_comboBox.DropDownControl.DataRows[ i ] ), arrayIndex + i );
        }
      }
    }

    public object SyncRoot
    {
      get
      {
        if( this.m_comboBox.InBatchInitialization )
          return ( ( ICollection )BatchInitialisationItemList ).SyncRoot;
        else
          return this.m_comboBox.DropDownControl.DataRows.SyncRoot;
      }
    }

    /// <summary>
    /// Drops the value at index from each cached item, shifting later values left. Only the batch
    /// cache is touched.
    /// </summary>
    internal void RemoveColumn( int index )
    {
      foreach( Object item in m_batchInitialisationItemList )
      {
        ( ( ComboBoxItem )item ).RemoveColumn( index );
      }
    }

    // Enumerator
    private class Enumerator : IEnumerator
    {
      private int m_version;
      private ComboBoxItemList m_list;
      private int m_currentIndex;

      internal Enumerator( ComboBoxItemList list )
      {
        m_list = list;
        m_currentIndex = -1;
        // Captures the list's version so MoveNext can notice later changes.
        m_version = list.m_version;
      }

      // IEnumerator
      public object Current
      {
        get
        {
          // Cached items without a row, as in batch initialization, are returned as they are.
          ComboBoxItem item = m_list[ m_currentIndex ] as ComboBoxItem;
          return ( item.DataRow == null ) ? item : new ComboBoxItem( item.DataRow );
        }
      }

      public bool MoveNext()
      {
        // Any change counted by m_version since the enumerator was created stops the enumeration.
        if( m_version != m_list.m_version )
        {
          throw new System.InvalidOperationException( "Collection was modified; enumeration operation may not execute." );
        }
        m_currentIndex = m_currentIndex + 1;
        if( m_currentIndex < m_list.Count )
        {
          return true;
        }
        else
        {
          // Clamped to Count so repeated calls after the end keep returning false.
          m_currentIndex = m_list.Count;
          return false;
        }
      }

      public void Reset()
      {
        m_currentIndex = -1;
      }
    }

    /// <summary>
    /// A plain ListBase with no overrides, used only as the batch-initialization cache.
    /// </summary>
    internal class CachedItemList : ListBase
    {
      public CachedItemList()
      {
      }

    }
  }
}
