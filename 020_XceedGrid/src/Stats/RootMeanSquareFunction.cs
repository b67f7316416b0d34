/*
 * Computes the root mean square, the square root of the mean of the squared values. Accumulate
 * adds each value's square to the 64-bit integer, double or decimal sum chosen by AccumulationType
 * and counts the value. The result methods divide that sum by the count and take the square root
 * in double precision. A count of -1 records an overflow, after which values are ignored and both
 * result methods throw OverflowException. InitRunningStat copies the sums and count from a
 * previous instance so that a running total continues.
 */
namespace Xceed.Grid.Stats
{
  using System;
  using Xceed.Utils;

  internal class RootMeanSquareFunction : RunningStatFunctionBase
  {
    internal static readonly Type RootMeanSquareFunctionType = typeof( RootMeanSquareFunction );

    private long m_longSum;
    private double m_doubleSum;
    private decimal m_decimalSum;
    /// <summary>
    /// Stored as a long and incremented in a checked block; -1 is the overflow marker.
    /// </summary>
    private long m_count;
    private bool m_invalidDataType;

    public RootMeanSquareFunction( Type resultDataType, Type accumulationDataType )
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
        switch( this.AccumulationType )
        {
          case NumericalTypeEnum.Long:
            // Checked so that an overflow of the square or of the sum reaches the
            // OverflowException handler instead of wrapping.
            checked
            {
              long longValue = (long)XceedConvert.ChangeType( value, SystemTypes.Int64Type, this.FormatProvider );
              m_longSum = m_longSum + ( longValue * longValue );
            }
            break;

          case NumericalTypeEnum.Double:
            double doubleValue = (double)XceedConvert.ChangeType( value, SystemTypes.DoubleType, this.FormatProvider );
            // Double arithmetic does not throw; a sum that grows too large becomes infinity.
            m_doubleSum = m_doubleSum + ( doubleValue * doubleValue );
            break;

          case NumericalTypeEnum.Decimal:
            decimal decimalValue = (decimal)XceedConvert.ChangeType( value, SystemTypes.DecimalType, this.FormatProvider );
            // Decimal arithmetic throws OverflowException on its own, so this path can also reach
            // the handler.
            m_decimalSum = m_decimalSum + ( decimalValue * decimalValue );
            break;
        }
        checked { m_count++; }
      }
      catch( InvalidCastException exc )
      {
        throw new ArgumentException( "The value is not of a supported numerical type.",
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
        throw new InvalidOperationException( "An invalid datatype was used for the Root Mean Square statistical function." );

      if( m_count < 0 )
        throw new OverflowException();

      // Null, not zero, when no value was counted.
      if( m_count == 0 )
        return null;

      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
          // Example: values 3 and 4 give a sum of 9 + 16 = 25 and a count of 2, so the result is
          // sqrt(12.5), about 3.536.
          double valueA = Math.Sqrt( Convert.ToDouble( m_longSum ) / m_count );
          return XceedConvert.ChangeType( valueA, this.RealResultDataType, this.FormatProvider );

        case NumericalTypeEnum.Double:
          double valueB = Math.Sqrt( m_doubleSum / m_count );
          return XceedConvert.ChangeType( valueB, this.RealResultDataType, this.FormatProvider );

        case NumericalTypeEnum.Decimal:
          // The decimal sum is converted to double because Math.Sqrt takes only double.
          double valueC = Math.Sqrt( Convert.ToDouble( m_decimalSum ) / m_count );
          return XceedConvert.ChangeType( valueC, this.RealResultDataType, this.FormatProvider );

        default:
          throw new GridInternalException( "An invalid datatype was used for the Root Mean Square statistical function." );
      }
    }

    public override object GetPreciseResult()
    {
      if( m_invalidDataType )
        throw new InvalidOperationException( "An invalid datatype was used for the Root Mean Square statistical function." );

      if( m_count < 0 )
        throw new OverflowException();

      if( m_count == 0 )
        return null;

      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
          // Returned as an unconverted double, whatever the accumulation type.
          return Math.Sqrt( Convert.ToDouble( m_longSum ) / m_count );

        case NumericalTypeEnum.Double:
          return Math.Sqrt( m_doubleSum / m_count );

        case NumericalTypeEnum.Decimal:
          return Math.Sqrt( Convert.ToDouble( m_decimalSum ) / m_count );

        default:
          throw new GridInternalException( "An invalid datatype was used for the Root Mean Square statistical function." );
      }
    }

    public override void Reset()
    {
      m_longSum = 0;
      m_doubleSum = 0.0d;
      m_decimalSum = 0;
      m_count = 0;
    }

    public override void InitRunningStat( StatFunctionBase previousStatFunction )
    {
      RootMeanSquareFunction rootMeanSquareFunction = previousStatFunction as RootMeanSquareFunction;
      if( rootMeanSquareFunction == null )
        throw new GridInternalException( "Invalid running stat initialization." );

      m_decimalSum = rootMeanSquareFunction.m_decimalSum;
      m_doubleSum = rootMeanSquareFunction.m_doubleSum;
      m_longSum = rootMeanSquareFunction.m_longSum;
      // Copying a count of -1 also carries an overflow state forward.
      m_count = rootMeanSquareFunction.m_count;
    }

  }
}
