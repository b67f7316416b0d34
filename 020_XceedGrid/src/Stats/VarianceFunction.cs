/*
 * Computes variance in two stages. The Average statistic, named in PrerequisiteStatFunctions, is
 * delivered through InitPrerequisiteValues, and Accumulate then adds each value's squared
 * deviation from that mean. The result divides the sum by the count minus a bias: a bias of 1 in
 * VarianceFunction gives the sample variance, and a bias of 0 in VariancePopulationFunction gives
 * the population variance. Integer and double values share the double fields, and decimal values
 * use the decimal fields. A count of -1 marks an overflow and makes the result methods throw
 * OverflowException.
 */
namespace Xceed.Grid.Stats
{
  using System;
  using Xceed.Utils;

  internal class VarianceFunction : StatFunctionBase
  {
    internal static readonly Type VarianceFunctionType = typeof( VarianceFunction );

    /// <summary>
    /// Subtracted from the count in the divisor and set once by the constructor.
    /// </summary>
    private readonly int m_bias;
    private double m_doubleSum;
    private decimal m_decimalSum;
    /// <summary>
    /// The mean from the prerequisite. Accumulate measures deviations from it, so it must be set
    /// before values arrive.
    /// </summary>
    private double m_doubleAverage;
    private decimal m_decimalAverage;
    private int m_count;
    private bool m_invalidDataType;

    private static StatFunction[] s_prerequisites = new StatFunction[] { StatFunction.Average };

    public VarianceFunction( Type resultDataType, Type accumulationDataType )
      : this( resultDataType, accumulationDataType, 1 )
    {
    }

    protected VarianceFunction( Type resultDataType, Type accumulationDataType, int bias )
      : base( resultDataType, accumulationDataType )
    {
      if( this.AccumulationType == NumericalTypeEnum.NotNumerical )
      {
        m_invalidDataType = true;
      }

      m_bias = bias;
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
            // Example: with an average of 4, the values 2, 4 and 6 add 4, 0 and 4, for a sum of 8.
            double valueA = (long)XceedConvert.ChangeType( value, SystemTypes.Int64Type, this.FormatProvider ) - m_doubleAverage;
            m_doubleSum = m_doubleSum + ( valueA * valueA );
            break;

          case NumericalTypeEnum.Double:
            double valueB = (double)XceedConvert.ChangeType( value, SystemTypes.DoubleType, this.FormatProvider ) - m_doubleAverage;
            m_doubleSum = m_doubleSum + ( valueB * valueB );
            break;

          case NumericalTypeEnum.Decimal:
            // Decimal subtraction, multiplication and addition throw OverflowException on
            // overflow, which the handler turns into a count of -1.
            decimal valueC = (decimal)XceedConvert.ChangeType( value, SystemTypes.DecimalType, this.FormatProvider ) - m_decimalAverage;
            m_decimalSum = m_decimalSum + ( valueC * valueC );
            break;
        }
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
        throw new InvalidOperationException( "An invalid datatype was used for the Variance function." );

      if( m_count < 0 )
        throw new OverflowException();

      // Too few values give null: a single value for the sample form, since 1 - 1 = 0, or no
      // values for the population form.
      if( m_count - m_bias < 1 )
        return null;

      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
        case NumericalTypeEnum.Double:
          if( this.GetWorkingType() == NumericalTypeEnum.Decimal )
          {
            // When the working type is decimal, the double sum is converted first so that the
            // division is done in decimal.
            decimal valueA = Convert.ToDecimal( m_doubleSum ) / ( m_count - m_bias );
            return XceedConvert.ChangeType( valueA, this.RealResultDataType, this.FormatProvider );
          }

          // Continuing the example, the sample variance is 8 / 2 = 4 and the population variance
          // is 8 / 3, about 2.667.
          double valueB = m_doubleSum / ( m_count - m_bias );
          return XceedConvert.ChangeType( valueB, this.RealResultDataType, this.FormatProvider );

        case NumericalTypeEnum.Decimal:
          decimal valueC = m_decimalSum / ( m_count - m_bias );
          return XceedConvert.ChangeType( valueC, this.RealResultDataType, this.FormatProvider );

        default:
          throw new GridInternalException( "An invalid datatype was used for the Variance function.." );
      }
    }

    public override object GetPreciseResult()
    {
      if( m_invalidDataType )
        throw new InvalidOperationException( "An invalid datatype was used for the Variance function." );

      if( m_count < 0 )
        throw new OverflowException();

      if( m_count - m_bias < 1 )
        return null;

      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
        case NumericalTypeEnum.Double:
          // Returned as a double, unconverted, for both integer and double accumulation.
          return m_doubleSum / ( m_count - m_bias );

        case NumericalTypeEnum.Decimal:
          return m_decimalSum / ( m_count - m_bias );

        default:
          throw new GridInternalException( "An invalid datatype was used for the Variance function." );
      }
    }

    public override void Reset()
    {
      m_doubleSum = 0.0d;
      // The mean is cleared as well, so InitPrerequisiteValues must run again before the next
      // Accumulate calls, or deviations are taken from 0.
      m_doubleAverage = 0.0d;
      m_decimalSum = 0.0m;
      m_decimalAverage = 0.0m;
      m_count = 0;
    }

    protected internal override StatFunction[] PrerequisiteStatFunctions
    {
      get
      {
        return s_prerequisites;
      }
    }

    protected internal override void InitPrerequisiteValues( object[] values )
    {
      base.InitPrerequisiteValues( values );

      // A null or DBNull average, such as for a group with no values, is stored as 0.
      if( values[ 0 ] == null || ( values[ 0 ] is DBNull ) )
      {
        switch( this.AccumulationType )
        {
          case NumericalTypeEnum.Long:
          case NumericalTypeEnum.Double:
            m_doubleAverage = 0.0d;
            return;

          case NumericalTypeEnum.Decimal:
            m_decimalAverage = 0.0m;
            return;
        }
      }

      try
      {
        switch( this.AccumulationType )
        {
          case NumericalTypeEnum.Long:
          case NumericalTypeEnum.Double:
            m_doubleAverage = Convert.ToDouble( values[ 0 ], FormatProvider );
            break;

          case NumericalTypeEnum.Decimal:
            m_decimalAverage = Convert.ToDecimal( values[ 0 ], FormatProvider );
            break;
        }
      }
      catch( InvalidCastException exc )
      {
        throw new ArgumentException( "The value is of an unsupported data type for this statistical function.",
          "values", exc );
      }
    }
  }

  /// <summary>
  /// Passes a bias of 0, so the sum of squared deviations is divided by the full count.
  /// </summary>
  internal class VariancePopulationFunction : VarianceFunction
  {
    internal static readonly Type VariancePopulationFunctionType = typeof( VariancePopulationFunction );

    public VariancePopulationFunction( Type resultDataType, Type accumulationDataType )
      : base( resultDataType, accumulationDataType, 0 )
    {
    }
  }
}
