/*
 * Computes the geometric mean of positive numbers as a running statistic. Accumulate converts each
 * value to the long, double or decimal accumulation type, multiplies it into the matching running
 * product and counts it. The result methods take the count-th root of that product. A count of -1
 * is a sticky error state set by a non-positive value or an overflow: once set, later values are
 * ignored and both result methods throw OverflowException until Reset. InitRunningStat copies the
 * products and the count from a previous instance so a running total can continue from it.
 */
using System;

namespace Xceed.Grid.Stats
{
  internal class GeometricMeanFunction : RunningStatFunctionBase
  {
    internal static readonly Type GeometricMeanFunctionType = typeof( GeometricMeanFunction );
    /// <summary>
    /// Number of values multiplied in; 0 means no data and -1 means the product can no longer be
    /// used.
    /// </summary>
    private long m_count;
    /// <summary>
    /// Set only in the constructor when the accumulation type is unsupported. Accumulate then
    /// ignores input and the result methods throw InvalidOperationException.
    /// </summary>
    private bool m_invalidDataType;
    /// <summary>
    /// Only the product matching the accumulation type is used. Each starts at 1 so the first value
    /// becomes the product.
    /// </summary>
    private long m_longProduct = 1;
    private double m_doubleProduct = 1.0;
    private decimal m_decimalProduct = decimal.One;
    public GeometricMeanFunction( Type resultDataType, Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
      if( this.AccumulationType == NumericalTypeEnum.Unsupported )
        m_invalidDataType = true;
    }

    public override void Accumulate( object value )
    {
      // Null and DBNull are skipped without being counted, so they do not change the mean.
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

            // Only positive values are multiplied in; zero or a negative value sets the count to
            // -1.
            if( accumulationValue > 0 )
            {
              // checked makes an overflowing long product throw, which the OverflowException catch
              // below turns into the error state.
              checked
              {
                m_longProduct *= accumulationValue;
              }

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
          case NumericalTypeEnum.Double:
          {
            double accumulationValue = ( double )Xceed.Utils.XceedConvert.ChangeType( value,
              Xceed.Utils.SystemTypes.DoubleType, this.FormatProvider );

            if( accumulationValue > 0.0 )
            {
              // Double multiplication does not throw here; a product beyond the double range
              // becomes infinity.
              m_doubleProduct *= accumulationValue;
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
              // Decimal multiplication throws OverflowException by itself when the product leaves
              // the decimal range.
              m_decimalProduct *= accumulationValue;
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
        // A value that cannot be converted is reported as an argument error instead of setting the
        // error state.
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
        throw new InvalidOperationException( "An invalid datatype was used for the Geometric Mean statistical function." );
      }

      if( m_count < 0 )
        throw new OverflowException();

      if( m_count == 0 )
        return null;

      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
          // Example: 2 and 8 give a product of 16 and a count of 2, so Math.Pow(16, 0.5) is 4,
          // then converted to the result type.
          return Xceed.Utils.XceedConvert.ChangeType( Math.Pow( Convert.ToDouble( m_longProduct ), 1.0 / m_count ),
            this.RealResultDataType, this.FormatProvider );
        case NumericalTypeEnum.Double:
          return Xceed.Utils.XceedConvert.ChangeType( Math.Pow( m_doubleProduct, 1.0 / m_count ),
            this.RealResultDataType, this.FormatProvider );
        case NumericalTypeEnum.Decimal:
          return Xceed.Utils.XceedConvert.ChangeType( Math.Pow( Convert.ToDouble( m_decimalProduct ), 1.0 / m_count ),
            this.RealResultDataType, this.FormatProvider );
        default:
          throw new GridInternalException( "An invalid datatype was used for the Geometric Mean statistical function." );
      }
    }

    public override object GetPreciseResult()
    {
      if( m_invalidDataType )
      {
        throw new InvalidOperationException( "An invalid datatype was used for the Geometric Mean statistical function." );
      }

      if( m_count < 0 )
        throw new OverflowException();

      if( m_count == 0 )
        return null;

      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
          // Same computation as GetResult, but the double is returned without conversion to the
          // result type.
          return Math.Pow( Convert.ToDouble( m_longProduct ), 1.0 / m_count );
        case NumericalTypeEnum.Double:
          return Math.Pow( m_doubleProduct, 1.0 / m_count );
        case NumericalTypeEnum.Decimal:
          return Math.Pow( Convert.ToDouble( m_decimalProduct ), 1.0 / m_count );
        default:
          throw new GridInternalException( "An invalid datatype was used for the Geometric Mean statistical function." );
      }
    }

    public override void Reset()
    {
      m_count = 0;
      m_longProduct = 1;
      m_doubleProduct = 1.0;
      m_decimalProduct = decimal.One;
    }

    public override void InitRunningStat( StatFunctionBase previousStatFunction )
    {
      GeometricMeanFunction geometricMeanFunction = previousStatFunction as GeometricMeanFunction;

      if( geometricMeanFunction == null )
        throw new GridInternalException( "Invalid running stat initialization." );

      // The error state travels with the count, so a previous total at -1 stays at -1 here.
      m_decimalProduct = geometricMeanFunction.m_decimalProduct;
      m_doubleProduct = geometricMeanFunction.m_doubleProduct;
      m_longProduct = geometricMeanFunction.m_longProduct;
      m_count = geometricMeanFunction.m_count;
    }
  }
}
