// Stand-in (stubs/Xceed): Xceed.Utils.Collections.LightHashtable, a small dictionary kept as two parallel lists (the
// controls store a handful of sparse properties and event handlers in it, so a list beats a hash table). Keys are
// compared by identity or Equals. Called members only, plus the IDictionary members its users hand it out as.
using System;
using System.Collections;

namespace Xceed.Utils.Collections
{
  internal class LightHashtable : IDictionary, ICloneable
  {
    private ArrayList m_keys;
    private ArrayList m_values;

    public LightHashtable()
    {
      m_keys = new ArrayList();
      m_values = new ArrayList();
    }

    public LightHashtable( LightHashtable template )
    {
      m_keys = new ArrayList( template.m_keys );
      m_values = new ArrayList( template.m_values );
    }

    public int Count
    {
      get { return m_keys.Count; }
    }

    public int IndexOf( object key )
    {
      return m_keys.IndexOf( key );
    }

    public bool Contains( object key )
    {
      return m_keys.IndexOf( key ) != -1;
    }

    public bool ContainsKey( object key )
    {
      return m_keys.IndexOf( key ) != -1;
    }

    public object this[ object key ]
    {
      get
      {
        int index = m_keys.IndexOf( key );
        return ( index == -1 ) ? null : m_values[ index ];
      }
      set
      {
        int index = m_keys.IndexOf( key );
        if( index == -1 )
        {
          m_keys.Add( key );
          m_values.Add( value );
        }
        else
        {
          m_values[ index ] = value;
        }
      }
    }

    public void Add( object key, object value )
    {
      if( key == null )
        throw new ArgumentNullException( "key" );
      if( m_keys.IndexOf( key ) != -1 )
        throw new ArgumentException( "An item with the same key has already been added.", "key" );
      m_keys.Add( key );
      m_values.Add( value );
    }

    public void Remove( object key )
    {
      int index = m_keys.IndexOf( key );
      if( index != -1 )
      {
        m_keys.RemoveAt( index );
        m_values.RemoveAt( index );
      }
    }

    public void Clear()
    {
      m_keys.Clear();
      m_values.Clear();
    }

    public ICollection Keys
    {
      get { return m_keys.ToArray(); }
    }

    public ICollection Values
    {
      get { return m_values.ToArray(); }
    }

    public object Clone()
    {
      return new LightHashtable( this );
    }

    bool IDictionary.IsFixedSize { get { return false; } }
    bool IDictionary.IsReadOnly { get { return false; } }
    bool ICollection.IsSynchronized { get { return false; } }
    object ICollection.SyncRoot { get { return this; } }

    void ICollection.CopyTo( Array array, int index )
    {
      for( int i = 0; i < m_keys.Count; i++ )
        array.SetValue( new DictionaryEntry( m_keys[ i ], m_values[ i ] ), index + i );
    }

    IDictionaryEnumerator IDictionary.GetEnumerator()
    {
      return this.CreateSnapshot().GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.CreateSnapshot().GetEnumerator();
    }

    private Hashtable CreateSnapshot()
    {
      Hashtable snapshot = new Hashtable( m_keys.Count );
      for( int i = 0; i < m_keys.Count; i++ )
        snapshot[ m_keys[ i ] ] = m_values[ i ];
      return snapshot;
    }
  }
}
