using System;
using System.Collections;
using System.ComponentModel;

using Xceed.Utils.Exceptions;

namespace Xceed.Utils.Collections
{
  /// <summary>
  /// Array-backed list. Public mutators check IsReadOnly/IsFixedSize and then call the Internal*
  /// methods, which run the overridable On* hooks. The Array* methods change storage directly and
  /// skip both the checks and the hooks.
  /// </summary>
  [ListBindable( false )]
  public abstract class ListBase: IList
  {
    private const int DefaultCapacity = 16;

    private object[] m_array;
    private int m_count;

    /// <summary>
    /// Bumped on every change to the contents so an open Enumerator can detect that the list was
    /// modified.
    /// </summary>
    [NonSerialized]
    private int m_version;

    object IList.this[ int index ]
    {
      get
      {
        return ListGetItem( index );
      }

      set
      {
        ListSetItem( index, value );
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

    protected void ListRemoveAt( int index )
    {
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

    /// <summary>
    /// The search covers only the first m_count slots; slots past Count are spare capacity holding
    /// null.
    /// </summary>
    protected bool ListContains( object value )
    {
      return ( Array.IndexOf( m_array, value, 0, m_count ) != -1 );
    }

    protected void ListClear()
    {
      if( this.IsReadOnly || this.IsFixedSize )
        throw new NotSupportedException( "Cannot clear a ReadOnly or FixedSize list." );

      this.InternalClear();
    }

    protected int ListIndexOf( object value )
    {
      return Array.IndexOf( m_array, value, 0, m_count );
    }

    protected int ListAdd( object value )
    {
      if( this.IsReadOnly || this.IsFixedSize )
        throw new NotSupportedException( "Cannot add an item to a ReadOnly or FixedSize list." );

      return this.InternalAdd( value );
    }

    protected object ListGetItem( int index )
    {
      if( ( index < 0 ) || ( index >= m_count ) )
        ThrowException.ThrowArgumentOutOfRangeException( "index", index, "The index must be greater than or equal to 0 and less than Count." );

      return m_array[ index ];
    }

    /// <summary>
    /// Only IsReadOnly is checked here, so items in a fixed-size list can still be replaced.
    /// </summary>
    protected void ListSetItem( int index, object value )
    {
      if( this.IsReadOnly )
        throw new NotSupportedException( "Cannot set the value of an item contained in a ReadOnly list." );

      this.InternalSetItem( index, value );
    }

    /// <summary>
    /// Gets the internal data array in some derived class can access it.
    /// </summary>
    protected Array Array
    {
      get
      {
        return m_array;
      }
    }

    /// <summary>
    /// Adds an object to the end of the <see cref="ListBase"/>.
    /// </summary>
    /// <remarks>
    /// This method does not call any methods, which can be overridden,
    /// to insert the item within the list.
    /// Using such a method can prevent unnecessary intermediate processings.
    /// </remarks>
    /// <param name="value">The object to add.</param>
    /// <returns>The index at which value has been added.</returns>
    protected int ArrayAdd( object value )
    {
      int iIndex = m_count;

      // Grows only when full. For example, 16 items in a 16-slot array grow it to 32.
      if( m_count == m_array.Length )
        this.EnsureCapacity( m_count + 1 );

      m_array[ iIndex ] = value;
      m_count++;
      m_version++;

      return iIndex;
    }

    /// <summary>
    /// Inserts an element into the <see cref="ListBase"/> at the specified index.
    /// </summary>
    /// <remarks>
    /// This method does not call any methods, which can be overridden,
    /// to insert the item within the list.
    /// Using such a method can prevent unnecessary intermediate processings.
    /// </remarks>
    /// <param name="index">The zero-based index at which value should be inserted.</param>
    /// <param name="value">The object to insert.</param>
    protected void ArrayInsert( int index, object value )
    {
      if( ( index < 0 ) || ( index > m_count ) )
        ThrowException.ThrowArgumentOutOfRangeException( "index", index, "The index must be greater than or equal to 0 and less than or equal to Count." );

      if( m_count == m_array.Length )
        this.EnsureCapacity( m_count + 1 );

      if( index < m_count )
        Array.Copy( m_array, index, m_array, index + 1, m_count - index );

      m_array[ index ] = value;
      m_count++;
      m_version++;
    }

    /// <summary>
    /// Removes the element at the specified index.
    /// </summary>
    /// <remarks>
    /// This method does not call any methods, which can be overridden,
    /// to remove the item from the list.
    /// Using such a method can prevent unnecessary intermediate processings.
    /// </remarks>
    /// <param name="index">The zero-based index of the item to remove.</param>
    protected void ArrayRemoveAt( int index )
    {
      if( ( index < 0 ) || ( index >= m_count ) )
        ThrowException.ThrowArgumentOutOfRangeException( "index", index, "The index must be greater than or equal to 0 and less than Count." );

      // Count is decremented first so it equals the index of the last occupied slot, which is then
      // nulled after the tail shifts left.
      m_count -= 1;

      if( index < m_count )
      {
        Array.Copy( m_array, index + 1, m_array, index, m_count - index );
      }

      m_array[ m_count ] = null;
      m_version++;
    }

    /// <summary>
    /// Clears the array of its elements.
    /// </summary>
    /// <remarks>
    /// This method does not call any methods, which can be overridden,
    /// to clear the list.
    /// Using such a method can prevent unnecessary intermediate processings.
    /// </remarks>
    protected void ArrayClear()
    {
      // Drops capacity as well as items, so the next add allocates a fresh 16-slot array.
      m_array = new object[ 0 ];

      m_count = 0;
      m_version++;
    }

    /// <summary>
    /// Initializes the <see cref="ListBase"/> with an <see cref="Array"/> of objects.
    /// </summary>
    /// <remarks>
    /// This method does not call any methods, which can be overridden,
    /// to insert the item within the list.
    /// Using such a method can prevent unnecessary intermediate processings.
    /// </remarks>
    /// <param name="objects">The array of objects.</param>
    protected void ArrayInit( object[] objects )
    {
      // Capacity equals the item count, and later changes to the passed array do not affect this
      // list.
      m_count = objects.Length;
      m_array = new object[ m_count ];

      objects.CopyTo( m_array, 0 );
      m_version++;
    }

    /// <summary>
    /// Moves an existing child to another position without running the insert or remove hooks.
    /// Returns false when its position does not change.
    /// </summary>
    internal bool ArraySetChildIndex( object child, int newIndex )
    {
      // If the specified child is not a valid object, raise an exception.
      if( child == null )
        throw new ArgumentNullException( "child" );

      // Check if the child exists within this collection.
      int childIndex = this.ListIndexOf( child );

      // If the child is not in this list, raise an exception.
      if( childIndex == -1 )
        throw new ArgumentException( "The specified child does not exist in this collection.", "child" );

      // If the specified index is invalid, place the child within the
      // available range.
      if( newIndex < 0 )
        newIndex = 0;
      // The child was found, so Count is at least 1 and the clamped index is never negative.
      if( newIndex >= m_count )
        newIndex = m_count - 1;

      // Do nothing if the position has not changed.
      if( newIndex == childIndex )
        return false;

      // Move all the children inside the specified range one unit to the
      // left or right depending on the direction of the move for the
      // specified child.
      if( newIndex < childIndex )
      {
        // Moving left: the items in between shift one slot right. For example, moving e from 4 to
        // 1 in [a,b,c,d,e] gives [a,e,b,c,d].
        Array.Copy( m_array, newIndex, m_array, newIndex + 1, childIndex - newIndex );
      }
      else
      {
        // Moving right: the items in between shift one slot left. For example, moving b from 1 to
        // 3 in [a,b,c,d,e] gives [a,c,d,b,e].
        Array.Copy( m_array, childIndex + 1, m_array, childIndex, newIndex - childIndex );
      }

      // Set the child, which has been moved, at its new location.
      m_array[ newIndex ] = child;

      m_version++;

      return true;
    }

    /// <summary>
    /// Returns the new index, or -1 when OnInsert cancels. Null is rejected by the default
    /// OnValidate before any hook runs.
    /// </summary>
    protected internal int InternalAdd( object value )
    {
      this.OnValidate( value );

      bool fCancel = false;
      int index = m_count;
      this.OnInsert( ref index, value, ref fCancel );

      if( !fCancel )
      {
        if( m_count == m_array.Length )
          this.EnsureCapacity( m_count + 1 );

        m_array[ index ] = value;

        m_count += 1;
        m_version++;

        // Make sure that we don't keep a tombstone if an exception occurs.
        try
        {
          this.OnInsertComplete( index, value );
        }
        catch
        {
          // Undoes the append so the list is unchanged when OnInsertComplete throws; the version
          // is bumped again so enumerators still fail.
          m_count -= 1;
          m_array[ m_count ] = null;
          m_version++;

          throw;
        }

        return index;
      }

      return -1;
    }

    /// <summary>
    /// The range check runs before OnInsert, which may change the index through its ref parameter.
    /// </summary>
    protected internal void InternalInsert( int index, object value )
    {
      if( ( index < 0 ) || ( index > m_count ) )
        ThrowException.ThrowArgumentOutOfRangeException( "index", index, "The index must be greater than or equal to 0 and less than or equal to Count." );

      this.OnValidate( value );

      bool fCancel = false;
      this.OnInsert( ref index, value, ref fCancel );

      if( !fCancel )
      {
        if( m_count == m_array.Length )
          this.EnsureCapacity( m_count + 1 );

        if( index < m_count )
          Array.Copy( m_array, index, m_array, index + 1, m_count - index );

        m_array[ index ] = value;
        m_count += 1;
        m_version++;

        // Make sure that we don't keep a tombstone if an exception occurs.
        try
        {
          this.OnInsertComplete( index, value );
        }
        catch
        {
          // Shifts the tail back over the inserted slot, restoring the order that existed before
          // the insert.
          m_count -= 1;

          if( index < m_count )
            Array.Copy( m_array, index + 1, m_array, index, m_count - index );

          m_array[ m_count ] = null;
          m_version++;

          throw;
        }
      }
    }

    /// <summary>
    /// Unlike add, insert and set, nothing is rolled back here; if OnRemoveComplete throws, the
    /// item stays removed.
    /// </summary>
    protected internal void InternalRemoveAt( int index )
    {
      if( ( index < 0 ) || ( index >= m_count ) )
        ThrowException.ThrowArgumentOutOfRangeException( "index", index, "The index must be greater than or equal to 0 and less than Count." );

      object value = m_array[ index ];
      bool fCancel = false;
      this.OnRemove( index, value, ref fCancel );

      if( !fCancel )
      {
        m_count -= 1;

        if( index < m_count )
        {
          Array.Copy( m_array, index + 1, m_array, index, m_count - index );
        }

        m_array[ m_count ] = null;
        m_version++;

        this.OnRemoveComplete( index, value );
      }
    }

    /// <summary>
    /// Null throws through OnValidate; a value that is not in the list is ignored without error.
    /// </summary>
    protected internal void InternalRemove( object value )
    {
      this.OnValidate( value );
      int index = this.ListIndexOf( value );

      if( index != -1 )
      {
        this.InternalRemoveAt( index );
      }
    }

    /// <summary>
    /// OnClear may cancel; otherwise capacity is dropped along with the items.
    /// </summary>
    protected internal void InternalClear()
    {
      bool fCancel = false;
      this.OnClear( ref fCancel );

      if( !fCancel )
      {
        m_array = new object[ 0 ];
        m_count = 0;
        m_version++;

        this.OnClearComplete();
      }
    }

    protected internal void InternalSetItem( int index, object value )
    {
      if( ( index < 0 ) || ( index >= m_count ) )
        ThrowException.ThrowArgumentOutOfRangeException( "index", index, "The index must be greater than or equal to 0 and less than Count." );

      this.OnValidate( value );

      object oldValue = m_array[ index ];
      bool fCancel = false;
      this.OnSet( index, oldValue, value, ref fCancel );
      if( !fCancel )
      {
        m_array[ index ] = value;
        m_version++;

        // Make sure that we don't keep a tombstone if an exception occurs.
        try
        {
          this.OnSetComplete( index, oldValue, value );
        }
        catch
        {
          // Restores the previous item when OnSetComplete throws; the version bump stays.
          m_array[ index ] = oldValue;

          throw;
        }
      }
    }

    public void CopyTo( Array array, int startIndex )
    {
      // Requires room for every item from startIndex on. For example, a 10-element array with
      // startIndex 8 has room for 2 items.
      if( m_count > array.GetUpperBound( 0 ) + 1 - startIndex )
        throw new ArgumentException( "Destination array is not long enough." );

      Array.Copy( m_array, 0, array, startIndex, m_count );
    }

    public bool IsSynchronized
    {
      get { return m_array.IsSynchronized; }
    }

    public int Count
    {
      get { return m_count; }
    }

    public object SyncRoot
    {
      get { return m_array.SyncRoot; }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return new Enumerator( this );
    }

    protected ListBase()
    {
      m_array = new object[ 0 ];
    }

    /// <summary>
    /// A negative initialCapacity throws when the array is created.
    /// </summary>
    protected ListBase( int initialCapacity )
    {
      m_array = new object[ initialCapacity ];
    }

    /// <summary>
    /// Copies item references from the template; the new array's capacity equals the template's
    /// Count.
    /// </summary>
    protected ListBase( ListBase template )
      : this()
    {
      if( template == null )
        throw new ArgumentNullException( "template" );

      m_count = template.m_count;

      if( m_count != 0 )
      {
        // Initialize the array to the specified size.
        m_array = new object[ m_count ];

        // Copy the elements of the specified collection into
        // the underlying array.
        Array.Copy( template.m_array, 0, m_array, 0, m_count );

        return;
      }

      m_array = new object[ 0 ];
    }

    protected void EnsureCapacity( int min )
    {
      var currentCapacity = m_array.Length;
      if( currentCapacity >= min )
        return;

      // Capacity goes from 0 to 16, then doubles (16, 32, 64). A larger min is used as is.
      var calculatedNewCapacity = ( currentCapacity == 0 ? DefaultCapacity : currentCapacity * 2 );
      int newCapacity;

      // If the calculated capacity is less than the specified capacity,
      // use the specified capacity.
      if( calculatedNewCapacity < min )
        newCapacity = min;
      else
        newCapacity = calculatedNewCapacity;

      // Initialize the underlying array to the new size.
      var newArray = new object[ newCapacity ];

      // Copy the elements from the old underlying array to the
      // new one.
      Array.Copy( m_array, 0, newArray, 0, currentCapacity );

      m_array = newArray;
    }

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

    /// <summary>
    /// The default rejects null; derived lists may override it to add their own checks.
    /// </summary>
    protected virtual void OnValidate( object value )
    {
      if( value == null )
        throw new ArgumentNullException( "value" );
    }

    /// <summary>
    /// Takes a snapshot of the list version; MoveNext throws once the list has changed. Current
    /// goes through ListGetItem, so it throws before the first MoveNext and after the end is
    /// reached.
    /// </summary>
    private class Enumerator: IEnumerator
    {
      private ListBase m_listBase;
      private int m_currentIndex;
      private int m_version;

      internal Enumerator( ListBase list )
      {
        m_listBase = list;
        m_currentIndex = -1;
        m_version = list.m_version;
      }

      public object Current
      {
        get { return m_listBase.ListGetItem( m_currentIndex ); }
      }

      public bool MoveNext()
      {
        if( m_version != m_listBase.m_version )
          throw new InvalidOperationException( "Collection was modified; enumeration operation may not execute." );

        m_currentIndex++;

        if( m_currentIndex < m_listBase.m_count )
        {
          return true;
        }

        // Pins the index at Count so repeated MoveNext calls keep returning false.
        m_currentIndex = m_listBase.m_count;

        return false;
      }

      /// <summary>
      /// Does not refresh the version snapshot, so a list modified earlier still fails on the next
      /// MoveNext.
      /// </summary>
      public void Reset()
      {
        m_currentIndex = -1;
      }
    }
  }
}
