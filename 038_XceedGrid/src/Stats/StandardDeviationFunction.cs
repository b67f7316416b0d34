/*
 * Reports a standard deviation as the square root of a variance that is supplied from outside, not
 * accumulated here. The function declares Variance as its only prerequisite.
 * InitPrerequisiteValues receives that variance in values[0] and stores it as a double or a
 * decimal, depending on the accumulation type. Both result methods then take its square root.
 */
using System;

namespace Xceed.Grid.Stats
{
  internal class StandardDeviationFunction : StatFunctionBase
  {
    internal static readonly Type StandardDeviationFunctionType = typeof( StandardDeviationFunction );
    /// <summary>
    /// Holds the variance for long and double accumulation; m_decimalVariance holds it for decimal.
    /// </summary>
    private double m_doubleVariance;
    private decimal m_decimalVariance;
    public StandardDeviationFunction( Type resultDataType, Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
    }

    public override void Accumulate( object value )
    {
      // This method does nothing, since this is a dependent function.
    }

    public override object GetResult()
    {
      // Example: a variance of 2.25 gives 1.5, which is then converted to the result type.
      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
        case NumericalTypeEnum.Double:
          return Xceed.Utils.XceedConvert.ChangeType( Math.Sqrt( m_doubleVariance ),
            this.RealResultDataType, this.FormatProvider );
        case NumericalTypeEnum.Decimal:
          return Xceed.Utils.XceedConvert.ChangeType( Math.Sqrt( Convert.ToDouble( m_decimalVariance ) ),
            this.RealResultDataType, this.FormatProvider );
        // An unsupported accumulation type leaves both fields unset and fails here.
        default:
          throw new GridInternalException( "An invalid datatype was used for the Standard Deviation statistical function." );
      }
    }

    public override void Reset()
    {
      m_decimalVariance = 0m;
      m_doubleVariance = 0.0;
    }

    public override object GetPreciseResult()
    {
      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
        case NumericalTypeEnum.Double:
          return Math.Sqrt( m_doubleVariance );
        case NumericalTypeEnum.Decimal:
          // The decimal variance is converted to double because Math.Sqrt works on doubles.
          return Math.Sqrt( Convert.ToDouble( m_decimalVariance ) );
        default:
          throw new GridInternalException( "An invalid datatype was used for the Standard Deviation statistical function." );
      }
    }

    #region Private Static Data Members

    /// <summary>
    /// The order matters: the value for each entry arrives at the same index of the array passed to
    /// InitPrerequisiteValues.
    /// </summary>
    private static StatFunction[] s_prerequisites = new StatFunction[]
      {
         StatFunction.Variance
      };

    #endregion

    #region StatFunctionBase Members

    protected internal override StatFunction[] PrerequisiteStatFunctions
    {
      get
      {
        return StandardDeviationFunction.s_prerequisites;
      }
    }

    protected internal override void InitPrerequisiteValues( object[] values )
    {
      base.InitPrerequisiteValues( values );

      // A missing variance counts as zero, so the reported deviation is 0.
      if( values[ 0 ] == null || values[ 0 ] is DBNull )
      {
        switch( this.AccumulationType )
        {
          case NumericalTypeEnum.Long:
          case NumericalTypeEnum.Double:
            m_doubleVariance = 0.0;
            break;
          case NumericalTypeEnum.Decimal:
            m_decimalVariance = 0m;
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
              m_doubleVariance = Convert.ToDouble( values[ 0 ], this.FormatProvider );
              break;
            case NumericalTypeEnum.Decimal:
              m_decimalVariance = Convert.ToDecimal( values[ 0 ], this.FormatProvider );
              break;
          }
        }
        catch( System.InvalidCastException ex )
        {
          throw new ArgumentException( "The value is of an unsupported data type for this statistical function.", "values", ex );
        }
      }
    }

    #endregion
  }
}
