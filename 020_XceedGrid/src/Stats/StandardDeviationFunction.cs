/*
 * Computes the sample standard deviation as the square root of a variance supplied by the Variance
 * statistic named in PrerequisiteStatFunctions. Accumulate ignores values. The variance arrives
 * through InitPrerequisiteValues and is stored in the double field for integer and double
 * accumulation, or in the decimal field for decimal accumulation. Both result methods take its
 * square root in double precision.
 */
namespace Xceed.Grid.Stats
{
  using System;
  using Xceed.Utils;

  internal class StandardDeviationFunction : StatFunctionBase
  {
    internal static readonly Type StandardDeviationFunctionType = typeof( StandardDeviationFunction );

    private double m_doubleVariance;
    private decimal m_decimalVariance;

    /// <summary>
    /// A single entry, so InitPrerequisiteValues reads the variance from values[0].
    /// </summary>
    private static StatFunction[] s_prerequisites = new StatFunction[] { StatFunction.Variance };

    public StandardDeviationFunction( Type resultDataType, Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
    }

    /// <summary>
    /// Empty because the result depends only on the prerequisite variance.
    /// </summary>
    public override void Accumulate( object value )
    {
    }

    public override object GetResult()
    {
      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
        case NumericalTypeEnum.Double:
          double doubleStdDeviation = Math.Sqrt( m_doubleVariance );
          return XceedConvert.ChangeType( doubleStdDeviation, this.RealResultDataType, this.FormatProvider );

        case NumericalTypeEnum.Decimal:
          // The decimal variance is converted to double because Math.Sqrt takes only double.
          double decimalStdDeviation = Math.Sqrt( Convert.ToDouble( m_decimalVariance ) );
          return XceedConvert.ChangeType( decimalStdDeviation, this.RealResultDataType, this.FormatProvider );

        default:
          throw new GridInternalException( "An invalid datatype was used for the Standard Deviation statistical function." );
      }
    }

    public override void Reset()
    {
      m_decimalVariance = 0;
      m_doubleVariance = 0;
    }

    public override object GetPreciseResult()
    {
      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
        case NumericalTypeEnum.Double:
          // Returned as a double in every numeric case, without conversion to the result type.
          return Math.Sqrt( m_doubleVariance );

        case NumericalTypeEnum.Decimal:
          return Math.Sqrt( Convert.ToDouble( m_decimalVariance ) );

        default:
          throw new GridInternalException( "An invalid datatype was used for the Standard Deviation statistical function." );
      }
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

      // A null or DBNull variance, which VarianceFunction yields for fewer than two values, is
      // stored as 0, so the result becomes 0 rather than null.
      if( values[ 0 ] == null || ( values[ 0 ] is DBNull ) )
      {
        switch( this.AccumulationType )
        {
          case NumericalTypeEnum.Long:
          case NumericalTypeEnum.Double:
            m_doubleVariance = 0.0d;
            return;

          case NumericalTypeEnum.Decimal:
            m_decimalVariance = 0.0m;
            return;
        }
      }

      try
      {
        switch( this.AccumulationType )
        {
          case NumericalTypeEnum.Long:
          case NumericalTypeEnum.Double:
            // Integer accumulation shares the double field because a variance of integers is
            // generally fractional.
            m_doubleVariance = Convert.ToDouble( values[ 0 ], this.FormatProvider );
            break;

          case NumericalTypeEnum.Decimal:
            m_decimalVariance = Convert.ToDecimal( values[ 0 ], this.FormatProvider );
            break;
        }
      }
      catch( InvalidCastException exc )
      {
        // A variance that cannot be converted is reported as an argument error on values.
        throw new ArgumentException( "The value is of an unsupported data type for this statistical function.",
          "values", exc );
      }
    }
  }
}
