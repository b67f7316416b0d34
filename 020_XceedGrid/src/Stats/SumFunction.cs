/*
 * Adds non-null values into one of three totals, a 64-bit integer, a double or a decimal, chosen
 * by AccumulationType. An overflow sets a flag that turns later Accumulate calls into no-ops and
 * makes both result methods throw OverflowException until Reset clears it. GetResult converts the
 * total to the result type, while GetPreciseResult returns it in its accumulation type. As a
 * running statistic, InitRunningStat seeds the totals from a previous instance.
 */
namespace Xceed.Grid.Stats
{
  using System;
  using Xceed.Utils;

  internal class SumFunction : RunningStatFunctionBase
  {
    internal static readonly Type SumFunctionType = typeof( SumFunction );

    private long m_longSum;
    private double m_doubleSum;
    private decimal m_decimalSum;
    /// <summary>
    /// Cleared only by Reset.
    /// </summary>
    private bool m_overflow;
    private bool m_invalidDataType;

    public SumFunction( Type resultDataType, Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
      // With a non-numeric accumulation type, Accumulate ignores every value and the result
      // methods fall to their default case and throw.
      if( this.AccumulationType == NumericalTypeEnum.NotNumerical )
      {
        m_invalidDataType = true;
      }
    }

    public override void Accumulate( object value )
    {
      if( value == null ||
          ( value is DBNull ) ||
          ( m_overflow ) ||
          ( m_invalidDataType ) )
        return;

      try
      {
        switch( this.AccumulationType )
        {
          case NumericalTypeEnum.Long:
            // Checked so that a long overflow throws into the handler below. Decimal addition
            // throws on overflow without checked, while double addition becomes infinity instead.
            checked
            {
              m_longSum += (long)XceedConvert.ChangeType( value, SystemTypes.Int64Type, this.FormatProvider );
              break;
            }

          case NumericalTypeEnum.Double:
            m_doubleSum += (double)XceedConvert.ChangeType( value, SystemTypes.DoubleType, this.FormatProvider );
            break;

          case NumericalTypeEnum.Decimal:
            m_decimalSum += (decimal)XceedConvert.ChangeType( value, SystemTypes.DecimalType, this.FormatProvider );
            break;
        }
      }
      catch( InvalidCastException exc )
      {
        throw new ArgumentException( "The value is of an unsupported data type for this statistical function.",
          "value", exc );
      }
      catch( OverflowException )
      {
        m_overflow = true;
      }
    }

    public override object GetResult()
    {
      if( m_overflow )
        throw new OverflowException();

      // With nothing accumulated, the result is zero in the result type, not null.
      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
          return XceedConvert.ChangeType( m_longSum, this.RealResultDataType, this.FormatProvider );

        case NumericalTypeEnum.Double:
          return XceedConvert.ChangeType( m_doubleSum, this.RealResultDataType, this.FormatProvider );

        case NumericalTypeEnum.Decimal:
          return XceedConvert.ChangeType( m_decimalSum, this.RealResultDataType, this.FormatProvider );

        default:
          // Reached when the accumulation type is non-numeric.
          throw new InvalidOperationException( "An invalid datatype was used for the Sum function." );
      }
    }

    public override object GetPreciseResult()
    {
      if( m_overflow )
        throw new OverflowException();

      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
          return m_longSum;

        case NumericalTypeEnum.Double:
          return m_doubleSum;

        case NumericalTypeEnum.Decimal:
          return m_decimalSum;

        default:
          throw new InvalidOperationException( "An invalid datatype was used for the Sum function." );
      }
    }

    public override void Reset()
    {
      m_overflow = false;
      m_longSum = 0;
      m_doubleSum = 0.0d;
      m_decimalSum = 0.0m;
    }

    public override void InitRunningStat( StatFunctionBase previousStatFunction )
    {
      SumFunction sumFunction = previousStatFunction as SumFunction;
      if( sumFunction == null )
        throw new GridInternalException( "Invalid running stat initialization." );

      m_decimalSum = sumFunction.m_decimalSum;
      m_doubleSum = sumFunction.m_doubleSum;
      // The three totals are copied so that later Accumulate calls add onto the previous total.
      m_longSum = sumFunction.m_longSum;
    }

  }
}
