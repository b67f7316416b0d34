/*
 * Exposes the items of a WinComboBox and switches on the combobox's batch-initialization state.
 * While batch-initializing, items sit in a CachedItemList as detached ComboBoxItems. Otherwise the
 * list is a view over the dropdown grid's DataRows, and reading an item wraps its row in a new
 * ComboBoxItem each time. InitializationBegun creates a fresh cache and InitializationEnded
 * replays its items into the grid, so the two must bracket the batch. A version counter, bumped by
 * RemoveAt, Clear, IList.Remove and IList.Add, lets the enumerator detect changes made while it
 * runs.
 */
namespace Xceed.Editors
{
  using System;
  using Xceed.Grid;
  using Xceed.Grid.Collections;
  using Xceed.Utils.Collections;


  using System.Collections;





  public sealed class ComboBoxItemList : System.Collections.IList
  {
    internal ComboBoxItemList( WinComboBox winComboBox )
    {
      m_comboBox = winComboBox;
    }

    public int ColumnCount
    {
      get
      {
        return m_comboBox.InBatchInitialization ? m_comboBox.Columns.Count : m_comboBox.DropDownControl.Columns.Count;
      }
    }
    public ComboBoxItem this[int index]
    {
      get
      {
        // Outside batch initialization this goes through the explicit indexer, which wraps the row
        // in a new item, so two reads never return the same instance; compare with Equals.
        return m_comboBox.InBatchInitialization ? ( this.BatchInitialisationItemList as IList )[ index ] as ComboBoxItem : ( this as IList )[ index ] as ComboBoxItem;
      }
      // Goes to the explicit setter, which throws NotSupportedException.
      set
      {
        ( this as IList )[ index ] = value;
      }


    }

    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    [System.ComponentModel.Browsable( false )]
    object IList.this[ int index ]
    {
      get
      {
        return ( m_comboBox.InBatchInitialization ? ( this.BatchInitialisationItemList as IList )[ index ] : new ComboBoxItem( m_comboBox.DropDownControl.DataRows[ index ] ) );
      }    
      set
      {

        throw new NotSupportedException( "The set indexer is not supported by a ComboBoxItemList instances." );
      }
    }

    public void RemoveAt( int index )
    {
      // The version is bumped before the removal, so a removal that throws still invalidates open
      // enumerators.
      m_version++;
      if( m_comboBox.InBatchInitialization )
      {
        ( this.BatchInitialisationItemList as IList ).RemoveAt( index );
      }
      else
      {
        m_comboBox.DropDownControl.DataRows.RemoveAt( index );
      }
    }

    public void Insert( int index, ComboBoxItem item )
    {
      // Outside batch initialization this reaches IList.Insert, which throws
      // NotSupportedException, so insertion works only on the cache.
      if( m_comboBox.InBatchInitialization )
      {
        ( this.BatchInitialisationItemList as IList ).Insert( index, item );
      }
      else
      {
        ( this as IList ).Insert( index, item );
      }
    }

    void IList.Insert( int index, object value )
    {
      throw new NotSupportedException( "Items cannot be inserted into a ComboBoxItemList." );
    }

    public void Remove( ComboBoxItem item )
    {
      if( m_comboBox.InBatchInitialization )
      {
        ( this.BatchInitialisationItemList as IList ).Remove( item );
      }
      else
      {
        ( this as IList ).Remove( item );
      }
    }

    void IList.Remove(object value)
    {
      m_version++;
      ComboBoxItem item = value as ComboBoxItem;
      if(item != null)
      {        
        if(m_comboBox.InBatchInitialization)
        {
          (this.BatchInitialisationItemList as IList).Remove(item);
        }
        else
        {          
          // Only a row-backed item still attached to a grid can be removed; a values-only item is
          // not searched for by value and throws.
          if( item.DataRow != null && item.DataRow.ParentGrid != null )
          {
            ( m_comboBox.DropDownControl.DataRows as IList ).Remove( item.DataRow );
            // Detaching the row lets the same item be added again, since IList.Add rejects items
            // that still hold a row.
            item.DataRow = null;
          }
          else
          {
            throw new ArgumentException( "Could not find the ComboboxItem to remove.", "value" ); 
          }
        }
      }
      else
      {        
        throw new ArgumentException("The item to remove is not a ComboboxItem.","value");
      }      
    }

    public bool Contains(ComboBoxItem item)
    {
      IList list;
      if( m_comboBox.InBatchInitialization )
      {
        list = this.BatchInitialisationItemList;
      }
      else
      {
        list = this;
      }

      if(list.Count == 0)
        return false;

      int itemCount = list.Count;
      // A linear scan using ComboBoxItem.Equals, so an item matches by value even when it is a
      // different instance.
      for( int i = 0; i < itemCount; i++ )
      {
        ComboBoxItem temp = list[ i ] as ComboBoxItem;
        if( temp.Equals( item ) )
          return true;
      }
      return false;
    }

    public bool Contains(params object[] objects)
    {
      // Wraps the values in a temporary item so the search compares by value.
      return this.Contains( new ComboBoxItem( objects ) );
    }

