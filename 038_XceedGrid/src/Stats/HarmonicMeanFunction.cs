/*
 * Computes the harmonic mean of positive numbers as a running statistic. Accumulate adds the
 * reciprocal of each value to a running sum and counts it, and the result methods divide the count
 * by that sum. Long input goes through the double sum, while decimal input uses a decimal sum. A
 * count of -1 marks a non-positive value or an overflow; after it, input is ignored and the result
 * methods throw OverflowException until Reset. InitRunningStat carries the sums and the count over
 * from a previous instance.
 */
using System;

namespace Xceed.Grid.Stats
{
  internal class HarmonicMeanFunction : RunningStatFunctionBase
  {
    internal static readonly Type HarmonicMeanFunctionType = typeof( HarmonicMeanFunction );
    private double m_doubleSum;
    private decimal m_decimalSum;
    /// <summary>
    /// Values summed so far; -1 is the sticky error state.
    /// </summary>
    private long m_count;
    private bool m_invalidDataType;

    public HarmonicMeanFunction( Type resultDataType, Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
      if ( this.AccumulationType == NumericalTypeEnum.Unsupported )
        m_invalidDataType = true;
    }

    public override void Accumulate( object value )
    {
      if( value == null || value is DBNull || m_count < 0 || m_invalidDataType )
        return;

      try
      {
        switch( this.AccumulationType )
        {
          // Long values share the double path, so their reciprocals are summed as doubles.
          case NumericalTypeEnum.Long:
          case NumericalTypeEnum.Double:
          {
            double accumulationValue = ( double )Xceed.Utils.XceedConvert.ChangeType( value,
              Xceed.Utils.SystemTypes.DoubleType, this.FormatProvider );

            // A zero or negative value sets the error state instead of adding a reciprocal.
            if( accumulationValue > 0.0 )
            {
              m_doubleSum += 1.0 / accumulationValue;

              checked
              {
                m_count++;
              }
            }
            else
            {
              m_count = -1;
            }

            break;
          }
          case NumericalTypeEnum.Decimal:
          {
            decimal accumulationValue = ( decimal )Xceed.Utils.XceedConvert.ChangeType( value,
              Xceed.Utils.SystemTypes.DecimalType, this.FormatProvider );

            if( accumulationValue > decimal.Zero )
            {
              // Decimal division and addition throw OverflowException when out of range, and the
              // catch below turns that into the error state.
              m_decimalSum += decimal.One / accumulationValue;

              checked
              {
                m_count++;
              }
            }
            else
            {
              m_count = -1;
            }

            break;
          }
        }
      }
      catch( System.InvalidCastException ex )
      {
        throw new ArgumentException( "The value is not of a supported numerical type.", "value", ex );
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
        throw new InvalidOperationException( "An invalid datatype was used for the Harmonic Mean statistical function." );
      }

      if( m_count < 0 )
        throw new OverflowException();

      if( m_count == 0 )
        return null;

      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
        case NumericalTypeEnum.Double:
          // Example: 1, 2 and 4 give a reciprocal sum of 1.75 and a count of 3, so the result is 3
          // / 1.75, about 1.714.
          return Xceed.Utils.XceedConvert.ChangeType( m_count / m_doubleSum,
            this.RealResultDataType, this.FormatProvider );
        case NumericalTypeEnum.Decimal:
          return Xceed.Utils.XceedConvert.ChangeType( ( decimal )m_count / m_decimalSum,
            this.RealResultDataType, this.FormatProvider );
        default:
          throw new GridInternalException( "An invalid datatype was used for the Harmonic Mean statistical function." );
      }
    }

    public override object GetPreciseResult()
    {
      if( m_invalidDataType )
      {
        throw new InvalidOperationException( "An invalid datatype was used for the Harmonic Mean statistical function." );
      }

      if( m_count < 0 )
        throw new OverflowException();

      if( m_count == 0 )
        return null;

      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
        case NumericalTypeEnum.Double:
          return Convert.ToDouble( m_count ) / m_doubleSum;
        case NumericalTypeEnum.Decimal:
          // Decimal accumulation keeps the precise result as a decimal; long and double give a
          // double.
          return Convert.ToDecimal( m_count ) / m_decimalSum;
        default:
          throw new GridInternalException( "An invalid datatype was used for the Harmonic Mean statistical function." );
      }
    }

    public override void Reset()
    {
      // Reset clears the sums and the count but keeps the invalid-type flag, which depends only on
      // the constructor's types.
      m_doubleSum = 0.0;
      m_decimalSum = 0;
      m_count = 0;
    }

    public override void InitRunningStat( StatFunctionBase previousStatFunction )
    {
      HarmonicMeanFunction harmonicMeanFunction = previousStatFunction as HarmonicMeanFunction;

      if( harmonicMeanFunction == null )
        throw new GridInternalException( "Invalid running stat initialization." );

      m_decimalSum = harmonicMeanFunction.m_decimalSum;
      m_doubleSum = harmonicMeanFunction.m_doubleSum;
      m_count = harmonicMeanFunction.m_count;
    }
  }
}
