// Stand-in (stubs/Xceed): the Xceed.Utils.Data stores the data-binding manager keeps unbound field values in
// (DataStore, one typed store per CLR type, DataChangeType, DataChangedEventHandler). Called members only; the typed
// stores follow the repository's own DecimalDataStore/DoubleDataStore: a null slot sorts before any value.
using System;
using System.Collections.Generic;

namespace Xceed.Utils.Data
{
  internal abstract class DataStore
  {
    public abstract object GetData( int index );
    public abstract void SetData( int index, object data );
    public abstract int Compare( int xDataRowIndex, int yDataRowIndex );
    public abstract void SetCapacity( int capacity );
  }

  internal enum DataChangeType
  {
    Reset,
    Inserted,
    Removed,
    Modified,
    Moved,
    Commited,
    FieldsChanged
  }

  internal delegate void DataChangedEventHandler( object sender, DataChangedEventArgs e );

  internal class TypedDataStore<T> : DataStore
  {
    public TypedDataStore( int initialCapacity )
    {
      this.SetCapacity( initialCapacity );
    }

    public override object GetData( int index )
    {
      return m_valuesIsNull[ index ] ? null : (object)m_values[ index ];
    }

    public override void SetData( int index, object data )
    {
      if( ( data == null ) || ( data == DBNull.Value ) )
      {
        m_valuesIsNull[ index ] = true;
        m_values[ index ] = default( T );
      }
      else if( data is T )
      {
        m_valuesIsNull[ index ] = false;
        m_values[ index ] = (T)data;
      }
      else
      {
        throw new ArgumentException( "The data must be of " + typeof( T ).ToString() + " type or null (Nothing in Visual Basic).", "data" );
      }
    }

    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      bool xNull = m_valuesIsNull[ xDataRowIndex ];
      bool yNull = m_valuesIsNull[ yDataRowIndex ];

      if( xNull || yNull )
        return ( xNull == yNull ) ? 0 : ( xNull ? -1 : 1 );

      return this.CompareValues( m_values[ xDataRowIndex ], m_values[ yDataRowIndex ] );
    }

    protected virtual int CompareValues( T x, T y )
    {
      return Comparer<T>.Default.Compare( x, y );
    }

    public override void SetCapacity( int capacity )
    {
      T[] values = new T[ capacity ];
      bool[] valuesIsNull = new bool[ capacity ];

      for( int i = 0; i < capacity; i++ )
        valuesIsNull[ i ] = true;

      if( m_values != null )
      {
        int copyLength = Math.Min( capacity, m_values.Length );
        Array.Copy( m_values, 0, values, 0, copyLength );
        Array.Copy( m_valuesIsNull, 0, valuesIsNull, 0, copyLength );
      }

      m_values = values;
      m_valuesIsNull = valuesIsNull;
    }

    private T[] m_values;
    private bool[] m_valuesIsNull;
  }

  internal class BoolDataStore : TypedDataStore<bool> { public BoolDataStore( int initialCapacity ) : base( initialCapacity ) { } }
  internal class ByteDataStore : TypedDataStore<byte> { public ByteDataStore( int initialCapacity ) : base( initialCapacity ) { } }
  internal class CharDataStore : TypedDataStore<char> { public CharDataStore( int initialCapacity ) : base( initialCapacity ) { } }
  internal class ShortDataStore : TypedDataStore<short> { public ShortDataStore( int initialCapacity ) : base( initialCapacity ) { } }
  internal class IntDataStore : TypedDataStore<int> { public IntDataStore( int initialCapacity ) : base( initialCapacity ) { } }
  internal class LongDataStore : TypedDataStore<long> { public LongDataStore( int initialCapacity ) : base( initialCapacity ) { } }
  internal class SByteDataStore : TypedDataStore<sbyte> { public SByteDataStore( int initialCapacity ) : base( initialCapacity ) { } }
  internal class TimeSpanDataStore : TypedDataStore<TimeSpan> { public TimeSpanDataStore( int initialCapacity ) : base( initialCapacity ) { } }
  internal class UShortDataStore : TypedDataStore<ushort> { public UShortDataStore( int initialCapacity ) : base( initialCapacity ) { } }
  internal class UIntDataStore : TypedDataStore<uint> { public UIntDataStore( int initialCapacity ) : base( initialCapacity ) { } }
  internal class ULongDataStore : TypedDataStore<ulong> { public ULongDataStore( int initialCapacity ) : base( initialCapacity ) { } }

  /// <summary>Values of any type; two values compare through IComparable when the first implements it.</summary>
  internal class ObjectDataStore : TypedDataStore<object>
  {
    public ObjectDataStore( int initialCapacity ) : base( initialCapacity ) { }

    protected override int CompareValues( object x, object y )
    {
      IComparable comparable = x as IComparable;
      if( comparable != null && x.GetType() == y.GetType() )
        return comparable.CompareTo( y );
      return string.Compare( x.ToString(), y.ToString(), StringComparison.CurrentCulture );
    }
  }
}

namespace Xceed.Utils.Data
{
  using System.Collections;
  using System.ComponentModel;

  /// <summary>The base of the stores that read the bound data source itself; values compare like the typed stores.</summary>
  internal abstract class BoundStore : DataStore
  {
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      object x = this.GetData( xDataRowIndex );
      object y = this.GetData( yDataRowIndex );

      if( x == DBNull.Value ) x = null;
      if( y == DBNull.Value ) y = null;
      if( x == null || y == null )
        return ( x == y ) ? 0 : ( x == null ? -1 : 1 );

      IComparable comparable = x as IComparable;
      if( comparable != null && x.GetType() == y.GetType() )
        return comparable.CompareTo( y );
      return string.Compare( x.ToString(), y.ToString(), StringComparison.CurrentCulture );
    }

    /// <summary>The data source holds the rows, so there is nothing to allocate.</summary>
    public override void SetCapacity( int capacity )
    {
    }
  }

  /// <summary>A field read through a property descriptor of the bound list's items (a DataView column, an object property).</summary>
  internal class PropertyBoundStore : BoundStore
  {
    public PropertyBoundStore( PropertyDescriptor propertyDescriptor, object dataList )
    {
      m_propertyDescriptor = propertyDescriptor;
      m_dataList = dataList as IList;
    }

    public override object GetData( int index )
    {
      return m_propertyDescriptor.GetValue( m_dataList[ index ] );
    }

    public override void SetData( int index, object data )
    {
      m_propertyDescriptor.SetValue( m_dataList[ index ], data );
    }

    private PropertyDescriptor m_propertyDescriptor;
    private IList m_dataList;
  }

  /// <summary>A field of an array of arrays: element [index] of each row array.</summary>
  internal class JaggedArrayBoundStore : BoundStore
  {
    public JaggedArrayBoundStore( int index, Array array )
    {
      m_index = index;
      m_array = array;
    }

    public override object GetData( int index )
    {
      Array row = m_array.GetValue( index ) as Array;
      return ( row == null ) ? null : row.GetValue( m_index );
    }

    public override void SetData( int index, object data )
    {
      ( (Array)m_array.GetValue( index ) ).SetValue( data, m_index );
    }

    private int m_index;
    private Array m_array;
  }

  /// <summary>The single field of an array of values (strings, numbers...).</summary>
  internal class SystemTypeArrayBoundStore : BoundStore
  {
    public SystemTypeArrayBoundStore( Array array )
    {
      m_array = array;
    }

    public override object GetData( int index )
    {
      return m_array.GetValue( index );
    }

    public override void SetData( int index, object data )
    {
      m_array.SetValue( data, index );
    }

    private Array m_array;
  }
}