    bool  IList.Contains(object value)
    {
      ComboBoxItem item = value as ComboBoxItem;
      if(item != null)
      {
        if( m_comboBox.InBatchInitialization )
        {
          return ( this.BatchInitialisationItemList as IList ).Contains( item );
        }
        // Outside batch initialization this matches by row only, so a values-only item is not
        // found here even when the public Contains would find it by value.
        return ( m_comboBox.DropDownControl.DataRows as IList ).Contains( item.DataRow );
      }
      return false;
    }

    public void Clear()
    {
      m_version++;
      if( m_comboBox.InBatchInitialization )
      {
        ( this.BatchInitialisationItemList as IList ).Clear();
      }
      else
      {
        m_comboBox.DropDownControl.DataRows.Clear();
      }
    }

    public int IndexOf( ComboBoxItem item )
    {
      return m_comboBox.InBatchInitialization ? ( this.BatchInitialisationItemList as IList ).IndexOf( item ) : ( this as IList ).IndexOf( item );
    }

    int IList.IndexOf( object value )
    {
      ComboBoxItem item = value as ComboBoxItem;
      if(item != null)
      {
        if( m_comboBox.InBatchInitialization )
        {
          return ( this.BatchInitialisationItemList as IList ).IndexOf( item );
        }
        return m_comboBox.DropDownControl.DataRows.IndexOf( item.DataRow );
      }
      return -1;
    }

    public int Add( ComboBoxItem item )
    {
      // An item with no values or an empty array is refused.
      if(item.Values == null || item.Values.Length == 0)
      {
        throw new InvalidOperationException("An attempt was made to add an item that does not contain values. An item must contain at least one value.");
      }

      // With no data source and an empty grid, the first item sets the column count, and default
      // columns are made from its values.
      if( m_comboBox.DataSource == null && m_comboBox.DropDownControl.Columns.Count == 0 )
      {
        CreateColumns( item.Values );
      }

      // Checked against the ColumnInfo list, e.g. three columns and a two-value item throw.
      if( m_comboBox.Columns.Count != item.Values.Length )
      {
        throw new ArgumentException( "The number of values being added must match the existing column count." );
      }

      if( m_comboBox.InBatchInitialization )
      {
        // In batch mode the item goes straight into the cache and the version is not bumped.
        return ( this.BatchInitialisationItemList as IList ).Add( item );
      }
      return ( this as IList ).Add( item );
    }

    public void Add( params object[] values )
    {
      this.Add( new ComboBoxItem( values ) );
    }
    
    private void CreateColumns( object[] values )
    {
      int itemCount = values.Length;
      if(m_comboBox.Columns.Count == 0)
      {
        for( int i = 0; i < itemCount; i++ )
        {
          // Names follow the position: three values give Column1, Column2 and Column3, all typed
          // object.
          ColumnInfo column = new ColumnInfo( "Column" + ( i + 1 ), typeof( object ) );
          m_comboBox.Columns.Add( column );
        }
      }

      // The grid columns are built only if none exist yet.
      if( m_comboBox.DropDownControl.Columns.Count == 0 )
      {
        m_comboBox.InitializeColumns();
      }
    }


    /// <summary>
    /// Adds the elements of the valuesCollection to the end of the list.
    /// </summary>
    /// <param name="valuesCollection">The collection of value arrays whose elements should be added to the end of the list.
    /// The arrays can contain object values that are <see langword="null"/>.</param>
    public void AddRange( ICollection valuesCollection )
    {
      // Each element must be an object array; anything else fails the cast in the foreach.
      foreach( object[] values in valuesCollection )
      {
        this.Add( values );
      }
    }

    int  IList.Add(object value)
    {
      // Rejected before any other check: a bound dropdown cannot take cached items during batch
      // initialization.
      if(m_comboBox.DropDownControl.DataSource != null && m_comboBox.InBatchInitialization)
      {
        throw new InvalidOperationException( "Cannot add items when the combobox is being initialized and a DataSource is set." );
      }

      ComboBoxItem item = value as ComboBoxItem;
      DataRow dataRow = null;

      if(value == null)
      {
        throw new ArgumentNullException("value");
      }
      if(item == null)
      {
        throw new InvalidOperationException("Cannot add value of type " + value.GetType().ToString() + ". Only ComboBoxItems can be added to the list.");
      }
      // An item already wrapping a row belongs to a grid and cannot be added twice.
      if( item.DataRow != null )
      {
        throw new InvalidOperationException("The ComboBoxItem already exists in a dropdown.");
      }

      m_version++;

      if(m_comboBox.InBatchInitialization)
      {
        return (this.BatchInitialisationItemList as IList).Add(item);
      }
      // Columns are rebuilt only for an unbound, still empty grid whose column count differs from
      // the item's value count.
      if(m_comboBox.DropDownControl.DataSource == null && m_comboBox.DropDownControl.Columns.Count != item.ValueCount && m_comboBox.DropDownControl.DataRows.Count == 0)
      {
        m_comboBox.InitializeColumns();
      }
      // AddNew creates a row with one cell per grid column. Each cell takes the item's value at
      // the same position, read from its value array because the item has no row yet.
      dataRow = m_comboBox.DropDownControl.DataRows.AddNew();
      
      for(int i = 0; i < dataRow.Cells.Count; i++)
      {
        dataRow.Cells[i].Value = item[i];
      }

      // EndEdit commits the row before the item is bound to it and its index returned.
      dataRow.EndEdit();
      if(dataRow != null)
      {
        item.DataRow = dataRow;
        return dataRow.Index;
      }
      return -1;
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

    public IEnumerator GetEnumerator()
    {
      return new Enumerator( this );
    }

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
        return ( m_comboBox.InBatchInitialization ? this.BatchInitialisationItemList.Count : m_comboBox.DropDownControl.DataRows.Count );
      }
    }

