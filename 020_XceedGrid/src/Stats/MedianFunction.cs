/*
 * Computes the median of numeric cell values by keeping every accepted value in a list that stays
 * sorted as it grows. Accumulate converts each value to the 64-bit integer, double or decimal type
 * chosen by AccumulationType, inserts it with a binary search in AddValueSorted, and counts it.
 * GetResult and GetPreciseResult then read the one or two middle entries. A count of -1 marks an
 * overflow, and a flag set in the constructor marks a non-numeric accumulation type; both stop
 * further accumulation and make the result methods throw. Reset empties the list so the instance
 * can be reused.
 */
namespace Xceed.Grid.Stats
{
  using System;
  using System.Collections;
  using Xceed.Utils;

  internal class MedianFunction : StatFunctionBase
  {
    internal static readonly Type MedianFunctionType = typeof( MedianFunction );

    /// <summary>
    /// Held in ascending order. While m_count is non-negative its length equals m_count, which
    /// AddValueSorted uses as the list length.
    /// </summary>
    private ArrayList m_values = new ArrayList();
    /// <summary>
    /// Set to -1 on overflow, which makes later Accumulate calls no-ops until Reset.
    /// </summary>
    private int m_count;
    private bool m_invalidDataType;

    public MedianFunction( Type resultDataType, Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
      if( this.AccumulationType == NumericalTypeEnum.NotNumerical )
      {
        m_invalidDataType = true;
      }
    }

    public override void Accumulate( object value )
    {
      if( value == null ||
          ( value is DBNull ) ||
          ( m_count < 0 ) ||
          ( m_invalidDataType ) )
        return;

      try
      {
        // Converting every value to one type first means CompareTo in AddValueSorted only ever
        // compares boxed values of the same type.
        object convertedValue = null;
        switch( this.AccumulationType )
        {
          case NumericalTypeEnum.Long:
            convertedValue = XceedConvert.ChangeType( value, SystemTypes.Int64Type, this.FormatProvider );
            break;

          case NumericalTypeEnum.Double:
            convertedValue = XceedConvert.ChangeType( value, SystemTypes.DoubleType, this.FormatProvider );
            break;

          case NumericalTypeEnum.Decimal:
            convertedValue = XceedConvert.ChangeType( value, SystemTypes.DecimalType, this.FormatProvider );
            break;
        }

        this.AddValueSorted( convertedValue );
        // The count is raised only after the insert succeeds, so an exception from AddValueSorted
        // leaves the list and the count in step.
        checked { m_count++; }
      }
      catch( InvalidCastException exc )
      {
        throw new ArgumentException( "The value is of an unsupported data type for this statistical function.",
          "value", exc );
      }
      catch( OverflowException )
      {
        m_count = -1;
      }
    }

    public override object GetResult()
    {
      if( m_invalidDataType )
        throw new InvalidOperationException( "An invalid datatype was used for the Median statistical function." );

      if( m_count < 0 )
        throw new OverflowException();

      if( m_count == 0 )
        return null;

      if( m_count % 2 == 0 )
      {
        //even number of values: return the average of the two middle values
        switch( this.GetWorkingType() )
        {
          case NumericalTypeEnum.Long:
            checked
            {
              // The two middle indexes are m_count / 2 - 1 and m_count / 2. For example, with
              // values 1, 2, 4, 7 they are 1 and 2, which hold 2 and 4.
              long val1 = Convert.ToInt64( m_values[ ( m_count / 2 ) - 1 ], this.FormatProvider );
              long val2 = Convert.ToInt64( m_values[ m_count / 2 ], this.FormatProvider );
              // Integer division truncates here, so middle values 1 and 2 give 1, not 1.5.
              return XceedConvert.ChangeType( ( val1 + val2 ) / 2, this.RealResultDataType, this.FormatProvider );
            }

          case NumericalTypeEnum.Double:
            double val1A = Convert.ToDouble( m_values[ ( m_count / 2 ) - 1 ], this.FormatProvider );
            double val2A = Convert.ToDouble( m_values[ m_count / 2 ], this.FormatProvider );
            return XceedConvert.ChangeType( ( val1A + val2A ) / 2, this.RealResultDataType, this.FormatProvider );

          case NumericalTypeEnum.Decimal:
            decimal val1B = Convert.ToDecimal( m_values[ ( m_count / 2 ) - 1 ], this.FormatProvider );
            decimal val2B = Convert.ToDecimal( m_values[ m_count / 2 ], this.FormatProvider );
            return XceedConvert.ChangeType( ( val1B + val2B ) / 2, this.RealResultDataType, this.FormatProvider );

          default:
            throw new GridInternalException( "An invalid datatype was used for the Median statistical function." );
        }
      }
      else
      {
        //odd number of values: return the middle value
        return XceedConvert.ChangeType( m_values[ m_count / 2 ], this.RealResultDataType, this.FormatProvider );
      }
    }

    public override object GetPreciseResult()
    {
      if( m_invalidDataType )
        throw new InvalidOperationException( "An invalid datatype was used for the Median statistical function." );

      if( m_count < 0 )
        throw new OverflowException();

      if( m_count == 0 )
        return null;

      if( m_count % 2 == 0 )
      {
        //even number of values: return the average of the two middle values
        switch( this.AccumulationType )
        {
          case NumericalTypeEnum.Long:
          case NumericalTypeEnum.Double:
            // Long values are averaged as doubles here, so middle values 1 and 2 give 1.5 rather
            // than the truncated 1 from GetResult.
            double val1A = Convert.ToDouble( m_values[ ( m_count / 2 ) - 1 ], this.FormatProvider );
            double val2A = Convert.ToDouble( m_values[ m_count / 2 ], this.FormatProvider );
            return ( val1A + val2A ) / 2;

          case NumericalTypeEnum.Decimal:
            decimal val1B = Convert.ToDecimal( m_values[ ( m_count / 2 ) - 1 ], this.FormatProvider );
            decimal val2B = Convert.ToDecimal( m_values[ m_count / 2 ], this.FormatProvider );
            return ( val1B + val2B ) / 2;

          default:
            throw new GridInternalException( "An invalid datatype was used for the Median statistical function." );
        }
      }
      else
      {
        //odd number of values: return the middle value
        return m_values[ m_count / 2 ];
      }
    }

    public override void Reset()
    {
      m_values.Clear();
      m_count = 0;
    }

    private void AddValueSorted( object value )
    {
      IComparable comparableValue = value as IComparable;
      if( comparableValue == null )
        throw new ArgumentException( "The value is not of a supported numerical type." );

      int begin = 0;
      int end = m_count - 1;
      while( begin <= end )
      {
        int guess = ( begin + end ) / 2;
        int compare = comparableValue.CompareTo( m_values[ guess ] );
        if( compare > 0 )
          begin = guess + 1;
        else if( compare < 0 )
          end = guess - 1;
        else
        {
          // On an equal element the loop ends with begin at that element, so the new value is
          // inserted before its equal.
          begin = guess;
          end = guess - 1;
        }
      }
      // Example: inserting 4 into [1, 3, 5] moves begin to 2 and end to 1. Because 4 is not
      // greater than 5, the value goes in at index 2, giving [1, 3, 4, 5].
      if( ( begin < m_count ) && ( comparableValue.CompareTo( m_values[ begin ] ) > 0 ) )
        begin++;
      m_values.Insert( begin, value );
    }

  }
}
