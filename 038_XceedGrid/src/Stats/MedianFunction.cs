/*
 * Computes the median by keeping every accumulated value in a list that is sorted as values
 * arrive. Accumulate converts each value to the long, double or decimal accumulation type, and
 * AddValueSorted inserts it at its ordered position with a binary search; m_count tracks the list
 * length. An odd count returns the middle element and an even count averages the two middle
 * elements. A count of -1 marks an overflow, after which input is ignored and the result methods
 * throw OverflowException until Reset. As it is not a running statistic, it has no
 * InitRunningStat.
 */
using System;
using System.Collections;

namespace Xceed.Grid.Stats
{
  internal class MedianFunction : StatFunctionBase
  {
    internal static readonly Type MedianFunctionType = typeof( MedianFunction );
    /// <summary>
    /// Sorted ascending. Its length equals m_count whenever the count is not -1.
    /// </summary>
    private ArrayList m_values = new ArrayList();
    /// <summary>
    /// Serves as the list length for both the binary search and the result indexing.
    /// </summary>
    private int m_count;
    private bool m_invalidDataType;

    public MedianFunction( Type resultDataType, Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
      if( this.AccumulationType == NumericalTypeEnum.Unsupported )
        m_invalidDataType = true;
    }

    public override void Accumulate( object value )
    {
      if( value == null || value is DBNull || m_count < 0 || m_invalidDataType )
        return;

      try
      {
        object accumulationValue = null;

        switch( this.AccumulationType )
        {
          case NumericalTypeEnum.Long:
            accumulationValue = Xceed.Utils.XceedConvert.ChangeType( value,
              Xceed.Utils.SystemTypes.Int64Type, this.FormatProvider );
            break;
          case NumericalTypeEnum.Double:
            accumulationValue = Xceed.Utils.XceedConvert.ChangeType( value,
              Xceed.Utils.SystemTypes.DoubleType, this.FormatProvider );
            break;
          case NumericalTypeEnum.Decimal:
            accumulationValue = Xceed.Utils.XceedConvert.ChangeType( value,
              Xceed.Utils.SystemTypes.DecimalType, this.FormatProvider );
            break;
        }

        // The value is inserted before the count is incremented, so AddValueSorted sees the old
        // length as its upper bound.
        this.AddValueSorted( accumulationValue );

        checked
        {
          m_count++;
        }
      }
      catch( System.InvalidCastException ex )
      {
        throw new ArgumentException( "The value is of an unsupported data type for this statistical function.", "value", ex );
      }
      catch( System.OverflowException )
      {
        m_count = -1;
      }
    }

    public override object GetResult()
    {
      if( m_invalidDataType )
      {
        throw new InvalidOperationException( "An invalid datatype was used for the Median statistical function." );
      }

      if( m_count < 0 )
        throw new OverflowException();

      if( m_count == 0 )
        return null;

      // With an even count, the two middle elements are at m_count/2 - 1 and m_count/2; with four
      // values that is indexes 1 and 2.
      if( m_count % 2 == 0 )
      {
        NumericalTypeEnum accumulationType = this.GetWorkingType();

        switch( accumulationType )
        {
          case NumericalTypeEnum.Long:
          {
            long lowVal = Convert.ToInt64( m_values[ ( m_count / 2 ) - 1 ], this.FormatProvider );

            long highVal = Convert.ToInt64( m_values[ m_count / 2 ], this.FormatProvider );

            checked
            {
              return Xceed.Utils.XceedConvert.ChangeType( ( ( lowVal + highVal ) / 2 ),
                this.RealResultDataType, this.FormatProvider );
            }
          }
          case NumericalTypeEnum.Double:
          {
            // Example: the sorted values 1, 3, 4 and 5 give (3 + 4) / 2 = 3.5.
            double lowVal = Convert.ToDouble( m_values[ ( m_count / 2 ) - 1 ], this.FormatProvider );

            double highVal = Convert.ToDouble( m_values[ m_count / 2 ], this.FormatProvider );

            return Xceed.Utils.XceedConvert.ChangeType( ( ( lowVal + highVal ) / 2 ),
              this.RealResultDataType, this.FormatProvider );
          }
          case NumericalTypeEnum.Decimal:
          {
            decimal lowVal = Convert.ToDecimal( m_values[ ( m_count / 2 ) - 1 ], this.FormatProvider );

            decimal highVal = Convert.ToDecimal( m_values[ m_count / 2 ], this.FormatProvider );

            // Dividing by a decimal 2 keeps the average in decimal precision.
            return Xceed.Utils.XceedConvert.ChangeType( ( ( lowVal + highVal ) / new decimal( 2.0 ) ),
              this.RealResultDataType, this.FormatProvider );
          }
          default:
            throw new GridInternalException( "An invalid datatype was used for the Median statistical function." );
        }
      }

      // An odd count returns the stored middle value converted to the result type.
      return Xceed.Utils.XceedConvert.ChangeType( m_values[ m_count / 2 ],
        this.RealResultDataType, this.FormatProvider );
    }

