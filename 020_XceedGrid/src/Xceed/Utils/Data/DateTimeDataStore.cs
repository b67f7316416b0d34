/*
 * Holds one DateTime column in a typed array plus a parallel byte array of null flags, so values
 * stay unboxed until GetData. Null and DBNull are stored as DateTime.MinValue with the null flag
 * set. SetCapacity always resizes both arrays together, keeping them the same length.
 */
using System;

namespace Xceed.Utils.Data
{
  internal class DateTimeDataStore : DataStore
  {
    public DateTimeDataStore( int initialCapacity )
    {
      this.SetCapacity( initialCapacity );
    }

    public override object GetData( int index )
    {
      return ( m_valuesIsNull[ index ] == ValueNull )
        ? null
        : m_values[ index ];
    }

    public override void SetData( int index, object data )
    {
      // Both null and DBNull.Value become a null entry, and GetData later returns null for either.
      if( ( data == null ) || ( data == DBNull.Value ) )
      {
        m_valuesIsNull[ index ] = ValueNull;
        m_values[ index ] = DateTime.MinValue;
      }
      else
      {
        if( data is DateTime )
        {
          m_valuesIsNull[ index ] = ValueNotNull;
          m_values[ index ] = (DateTime)data;
        }
        else
        {//if data's type is not valid
          throw new ArgumentException( "The data must be of " + typeof( DateTime ).ToString() + " type or null (Nothing in Visual Basic).", "data" );
        }
      }
    }

    /// <summary>
    /// MinValue is the smallest DateTime, so nulls always sort first, and the flags only matter
    /// when both sides hold MinValue. Two nulls give 0, a null against a real MinValue gives -1,
    /// and the reverse gives 1.
    /// </summary>
    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      DateTime xValue = m_values[ xDataRowIndex ];
      DateTime yValue = m_values[ yDataRowIndex ];

      if( xValue == DateTime.MinValue && yValue == DateTime.MinValue )
      {
        if( m_valuesIsNull[ xDataRowIndex ] == ValueNull )
        {
          if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
            return 0;
          else
            return -1;
        }

        if( m_valuesIsNull[ yDataRowIndex ] == ValueNull )
          return 1;
      }

      return DateTime.Compare( xValue, yValue );
    }

    /// <summary>
    /// Copies min(capacity, old length) entries, so shrinking drops the tail rows. The new slots
    /// have flag 0, which reads as null.
    /// </summary>
    public override void SetCapacity( int capacity )
    {
      DateTime[] values = new DateTime[ capacity ];
      byte[] valuesIsNull = new byte[ capacity ];

      if( m_values != null )
      {
        int copyLength = Math.Min( capacity, m_values.Length );

        Array.Copy( m_values, 0, values, 0, copyLength );
        Array.Copy( m_valuesIsNull, 0, valuesIsNull, 0, copyLength );
      }

      m_values = values;
      m_valuesIsNull = valuesIsNull;
    }

    /// <summary>
    /// Because ValueNull is 0, a freshly allocated flag array marks every row as null.
    /// </summary>
    private const byte ValueNull = 0;
    private const byte ValueNotNull = 1;

    private DateTime[] m_values;
    private byte[] m_valuesIsNull;
  }
}
