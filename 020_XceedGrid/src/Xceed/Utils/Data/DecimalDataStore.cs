/*
 * Holds one decimal column in a typed array plus a parallel byte array of null flags. A null is
 * stored as zero with the flag set, and Compare consults the flags only when both stored values
 * are zero. SetCapacity always resizes both arrays together.
 */
using System;

namespace Xceed.Utils.Data
{
  internal class DecimalDataStore : DataStore
  {
    public DecimalDataStore( int initialCapacity )
    {
      this.SetCapacity( initialCapacity );
    }

    public override object GetData( int index )
    {
      return ( m_valuesIsNull[ index ] == ValueNull ) ? null : m_values[ index ];
    }

    public override void SetData( int index, object data )
    {
      // DBNull.Value is treated exactly like null.
      if( ( data == null ) || ( data == DBNull.Value ) )
      {
        m_valuesIsNull[ index ] = ValueNull;
        m_values[ index ] = Decimal.Zero;
      }
      else
      {
        if( data is decimal )
        {
          m_valuesIsNull[ index ] = ValueNotNull;
          m_values[ index ] = (decimal)data;
        }
        else
        {//if data's type is not valid
          throw new ArgumentException( "The data must be of " + typeof( decimal ).ToString() + " type or null (Nothing in Visual Basic).", "data" );
        }
      }
    }

    public override int Compare( int xDataRowIndex, int yDataRowIndex )
    {
      decimal xValue = m_values[ xDataRowIndex ];
      decimal yValue = m_values[ yDataRowIndex ];

      // Example: a null against a real 0m gives -1 and two nulls give 0. A null against 7m
      // compares its stored zero, so it gives -1, while against -2m it gives 1.
      if( ( xValue == Decimal.Zero ) && ( yValue == Decimal.Zero ) )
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

      if( xValue > yValue )
        return 1;
      if( xValue < yValue )
        return -1;

      return 0;
    }

    /// <summary>
    /// Copies min(capacity, old length) entries; added slots carry flag 0 and therefore read as
    /// null until SetData fills them.
    /// </summary>
    public override void SetCapacity( int capacity )
    {
      decimal[] values = new decimal[ capacity ];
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

    private const byte ValueNull = 0;
    private const byte ValueNotNull = 1;

    private decimal[] m_values;
    private byte[] m_valuesIsNull;
  }
}