    public override object GetPreciseResult()
    {
      if( m_invalidDataType )
      {
        throw new InvalidOperationException( "An invalid datatype was used for the Median statistical function." );
      }

      if( m_count < 0 )
        throw new OverflowException();

      if( m_count == 0 )
        return null;

      if( m_count % 2 == 0 )
      {
        switch( this.AccumulationType )
        {
          case NumericalTypeEnum.Long:
          // Long and double both average as double here, so the precise median of an even count of
          // longs is a double.
          case NumericalTypeEnum.Double:
          {
            double lowVal = Convert.ToDouble( m_values[ ( m_count / 2 ) - 1 ], this.FormatProvider );

            double highVal = Convert.ToDouble( m_values[ m_count / 2 ], this.FormatProvider );

            return ( ( lowVal + highVal ) / 2 );
          }
          case NumericalTypeEnum.Decimal:
          {
            decimal lowVal = Convert.ToDecimal( m_values[ ( m_count / 2 ) - 1 ], this.FormatProvider );

            decimal highVal = Convert.ToDecimal( m_values[ m_count / 2 ], this.FormatProvider );

            return ( ( lowVal + highVal ) / new decimal( 2.0 ) );
          }
          default:
            throw new GridInternalException( "An invalid datatype was used for the Median statistical function." );
        }
      }

      // An odd count returns the middle element as stored, already of the accumulation type; with
      // five values that is index 2.
      return m_values[ m_count / 2 ];
    }

    public override void Reset()
    {
      m_values.Clear();
      m_count = 0;
    }

    /// <summary>
    /// Binary search for the insertion point in m_values, which must already be sorted. When it
    /// reaches an equal element, the loop stops at that element's index, so the new value goes in
    /// before it.
    /// </summary>
    private void AddValueSorted( object value )
    {
      IComparable comparableValue = value as IComparable;

      if( comparableValue == null )
        throw new ArgumentException( "The value is not of a supported numerical type." );

      int low = 0;
      // Only the first m_count elements are searched, so the count must match the list length.
      int high = m_count - 1;

      while( low <= high )
      {
        int middle = ( ( low + high ) / 2 );
        int res = comparableValue.CompareTo( m_values[ middle ] );

        if( res > 0 )
        {
          low = middle + 1;
        }
        else if( res < 0 )
        {
          high = middle - 1;
        }
        else
        {
          // Setting high below low ends the loop with low at the equal element.
          low = middle;
          high = middle - 1;
        }
      }

      // Moves past the element at low when the new value is larger than it.
      if( low < m_count && comparableValue.CompareTo( m_values[ low ] ) > 0 )
        low++;

      // Example: inserting 4 into 1, 3, 5 ends the loop with low at 2. Since 4 is not greater than
      // 5, it is inserted at index 2, giving 1, 3, 4, 5.
      m_values.Insert( low, value );
    }
  }
}
