/*
 * Exposes a GridElementBase's property store as a non-generic IDictionary by forwarding each
 * operation to the owner's entry and property methods. Enumeration and CopyTo work on the array
 * returned by GetPropertiesEntries, and the private enumerator copies that array, so an
 * enumeration walks a snapshot. Changes made to the owner after the enumerator is created are not
 * seen by it.
 */
using System;
using System.Collections;

namespace Xceed.Grid.Collections
{
  internal class RedirectedPropertiesDictionary : IDictionary
  {
    public RedirectedPropertiesDictionary( GridElementBase owner )
    {
      m_owner = owner;
    }

    #region IDictionary Members

    IDictionaryEnumerator IDictionary.GetEnumerator()
    {
      // Each enumerator gets its own snapshot of the owner's entries, taken when it is created.
      return new GridElementBaseEnumerator( m_owner.GetPropertiesEntries() );
    }

    void IDictionary.Add( object key, object value )
    {
      m_owner.AddEntry( key, value );
    }

    void IDictionary.Remove( object key )
    {
      m_owner.RemoveEntry( key );
    }

    void IDictionary.Clear()
    {
      m_owner.ClearProperties();
    }

    bool IDictionary.Contains( object key )
    {
      return m_owner.ContainsEntry( key );
    }

    object IDictionary.this[ object key ]
    {
      get
      {
        return m_owner.GetPropertyValue( key );
      }

      set
      {
        m_owner.SetPropertyValue( key, value );
      }
    }

    ICollection IDictionary.Keys
    {
      get
      {
        return m_owner.GetPropertiesKeys();
      }
    }

    ICollection IDictionary.Values
    {
      get
      {
        return m_owner.GetPropertiesValues();
      }
    }

    bool IDictionary.IsFixedSize
    {
      get
      {
        return false;
      }
    }

    bool IDictionary.IsReadOnly
    {
      get
      {
        return false;
      }
    }

    #endregion

    #region ICollection Members

    void ICollection.CopyTo( Array array, int index )
    {
      // The owner's entry array is copied element by element into the caller's array, so the
      // caller's index and length rules are the ones Array.CopyTo enforces.
      m_owner.GetPropertiesEntries().CopyTo( array, index );
    }

    bool ICollection.IsSynchronized
    {
      get
      {
        return false;
      }
    }

    int ICollection.Count
    {
      get
      {
        // Count builds the full entries array on every call just to read its length.
        return m_owner.GetPropertiesEntries().Length;
      }
    }

    object ICollection.SyncRoot
    {
      get
      {
        // The owner itself serves as the lock object, so code that locks on the owner and code
        // that locks on SyncRoot share a lock.
        return m_owner;
      }
    }

    #endregion

    #region IEnumerable Members

    IEnumerator IEnumerable.GetEnumerator()
    {
      return new GridElementBaseEnumerator( m_owner.GetPropertiesEntries() );
    }

    #endregion

    #region Private Classes

    /// <summary>
    /// Walks a private copy of the entries by index. The index starts at -1, before the first
    /// entry.
    /// </summary>
    private class GridElementBaseEnumerator : IDictionaryEnumerator
    {
      public GridElementBaseEnumerator( DictionaryEntry[] entries )
      {
        if( entries == null )
        {
          throw new ArgumentNullException( "entries" );
        }

        // The array is copied so that later changes to the array the caller passed in do not
        // affect the walk.
        m_entries = (DictionaryEntry[])entries.Clone();
        m_currentIndex = -1;
      }

      #region IDictionaryEnumerator Members

      public object Key
      {
        get
        {
          return this.Entry.Key;
        }
      }

      public object Value
      {
        get
        {
          return this.Entry.Value;
        }
      }

      public DictionaryEntry Entry
      {
        get
        {
          // Entry is valid only after a MoveNext that returned true. Reading it at -1, or once the
          // index reaches Length, throws.
          if( m_currentIndex < 0 || m_currentIndex >= m_entries.Length )
            throw new InvalidOperationException( "An attempt was made to position the enumerator before the first element of the collection or after the last element." );

          return m_entries[ m_currentIndex ];
        }
      }

      #endregion

      #region IEnumerator Members

      public void Reset()
      {
        m_currentIndex = -1;
      }

      public bool MoveNext()
      {
        // The index keeps advancing past the end. With 2 entries, three calls give 0 (true), 1
        // (true) and 2 (false), and Entry then throws.
        return ( ++m_currentIndex ) < m_entries.Length;
      }

      public object Current
      {
        get
        {
          return this.Entry;
        }
      }

      #endregion

      private DictionaryEntry[] m_entries;
      private int m_currentIndex;
    }
    #endregion

    private GridElementBase m_owner;
  }
}