    /// <summary>
    /// Copies the items into the array starting at index, and stops when the array or the list
    /// runs out.
    /// </summary>
    public void CopyTo(Array array, int index)
    {
      
      if( m_comboBox.InBatchInitialization )
      {
        IList list = this.BatchInitialisationItemList;
        // Copies only as many as fit: with an array of 5, index 2 and 10 items, 3 are copied.
        int length = Math.Min( array.Length - index, list.Count );
        for(int i = 0; i < length; i++)
        {
          array.SetValue(list[i], index + i);
        }
      }
      else
      {
        int length = Math.Min( array.Length - index, m_comboBox.DropDownControl.DataRows.Count );
        for( int i = 0; i < length; i++ )
        {
          // Each copied element is a new wrapper around the row.
          array.SetValue( new ComboBoxItem( m_comboBox.DropDownControl.DataRows[ i ] ), index + i );
        }
      }
    }

    public object SyncRoot
    {
      get
      {
        return m_comboBox.InBatchInitialization ? ( this.BatchInitialisationItemList as ICollection ).SyncRoot : m_comboBox.DropDownControl.DataRows.SyncRoot;
      }
    }

    internal CachedItemList BatchInitialisationItemList
    {
      get
      {
        // Created on first use, including a read made outside a batch.
        if( m_batchInitialisationItemList == null )
        {
          m_batchInitialisationItemList = new CachedItemList();
        }
        return m_batchInitialisationItemList;
      }
    }

    // Private class needed to Implement IEnumerable.
    private class Enumerator : System.Collections.IEnumerator
    {
      private int m_version;
      private ComboBoxItemList m_list;
      private int m_currentIndex;
      internal Enumerator(ComboBoxItemList list)
      {
        m_list = list;
        m_currentIndex = -1;
        // Snapshot of the list version; any later change that bumps it makes MoveNext throw.
        m_version = list.m_version;
      }

      // see IEnumerator documentation.
      public object Current
      {
        get
        {
          // Returns a new wrapper around a bound row each time, so the instances differ from those
          // returned by the indexer; cached items without a row are returned as they are.
          ComboBoxItem item = (m_list as IList)[m_currentIndex] as ComboBoxItem;
          return item.DataRow == null ? item : new ComboBoxItem(item.DataRow);
        }
      }

      // see IEnumerator documentation.
      public bool MoveNext()
      {
        if(m_version != m_list.m_version)
        {
          throw new InvalidOperationException("Collection was modified; enumeration operation may not execute.");
        }
        m_currentIndex++;
        if(m_currentIndex < m_list.Count)
          return true;

        // Clamped to Count so that further calls after the end keep returning false.
        m_currentIndex = m_list.Count;
        return false;
      }

      // see IEnumerator documentation.
      public void Reset()
      {
        // Reset leaves the version snapshot alone, so it does not make the enumerator usable again
        // after a change.
        m_currentIndex = -1;
      }
    }


    /// <summary>
    /// A plain ListBase used as the item cache during batch initialization.
    /// </summary>
    internal class CachedItemList : ListBase
    {

    }

    internal void InitializationBegun()
    {
      // Starts each batch with an empty cache, dropping anything held before.
      m_batchInitialisationItemList = new CachedItemList();
    }

    internal void InitializationEnded()
    {
      // Replays the cached items through IList.Add, which writes to the grid only if the combobox
      // no longer reports batch initialization. BeginInit and EndInit wrap the replay, and EndInit
      // runs even if an add throws.
      m_comboBox.DropDownControl.BeginInit();
      try
      {
        foreach( object item in this.BatchInitialisationItemList )
        {
          ( this as IList ).Add( item );
        }
      }
      finally
      {
        m_comboBox.DropDownControl.EndInit();
      }

      // The cache is dropped after the replay; the next read of the property creates a new empty
      // one.
      m_batchInitialisationItemList = null;
    }

    internal void RemoveColumn( int index )
    {
      // Reads the field, not the property, so it expects a batch in progress, and each cached item
      // must hold a value array.
      foreach( object comboBoxItemObject in m_batchInitialisationItemList )
      {
        ComboBoxItem comboBoxItem = comboBoxItemObject as ComboBoxItem;
        comboBoxItem.RemoveColumn( index );
      }

    }

    [NonSerialized()]
    private WinComboBox m_comboBox;
    [NonSerialized()]
    private int m_version;
    [NonSerialized()]
    private CachedItemList m_batchInitialisationItemList = null;
  }
}
