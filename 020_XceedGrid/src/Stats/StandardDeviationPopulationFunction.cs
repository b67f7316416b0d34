/*
 * Computes the population standard deviation by taking the square root of the VariancePopulation
 * result delivered through InitPrerequisiteValues. No values pass through Accumulate. Integer and
 * double accumulation keep the variance as a double, and decimal accumulation keeps it as a
 * decimal. GetResult converts the root to the result type, while GetPreciseResult returns the raw
 * double.
 */
namespace Xceed.Grid.Stats
{
  using System;
  using Xceed.Utils;

  internal class StandardDeviationPopulationFunction : StatFunctionBase
  {
    internal static readonly Type StandardDeviationPopulationFunctionType = typeof( StandardDeviationPopulationFunction );

    private double m_doubleVarP;
    private decimal m_decimalVarP;

    /// <summary>
    /// Only one prerequisite, so the population variance is always found at values[0].
    /// </summary>
    private static StatFunction[] s_prerequisites = new StatFunction[] { StatFunction.VariancePopulation };

    public StandardDeviationPopulationFunction( Type resultDataType, Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
    }

    /// <summary>
    /// Does nothing; every input this statistic needs comes from the prerequisite variance.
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
          double doubleStdDeviation = Math.Sqrt( m_doubleVarP );
          return XceedConvert.ChangeType( doubleStdDeviation, this.RealResultDataType, this.FormatProvider );

        case NumericalTypeEnum.Decimal:
          // Math.Sqrt needs a double, so the decimal variance loses decimal precision at this
          // step.
          double decimalStdDeviation = Math.Sqrt( Convert.ToDouble( m_decimalVarP, FormatProvider ) );
          return XceedConvert.ChangeType( decimalStdDeviation, this.RealResultDataType, this.FormatProvider );

        default:
          throw new GridInternalException( "An invalid datatype was used for the Standard Deviation Population statistical function." );
      }
    }

    public override void Reset()
    {
      m_decimalVarP = 0;
      m_doubleVarP = 0;
    }

    public override object GetPreciseResult()
    {
      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
        case NumericalTypeEnum.Double:
          // Integer accumulation also lands here, because its variance is held in the double
          // field.
          return Math.Sqrt( m_doubleVarP );

        case NumericalTypeEnum.Decimal:
          return Math.Sqrt( Convert.ToDouble( m_decimalVarP ) );

        default:
          throw new GridInternalException( "An invalid datatype was used for the Standard Deviation Population statistical function." );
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

      // The population variance is null when no values were counted, as VarianceFunction shows
      // with a bias of 0. Treating null or DBNull as 0 makes the result 0 in that case.
      if( values[ 0 ] == null || ( values[ 0 ] is DBNull ) )
      {
        switch( this.AccumulationType )
        {
          case NumericalTypeEnum.Long:
          case NumericalTypeEnum.Double:
            m_doubleVarP = 0.0d;
            return;

          case NumericalTypeEnum.Decimal:
            m_decimalVarP = 0.0m;
            return;
        }
      }

      try
      {
        switch( this.AccumulationType )
        {
          case NumericalTypeEnum.Long:
          case NumericalTypeEnum.Double:
            // Conversion uses the statistic's format provider, so a string variance is parsed with
            // its culture.
            m_doubleVarP = Convert.ToDouble( values[ 0 ], FormatProvider );
            break;

          case NumericalTypeEnum.Decimal:
            m_decimalVarP = Convert.ToDecimal( values[ 0 ], FormatProvider );
            break;
        }
      }
      catch( InvalidCastException exc )
      {
        // An InvalidCastException from the conversion surfaces as an ArgumentException naming
        // values.
        throw new ArgumentException( "The value is of an unsupported data type for this statistical function.",
          "values", exc );
      }
    }
  }
}
