/*
 * Abstract IList base whose array slots each hold one of three things: null, which is a
 * placeholder; a WeakReference; or a strong reference. Reads go through GetVirtualItem, which
 * rebuilds placeholders and collected targets by calling CreateItemFromTemplate. The IList members
 * call the List* methods, which reject changes on read-only or fixed-size lists, then the
 * Internal* methods. Those call OnValidate and the cancellable On* hooks, store the value weakly,
 * call the On*Complete hook, and undo the array change if an add, insert or set complete hook
 * throws. The Array* methods and the placeholder methods change slots directly without hooks.
 * Every structural change bumps m_version, which invalidates open enumerators.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Xceed.Utils.Exceptions;

namespace Xceed.Grid.Collections
{
  [ListBindable( false )]
  public abstract class VirtualListBase : IList
  {
    /// <summary>
    /// Enumerates by index and checks in MoveNext that the list's version has not changed since the
    /// enumerator was created.
    /// </summary>
    private class Enumerator : IEnumerator
    {
      internal Enumerator(VirtualListBase list)
      {
        m_virtualListBase = list;
        m_currentIndex = -1;
        m_version = list.m_version;
      }

      public object Current
      {
        get
        {
          // Current reads through ListGetItem, so it can build items from the template. Before the
          // first MoveNext or past the end it raises an out-of-range error. It does not check the
          // version.
          return m_virtualListBase.ListGetItem(m_currentIndex);
        }
      }

      public bool MoveNext()
      {
        if (m_version != m_virtualListBase.m_version)
          throw new InvalidOperationException("Collection was modified; enumeration operation may not execute.");

        m_currentIndex++;

        if (m_currentIndex < m_virtualListBase.m_count)
          return true;

        // The index is pinned at Count so that further MoveNext calls keep returning false.
        m_currentIndex = m_virtualListBase.m_count;
        return false;
      }

      public void Reset()
      {
        m_currentIndex = -1;
      }

      private VirtualListBase m_virtualListBase;
      private int m_currentIndex;
      private int m_version;
    }

    /// <summary>
    /// Called when a slot is a null placeholder or its weak target has been collected; the result
    /// is stored back weakly.
    /// </summary>
    protected abstract object CreateItemFromTemplate( int index );

    protected VirtualListBase()
    {
      m_array = new object[ 0 ];
    }

    protected VirtualListBase( int initialCapacity )
      : this( initialCapacity, false )
    {
    }

    // pre-inserts initialCapacity placeholders
    protected VirtualListBase( int initialCapacity, bool insertPlaceHolders )
    {
      // With insertPlaceHolders set, every slot up to initialCapacity counts as a null
      // placeholder. For (5, true), Count is 5 and the first read of each slot calls
      // CreateItemFromTemplate.
      m_array = new object[ initialCapacity ];

      if( insertPlaceHolders )
        m_count = initialCapacity;
    }

    protected VirtualListBase( VirtualListBase template )
      : this()
    {
      if( template == null )
        throw new ArgumentNullException( "template" );

      // The capacity of the copy equals the template's Count. Null and strong slots are shared as
      // they are.
      m_count = template.m_count;

      if( m_count != 0 )
      {
        m_array = new object[ m_count ];

        // Copies each slot, giving weak slots their own WeakReference so the lists stay
        // independent.
        for( int i = 0; i < m_count; i++ )
        {
          WeakReference weakRef = template.m_array[ i ] as WeakReference;
          m_array[ i ] = ( weakRef != null ) ? new WeakReference( weakRef.Target ) : template.m_array[ i ];
        }
      }
      else
      {
        m_array = new object[ 0 ];
      }
    }

    #region IList Members

    void IList.RemoveAt( int index )
    {
      this.ListRemoveAt( index );
    }

    void IList.Insert( int index, object value )
    {
      this.ListInsert( index, value );
    }

    void IList.Remove( object value )
    {
      this.ListRemove( value );
    }

    bool IList.Contains( object value )
    {
      return this.ListContains( value );
    }

    void IList.Clear()
    {
      this.ListClear();
    }

    int IList.IndexOf( object value )
    {
      return this.ListIndexOf( value );
    }

    int IList.Add( object value )
    {
      return this.ListAdd( value );
    }

    object IList.this[ int index ]
    {
      get
      {
        return this.ListGetItem( index );
      }

      set
      {
        this.ListSetItem( index, value );
      }
    }

    public virtual bool IsFixedSize
    {
      get
      {
        return false;
      }
    }

    public virtual bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    #endregion

    #region List Method implementations for derived classes

    protected void ListRemoveAt( int index )
    {
      // IsReadOnly and IsFixedSize are virtual, so subclasses decide which changes these List*
      // methods allow.
      if( this.IsReadOnly || this.IsFixedSize )
        throw new NotSupportedException( "Cannot remove an item from a ReadOnly or FixedSize list." );

      this.InternalRemoveAt( index );
    }

    protected void ListInsert( int index, object value )
    {
      if( this.IsReadOnly || this.IsFixedSize )
        throw new NotSupportedException( "Cannot insert an item in a ReadOnly or FixedSize list." );

      this.InternalInsert( index, value );
    }

    protected void ListRemove( object value )
    {
      if( this.IsReadOnly || this.IsFixedSize )
        throw new NotSupportedException( "Cannot remove an item from a ReadOnly or FixedSize list." );

      this.InternalRemove( value );
    }

    protected bool ListContains( object value )
    {
      // This compares references against raw slot values and builds nothing. A null value is never
      // found, and a placeholder or collected slot never matches.
      if( value == null )
        return false;

      for( int index = 0; index < m_count; index++ )
      {
        object rawItem = GetRawItem( index );

        if( rawItem == value )
          return true;
      }

      return false;
    }

    protected void ListClear()
    {
      if( this.IsReadOnly || this.IsFixedSize )
        throw new NotSupportedException( "Cannot clear a ReadOnly or FixedSize list." );

      this.InternalClear();
    }

    protected int ListIndexOf( object value )
    {
      if( value == null )
        return -1;

      for( int index = 0; index < m_count; index++ )
      {
        object rawItem = GetRawItem( index );

        if( rawItem == value )
          return index;
      }

      return -1;
    }

    protected int ListAdd( object value )
    {
      if( this.IsReadOnly || this.IsFixedSize )
        throw new NotSupportedException( "Cannot add an item to a ReadOnly or FixedSize list." );

      return this.InternalAdd( value );
    }

    protected object ListGetItem( int index )
    {
      if( index < 0 || index >= m_count )
        ThrowException.ThrowArgumentOutOfRangeException( "index", index, "The index must be greater than or equal to 0 and less than Count." );

      return GetVirtualItem( index );
    }

    protected void ListSetItem( int index, object value )
    {
      // Replacing an item does not change Count, so only read-only lists are refused here.
      if( this.IsReadOnly )
        throw new NotSupportedException( "Cannot set the value of an item contained in a ReadOnly list." );

      this.InternalSetItem( index, value );
    }

    /// <summary>
    /// The length of this backing array is the capacity, not Count, and its slots hold raw entries
    /// that may be WeakReference objects.
    /// </summary>
    protected object[] Array
    {
      get
      {
        return m_array;
      }
    }

    /// <summary>
    /// Stores the value exactly as given, with no validation, hooks or weak wrapping, unlike
    /// InternalAdd.
    /// </summary>
    protected int ArrayAdd( object value )
    {
      int index = m_count;
      if( m_count == m_array.Length )
        EnsureCapacity( m_count + 1 );

      m_array[ index ] = value;
      m_count++;
      m_version++;

      return index;
    }

    protected void ArrayInsert( int index, object value )
    {
      if( index < 0 || index > m_count )
        ThrowException.ThrowArgumentOutOfRangeException( "index", index, "The index must be greater than or equal to 0 and less than or equal to Count." );

      if( m_count == m_array.Length )
        EnsureCapacity( m_count + 1 );

      // Later slots move up by one to open the gap. At the end of the list no copy is needed.
      if( index < m_count )
        System.Array.Copy( m_array, index, m_array, index + 1, m_count - index );

      m_array[ index ] = value;
      m_count++;
      m_version++;
    }

    protected void ArrayRemoveAt( int index )
    {
      if( index < 0 || index >= m_count )
        ThrowException.ThrowArgumentOutOfRangeException( "index", index, "The index must be greater than or equal to 0 and less than Count." );

      m_count--;

      if( index < m_count )
        System.Array.Copy( m_array, index + 1, m_array, index, m_count - index );

      // The slot vacated at the old end is cleared so that no reference stays beyond Count.
      m_array[ m_count ] = null;
      m_version++;
    }

    protected void ArrayClear()
    {
      // Capacity falls to 0 as well, so the next add grows the array to DefaultCapacity.
      m_array = new object[ 0 ];
      m_count = 0;
      m_version++;
    }

    protected void ArrayInit( object[] objects )
    {
      // Capacity becomes exactly the length of objects, and the slots hold the given objects
      // unwrapped.
      m_count = objects.Length;
      m_array = new object[ m_count ];
      objects.CopyTo( m_array, 0 );
      m_version++;
    }

    protected internal int InternalAdd( object value )
    {
      this.OnValidate( value );

      bool cancel = false;
      int index = m_count;

      // OnInsert may move the target index or cancel the add.
      this.OnInsert( ref index, value, ref cancel );

      if( !cancel )
      {
        if( m_count == m_array.Length )
          EnsureCapacity( m_count + 1 );

        // The list holds the new item only weakly, so the item can be collected unless something
        // else references it.
        m_array[ index ] = new WeakReference( value );
        m_count++;
        m_version++;

        try
        {
          this.OnInsertComplete( index, value );
        }
        catch
        {
          // If OnInsertComplete throws, the added slot is removed and the version bumped again
          // before the exception is rethrown.
          m_count--;
          m_array[ m_count ] = null;
          m_version++;

          throw;
        }

        return index;
      }

      // -1 tells the caller that OnInsert cancelled the add.
      return -1;
    }

    protected internal void InternalInsert( int index, object value )
    {
      if( index < 0 || index > m_count )
        ThrowException.ThrowArgumentOutOfRangeException( "index", index, "The index must be greater than or equal to 0 and less than or equal to Count." );

      this.OnValidate( value );

      bool cancel = false;
      this.OnInsert( ref index, value, ref cancel );

      if( !cancel )
      {
        if( m_count == m_array.Length )
          EnsureCapacity( m_count + 1 );

        if( index < m_count )
          System.Array.Copy( m_array, index, m_array, index + 1, m_count - index );

        m_array[ index ] = new WeakReference( value );
        m_count++;
        m_version++;

        try
        {
          this.OnInsertComplete( index, value );
        }
        catch
        {
          // Rollback shifts the later slots back down over the inserted slot and clears the old
          // end slot.
          m_count--;

          if( index < m_count )
            System.Array.Copy( m_array, index + 1, m_array, index, m_count - index );

          m_array[ m_count ] = null;
          m_version++;

          throw;
        }
      }
    }

    protected internal void InternalRemoveAt( int index )
    {
      if( index < 0 || index >= m_count )
        ThrowException.ThrowArgumentOutOfRangeException( "index", index, "The index must be greater than or equal to 0 and less than Count." );

      // The raw value handed to the hooks can be null for a placeholder or a collected item.
      object value = GetRawItem( index );
      bool cancel = false;

      this.OnRemove( index, value, ref cancel );

      if( !cancel )
      {
        m_count--;

        if( index < m_count )
          System.Array.Copy( m_array, index + 1, m_array, index, m_count - index );

        m_array[ m_count ] = null;
        m_version++;

        // The completion hook runs after the array has been updated, and nothing is rolled back if
        // it throws.
        this.OnRemoveComplete( index, value );
      }
    }

    protected internal void InternalRemove( object value )
    {
      // Validation also runs on removal, so under the default OnValidate, removing null throws
      // instead of doing nothing.
      this.OnValidate( value );

      int index = this.ListIndexOf( value );

      if( index != -1 )
        this.InternalRemoveAt( index );
    }

    protected internal void InternalClear()
    {
      bool cancel = false;
      this.OnClear( ref cancel );

      if( !cancel )
      {
        m_array = new object[ 0 ];
        m_count = 0;
        m_version++;

        this.OnClearComplete();
      }
    }

    protected internal void InternalSetItem( int index, object value )
    {
      if( index < 0 || index >= m_count )
        ThrowException.ThrowArgumentOutOfRangeException( "index", index, "The index must be greater than or equal to 0 and less than Count." );

      this.OnValidate( value );

      bool isWeakReferenced;
      object oldValue = GetRawItem( index, out isWeakReferenced );

      bool cancel = false;
      this.OnSet( index, oldValue, value, ref cancel );

      if( !cancel )
      {
        // A weak slot keeps its WeakReference and gets a new target. A strong slot or a
        // placeholder becomes weak.
        if( isWeakReferenced )
          ( (WeakReference)m_array[ index ] ).Target = value;
        else
          m_array[ index ] = new WeakReference( value );

        m_version++;

        try
        {
          this.OnSetComplete( index, oldValue, value );
        }
        catch
        {
          // oldValue is the raw content of the slot, so the rollback restores a strong or null
          // slot exactly as it was.
          if( isWeakReferenced )
            ( (WeakReference)m_array[ index ] ).Target = oldValue;
          else
            m_array[ index ] = oldValue;

          throw;
        }
      }
    }

    public void CopyTo( Array array, int startIndex )
    {
      // The check uses the upper bound of dimension 0. Each item is read through GetVirtualItem
      // before copying, so placeholders are built first.
      if( m_count > ( array.GetUpperBound( 0 ) + 1 - startIndex ) )
        throw new ArgumentException( "Destination array is not long enough." );

      object[] copyItems = new object[ m_count ];

      for( int i = 0; i < m_count; i++ )
      {
        copyItems[ i ] = this.GetVirtualItem( i );
      }

      System.Array.Copy( copyItems, 0, array, startIndex, m_count );
    }

    public bool IsSynchronized
    {
      get
      {
        return m_array.IsSynchronized;
      }
    }

    public int Count
    {
      get
      {
        return m_count;
      }
    }

    public object SyncRoot
    {
      get
      {
        return m_array.SyncRoot;
      }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return new VirtualListBase.Enumerator( this );
    }

    #endregion

    #region Virtual Mechanics Internal Methods

    /// <summary>
    /// Makes the slot hold its item strongly. If the slot is empty or its target has been
    /// collected, an item is built from the template and stored strongly, and
    /// OnItemCreatedFromTemplate fires. There is no version bump.
    /// </summary>
    protected internal void PromoteToStrongRef( int index )
    {
      bool isWeakReferenced;
      object value = GetRawItem( index, out isWeakReferenced );

      if( value != null )
      {
        m_array[ index ] = value;
      }
      else
      {
        m_array[ index ] = this.CreateItemFromTemplate( index );
        OnItemCreatedFromTemplate( index );
      }

    }

    /// <summary>
    /// Wraps a live item in a new WeakReference. A slot that is empty or collected is left
    /// unchanged.
    /// </summary>
    protected internal void DemoteToWeakRef( int index )
    {
      bool isWeakReferenced;
      object value = GetRawItem( index, out isWeakReferenced );

      if( value != null )
        m_array[ index ] = new WeakReference( value );
    }

    /// <summary>
    /// Goes through ArrayInsert, so no validation or insert hooks run; only OnPlaceHolderInserted
    /// is called.
    /// </summary>
    protected internal void InsertPlaceHolder( int index )
    {
      this.ArrayInsert( index, null );
      this.OnPlaceHolderInserted( index );
    }

    protected internal void RemovePlaceHolderAt( int index )
    {
      this.ArrayRemoveAt( index );
      this.OnPlaceHolderRemoved( index );
    }

    #endregion

    protected void EnsureCapacity( int min )
    {
      int oldCapacity = m_array.Length;
      if( oldCapacity >= min )
        return;

      // Capacity doubles, and an empty array goes to DefaultCapacity. 0 becomes 16 and 16 becomes
      // 32. If min is larger, it is used instead: 16 with min 40 gives 40.
      int newCapacity = ( oldCapacity == 0 ) ? DefaultCapacity : oldCapacity * 2;
      if( newCapacity < min )
        newCapacity = min;

      object[] newArray = new object[ newCapacity ];

      System.Array.Copy( m_array, 0, newArray, 0, oldCapacity );

      m_array = newArray;
    }

    #region Protected Events Handlers Methods

    protected virtual void OnInsert( ref int index, object value, ref bool cancel )
    {
    }

    protected virtual void OnInsertComplete( int index, object value )
    {
    }

    protected virtual void OnRemove( int index, object value, ref bool cancel )
    {
    }

    protected virtual void OnRemoveComplete( int index, object value )
    {
    }

    protected virtual void OnClear( ref bool cancel )
    {
    }

    protected virtual void OnClearComplete()
    {
    }

    protected virtual void OnSet( int index, object oldValue, object newValue, ref bool cancel )
    {
    }

    protected virtual void OnSetComplete( int index, object oldValue, object newValue )
    {
    }

    protected virtual void OnValidate( object value )
    {
      // The default rejects null, and StructuredWeakRefRowList.OnValidate calls it before its own
      // checks.
      if( value == null )
        throw new ArgumentNullException( "value" );
    }

    #endregion

    #region Virtual Mechanics Protected Events Handlers Methods

    protected virtual void OnPlaceHolderInserted( int index )
    {
    }

    protected virtual void OnPlaceHolderRemoved( int index )
    {
    }

    protected virtual void OnItemCreatedFromTemplate( int index )
    {
    }

    #endregion

    #region Private Methods

    internal object GetRawItem( int index )
    {
      bool isWeakReferenced;
      return this.GetRawItem( index, out isWeakReferenced );
    }

    /// <summary>
    /// Unlike GetVirtualItem, this never builds items, so a collected or placeholder slot gives
    /// null. The flag reports whether the slot was a WeakReference.
    /// </summary>
    internal object GetRawItem( int index, out bool isWeakReferenced )
    {
      if( index < 0 || index >= m_count )
        ThrowException.ThrowArgumentOutOfRangeException( "index", index, "The index must be greater than or equal to 0 and less than Count." );

      isWeakReferenced = false;
      object item = m_array[ index ];

      WeakReference weakRef = item as WeakReference;
      if( weakRef != null )
      {
        isWeakReferenced = true;
        return weakRef.Target;
      }

      return item;
    }

    private object GetVirtualItem( int index )
    {
      bool isWeakReferenced;
      return this.GetVirtualItem( index, out isWeakReferenced );
    }

    /// <summary>
    /// There is no bounds check here; ListGetItem and CopyTo only pass indexes below Count.
    /// </summary>
    private object GetVirtualItem( int index, out bool isWeakReferenced )
    {
      isWeakReferenced = false;
      object item = m_array[ index ];

      // A null slot is a placeholder. The built item is stored weakly, so it can be collected and
      // rebuilt on a later read.
      if( item == null )
      {
        item = this.CreateItemFromTemplate( index );

        isWeakReferenced = true;
        m_array[ index ] = new WeakReference( item );

        OnItemCreatedFromTemplate( index );

        return item;
      }

      WeakReference weakRef = item as WeakReference;
      if( weakRef != null )
      {
        isWeakReferenced = true;

        item = weakRef.Target;

        // A collected target is rebuilt and put back into the same WeakReference.
        if( item == null )
        {
          item = this.CreateItemFromTemplate( index );
          weakRef.Target = item;

          OnItemCreatedFromTemplate( index );
        }

        return item;
      }

      // A strong slot is returned as it is.
      return item;
    }

    #endregion

    private const int DefaultCapacity = 16;
    private object[] m_array;
    private int m_count;
    /// <summary>
    /// Counts structural changes. Each enumerator compares it with the value it saved when created.
    /// </summary>
    [NonSerialized]
    private int m_version;
  }
}
