/*
 * Reports a population standard deviation as the square root of a value taken from its single
 * prerequisite, VariancePopulation, rather than from accumulated data. InitPrerequisiteValues
 * stores values[0] in the double field for long and double accumulation, or in the decimal field
 * for decimal. Both result methods take the square root of the stored field.
 */
using System;

namespace Xceed.Grid.Stats
{
  internal class StandardDeviationPopulationFunction : StatFunctionBase
  {
    internal static readonly Type StandardDeviationPopulationFunctionType = typeof( StandardDeviationPopulationFunction );
    /// <summary>
    /// This double field serves both the long and double accumulation types.
    /// </summary>
    private double m_doubleVarP;
    private decimal m_decimalVarP;
    public StandardDeviationPopulationFunction( Type resultDataType, Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
    }

    public override void Accumulate( object value )
    {
      // This method does nothing, since this is a dependent function.
    }

    public override object GetResult()
    {
      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
        case NumericalTypeEnum.Double:
          return Xceed.Utils.XceedConvert.ChangeType( Math.Sqrt( m_doubleVarP ),
            this.RealResultDataType, this.FormatProvider );
        case NumericalTypeEnum.Decimal:
          // Example: a stored value of 4 gives a square root of 2, which is then converted to the
          // result type.
          return Xceed.Utils.XceedConvert.ChangeType( Math.Sqrt( Convert.ToDouble( m_decimalVarP, this.FormatProvider ) ),
            this.RealResultDataType, this.FormatProvider );
        default:
          throw new GridInternalException( "An invalid datatype was used for the Standard Deviation Population statistical function." );
      }
    }

    public override void Reset()
    {
      m_decimalVarP = 0m;
      m_doubleVarP = 0.0;
    }

    public override object GetPreciseResult()
    {
      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
        case NumericalTypeEnum.Double:
          return Math.Sqrt( m_doubleVarP );
        case NumericalTypeEnum.Decimal:
          // The decimal is converted to double because Math.Sqrt works on doubles, so the precise
          // result is a double.
          return Math.Sqrt( Convert.ToDouble( m_decimalVarP ) );
        default:
          throw new GridInternalException( "An invalid datatype was used for the Standard Deviation Population statistical function." );
      }
    }

    #region Private Static Data Members

    /// <summary>
    /// Index 0 here matches values[0] in InitPrerequisiteValues.
    /// </summary>
    private static StatFunction[] s_prerequisites = new StatFunction[]
      {
         StatFunction.VariancePopulation
      };

    #endregion

    #region StatFunctionBase Members

    protected internal override StatFunction[] PrerequisiteStatFunctions
    {
      get
      {
        return StandardDeviationPopulationFunction.s_prerequisites;
      }
    }

    protected internal override void InitPrerequisiteValues( object[] values )
    {
      // The base call runs first, before the value is read.
      base.InitPrerequisiteValues( values );

      // Null or DBNull sets the stored value to zero, giving a result of 0.
      if( values[ 0 ] == null || values[ 0 ] is DBNull )
      {
        switch( this.AccumulationType )
        {
          case NumericalTypeEnum.Long:
          case NumericalTypeEnum.Double:
            m_doubleVarP = 0.0;
            break;
          case NumericalTypeEnum.Decimal:
            m_decimalVarP = 0m;
            break;
        }
      }
      else
      {
        try
        {
          switch( this.AccumulationType )
          {
            case NumericalTypeEnum.Long:
            case NumericalTypeEnum.Double:
              m_doubleVarP = Convert.ToDouble( values[ 0 ], this.FormatProvider );
              break;
            case NumericalTypeEnum.Decimal:
              m_decimalVarP = Convert.ToDecimal( values[ 0 ], this.FormatProvider );
              break;
          }
        }
        catch( System.InvalidCastException ex )
        {
          // Conversion failures surface as an ArgumentException naming the values parameter.
          throw new ArgumentException( "The value is of an unsupported data type for this statistical function.", "values", ex );
        }
      }
    }

    #endregion
  }
}
