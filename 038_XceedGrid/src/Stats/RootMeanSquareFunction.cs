/*
 * Computes the root mean square as a running statistic. Accumulate converts each value to the
 * long, double or decimal accumulation type, squares it, adds the square to the matching sum and
 * counts it. The result methods take the square root of the sum divided by the count. Zero and
 * negative values are accepted, since only their squares are summed. A count of -1 marks an
 * overflow; input is then ignored and the result methods throw OverflowException until Reset.
 * InitRunningStat carries the sums and the count over from a previous instance.
 */
using System;

namespace Xceed.Grid.Stats
{
  internal class RootMeanSquareFunction : RunningStatFunctionBase
  {
    internal static readonly Type RootMeanSquareFunctionType = typeof( RootMeanSquareFunction );
    /// <summary>
    /// Only the sum matching the accumulation type grows; the others stay zero.
    /// </summary>
    private long m_longSum;
    private double m_doubleSum;
    private decimal m_decimalSum;
    private long m_count;
    private bool m_invalidDataType;

    public RootMeanSquareFunction( Type resultDataType, Type accumulationDataType )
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
          case NumericalTypeEnum.Long:
          {
            long accumulationValue = 
              ( long )Xceed.Utils.XceedConvert.ChangeType( value, Xceed.Utils.SystemTypes.Int64Type, this.FormatProvider );

            // Both the squaring and the addition are checked, so an overflowing long in either
            // sets the error state through the catch.
            checked
            {
              m_longSum += ( accumulationValue * accumulationValue );
            }
            break;
          }
          case NumericalTypeEnum.Double:
          {
            double accumulationValue = ( double )Xceed.Utils.XceedConvert.ChangeType( value,
              Xceed.Utils.SystemTypes.DoubleType, this.FormatProvider );

            // Double arithmetic does not throw here; a sum beyond the double range becomes
            // infinity.
            m_doubleSum += ( accumulationValue * accumulationValue );
            break;
          }
          case NumericalTypeEnum.Decimal:
          {
            decimal accumulationValue = ( decimal )Xceed.Utils.XceedConvert.ChangeType( value,
              Xceed.Utils.SystemTypes.DecimalType, this.FormatProvider );

            // Decimal multiplication and addition throw OverflowException when out of range.
            m_decimalSum += ( accumulationValue * accumulationValue );
            break;
          }
        }

        // The count is incremented after the switch, so a value is counted only once its square
        // has been added.
        checked
        {
          m_count++;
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
        throw new InvalidOperationException( "An invalid datatype was used for the Root Mean Square statistical function." );
      }

      if( m_count < 0 )
        throw new OverflowException();

      if( m_count == 0 )
        return null;

      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
          // Example: 3 and 4 give a sum of squares of 25 and a count of 2, so the result is the
          // square root of 12.5, about 3.536.
          return Xceed.Utils.XceedConvert.ChangeType( Math.Sqrt( Convert.ToDouble( m_longSum ) / m_count ),
            this.RealResultDataType, this.FormatProvider );
        case NumericalTypeEnum.Double:
          return Xceed.Utils.XceedConvert.ChangeType( Math.Sqrt( m_doubleSum / m_count ),
            this.RealResultDataType, this.FormatProvider );
        case NumericalTypeEnum.Decimal:
          return Xceed.Utils.XceedConvert.ChangeType( Math.Sqrt( Convert.ToDouble( m_decimalSum ) / m_count ),
            this.RealResultDataType, this.FormatProvider );
        default:
          throw new GridInternalException( "An invalid datatype was used for the Root Mean Square statistical function." );
      }
    }

    public override object GetPreciseResult()
    {
      if( m_invalidDataType )
      {
        throw new InvalidOperationException( "An invalid datatype was used for the Root Mean Square statistical function." );
      }

      if( m_count < 0 )
        throw new OverflowException();

      if( m_count == 0 )
        return null;

      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
          // Long and decimal sums are converted to double, so for every accumulation type the
          // precise result is a double.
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
      m_doubleSum = 0;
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
      m_count = rootMeanSquareFunction.m_count;
    }
  }
}
