/*
 * Computes statistics over grid values: average, count, geometric mean, harmonic mean and maximum.
 * A shared base class records the requested result type and sorts types into long, double or
 * decimal families. Values go in one at a time through Accumulate. GetResult returns the value
 * converted to the result type with the format provider, GetPreciseResult returns it in a wider
 * numeric type, and Reset starts over. Running variants can carry on from an earlier instance of
 * the same class through InitRunningStat. The average takes its sum and count from prerequisite
 * functions through InitPrerequisiteValues. A count of -1 marks overflow or invalid input and
 * makes later results throw.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Xceed.Utils;

namespace Xceed.Grid.Stats
{
  #region StatFunctionBase class

  /// <summary>
  /// Holds the result and accumulation type information shared by all functions, and picks the
  /// arithmetic family they compute in.
  /// </summary>
  abstract class StatFunctionBase
  {
    #region NumericalType enum

    /// <summary>
    /// NotNumerical (0) marks a type that none of the arithmetic paths can handle; the other three
    /// members name the family used for sums, products and quotients.
    /// </summary>
    protected enum NumericalTypeEnum
    {
      NotNumerical = 0,
      Long,
      Double,
      Decimal
    }

    #endregion

    private System.Type m_resultDataType;
    private System.Type m_realResultDataType;
    private NumericalTypeEnum m_accumulationType;
    /// <summary>
    /// Captured from the current thread's culture when the function is created, so a later culture
    /// change on that thread does not affect this instance; the setter rejects null.
    /// </summary>
    private System.IFormatProvider m_formatProvider = System.Threading.Thread.CurrentThread.CurrentCulture;

    public abstract void Accumulate( object value );
    public abstract object GetResult();
    public abstract object GetPreciseResult();
    public abstract void Reset();

    /// <summary>
    /// Only resultDataType is null-checked. accumulationDataType is classified directly, and
    /// GetNumericalType skips the nullable unwrap when it is null.
    /// </summary>
    public StatFunctionBase( System.Type resultDataType, System.Type accumulationDataType )
    {
      if( resultDataType == null )
        throw new ArgumentNullException( "resultDataType" );

      m_accumulationType = this.GetNumericalType( accumulationDataType );
      m_resultDataType = resultDataType;
      // For int? the real result type is int; for a non-nullable type GetUnderlyingType returns
      // null and the declared type is used as it is.
      m_realResultDataType = Nullable.GetUnderlyingType( resultDataType );
      if( m_realResultDataType == null )
        m_realResultDataType = m_resultDataType;
    }

    public System.IFormatProvider FormatProvider
    {
      get
      {
        return m_formatProvider;
      }
      set
      {
        if( value == null )
          throw new ArgumentNullException( "FormatProvider" );

        m_formatProvider = value;
      }
    }

    protected System.Type ResultDataType
    {
      get
      {
        return m_resultDataType;
      }
    }

    protected System.Type RealResultDataType
    {
      get
      {
        return m_realResultDataType;
      }
    }

    protected NumericalTypeEnum AccumulationType
    {
      get
      {
        return m_accumulationType;
      }
    }

    /// <summary>
    /// Combines the result and accumulation families. For example, Long accumulation with a Double
    /// result works in Double, and Long accumulation with a non-numeric result stays Long.
    /// </summary>
    protected NumericalTypeEnum GetWorkingType()
    {
      NumericalTypeEnum resultType = this.GetNumericalType( m_realResultDataType );
      NumericalTypeEnum accumulationType = m_accumulationType;
      NumericalTypeEnum workingType = accumulationType;
      if( ( resultType == NumericalTypeEnum.Double ) || ( accumulationType == NumericalTypeEnum.Double ) )
      {
        workingType = NumericalTypeEnum.Double;
      }
      // Decimal is checked after Double so it wins: a Decimal result with Double accumulation
      // works in Decimal.
      if( ( resultType == NumericalTypeEnum.Decimal ) || ( accumulationType == NumericalTypeEnum.Decimal ) )
      {
        workingType = NumericalTypeEnum.Decimal;
      }

      return workingType;
    }

    /// <summary>
    /// The base declares no prerequisites and returns null; AverageFunction returns Sum and Count.
    /// </summary>
    protected internal virtual Xceed.Grid.StatFunction[] PrerequisiteStatFunctions
    {
      get
      {
        return null;
      }
    }

    /// <summary>
    /// Validates the prerequisite results before a subclass reads them by index. It throws on a
    /// null array or on a length different from the declared prerequisite count.
    /// </summary>
    protected internal virtual void InitPrerequisiteValues( object[] results )
    {
      if( results == null )
        throw new ArgumentNullException( "results" );

      if( results.Length != this.PrerequisiteStatFunctions.Length )
        throw new GridInternalException( "Discrepancy between the expected prerequiste function count and the actual results received." );
    }

    /// <summary>
    /// Unwraps a nullable type first, then maps every integer type and Char to Long, Single and
    /// Double to Double, Decimal to Decimal, and anything else to NotNumerical.
    /// </summary>
    private NumericalTypeEnum GetNumericalType( System.Type resultDataType )
    {
      if( resultDataType != null )
      {
        System.Type realDataType = Nullable.GetUnderlyingType( resultDataType );
        if( realDataType != null )
          resultDataType = realDataType;
      }

      if( ( resultDataType == ( Xceed.Utils.SystemTypes.SByteType ) )
        || ( resultDataType == ( Xceed.Utils.SystemTypes.ByteType ) )
        || ( resultDataType == ( Xceed.Utils.SystemTypes.CharType ) )
        || ( resultDataType == ( Xceed.Utils.SystemTypes.Int16Type ) )
        || ( resultDataType == ( Xceed.Utils.SystemTypes.UInt16Type ) )
        || ( resultDataType == ( Xceed.Utils.SystemTypes.Int32Type ) )
        || ( resultDataType == ( Xceed.Utils.SystemTypes.UInt32Type ) )
        || ( resultDataType == ( Xceed.Utils.SystemTypes.Int64Type ) )
        || ( resultDataType == ( Xceed.Utils.SystemTypes.UInt64Type ) ) )
      {
        return NumericalTypeEnum.Long;
      }
      else if( ( resultDataType == ( Xceed.Utils.SystemTypes.SingleType ) )
        || ( resultDataType == ( Xceed.Utils.SystemTypes.DoubleType ) ) )
      {
        return NumericalTypeEnum.Double;
      }
      else if( resultDataType == ( Xceed.Utils.SystemTypes.DecimalType ) )
      {
        return NumericalTypeEnum.Decimal;
      }

      return NumericalTypeEnum.NotNumerical;
    }
  }

  #endregion

  #region AverageFunction class

  /// <summary>
  /// Computes the mean from a sum and a count supplied by the Sum and Count prerequisites instead
  /// of reading values itself.
  /// </summary>
  class AverageFunction : StatFunctionBase
  {
    internal static readonly System.Type AverageFunctionType = typeof( AverageFunction );

    private object m_sum;
    private long m_count;
    /// <summary>
    /// Set by the constructor when the accumulation type is not numeric; both result methods then
    /// throw InvalidOperationException, and Reset leaves it set.
    /// </summary>
    private bool m_invalidDataType;
    /// <summary>
    /// The order matters: InitPrerequisiteValues reads index 0 as the sum and index 1 as the count.
    /// </summary>
    private static Xceed.Grid.StatFunction[] s_prerequisites =
      new Xceed.Grid.StatFunction[] { Xceed.Grid.StatFunction.Sum, Xceed.Grid.StatFunction.Count };

    public AverageFunction( System.Type resultDataType, System.Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
      if( this.AccumulationType == NumericalTypeEnum.NotNumerical )
      {
        m_invalidDataType = true;
      }
    }

    /// <summary>
    /// Intentionally empty: the values are summed and counted by the prerequisite functions, and
    /// the totals arrive through InitPrerequisiteValues.
    /// </summary>
    public override void Accumulate( System.Object value )
    {
    }

    /// <summary>
    /// Returns null for a zero count. In the Long working type the division is integral, so a sum
    /// of 7 over a count of 2 gives 3 before conversion; the Double and Decimal types keep the
    /// fraction and give 3.5.
    /// </summary>
    public override object GetResult()
    {
      if( m_invalidDataType )
        throw new System.InvalidOperationException( "An invalid datatype was used for the Average statistical function." );
      if( m_count == 0 )
        return null;

      switch( this.GetWorkingType() )
      {
        case NumericalTypeEnum.Long:
          return XceedConvert.ChangeType( Convert.ToInt64( m_sum ) / m_count, this.RealResultDataType, this.FormatProvider );
        case NumericalTypeEnum.Double:
          return XceedConvert.ChangeType( Convert.ToDouble( m_sum ) / m_count, this.RealResultDataType, this.FormatProvider );
        case NumericalTypeEnum.Decimal:
          return XceedConvert.ChangeType( Convert.ToDecimal( m_sum ) / m_count, this.RealResultDataType, this.FormatProvider );
        default:
          throw new GridInternalException( "An invalid datatype was used for the Average statistical function." );
      }
    }

    /// <summary>
    /// Uses only the accumulation family, and Long goes through double, so a sum of 7 over a count
    /// of 2 gives 3.5 here even when GetResult gives 3.
    /// </summary>
    public override object GetPreciseResult()
    {
      if( m_invalidDataType )
        throw new System.InvalidOperationException( "An invalid datatype was used for the Average statistical function." );
      if( m_count == 0 )
        return null;

      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
        case NumericalTypeEnum.Double:
          return Convert.ToDouble( m_sum ) / m_count;
        case NumericalTypeEnum.Decimal:
          return Convert.ToDecimal( m_sum ) / m_count;
        default:
          throw new GridInternalException( "An invalid datatype was used for the Average statistical function." );
      }
    }

    /// <summary>
    /// Clears the totals so results are null until prerequisites are delivered again.
    /// </summary>
    public override void Reset()
    {
      m_sum = null;
      m_count = 0;
    }

    protected internal override Xceed.Grid.StatFunction[] PrerequisiteStatFunctions
    {
      get
      {
        return s_prerequisites;
      }
    }

    protected internal override void InitPrerequisiteValues( object[] results )
    {
      base.InitPrerequisiteValues( results );

      m_sum = results[ 0 ];
      // Convert.ToInt64 turns a null count into 0, which makes both result methods return null.
      m_count = Convert.ToInt64( results[ 1 ] );
    }
  }

  #endregion

  #region RunningStatFunctionBase class

  /// <summary>
  /// Adds InitRunningStat so a function can continue from the state of an earlier instance of the
  /// same class.
  /// </summary>
  abstract class RunningStatFunctionBase : StatFunctionBase
  {
    public abstract void InitRunningStat( StatFunctionBase previousStatFunction );

    public RunningStatFunctionBase( System.Type resultDataType, System.Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    { }
  }

  #endregion

  #region CountFunction class

  /// <summary>
  /// Counts every value that is neither null nor DBNull, whatever its type; the accumulation type
  /// plays no part.
  /// </summary>
  class CountFunction : RunningStatFunctionBase
  {
    internal static readonly System.Type CountFunctionType = typeof( CountFunction );

    private long m_count;

    public CountFunction( System.Type resultDataType, System.Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    { }

    public override void Accumulate( System.Object value )
    {
      // Once the -1 overflow flag is set, further values are ignored, so the flag stays until
      // Reset or InitRunningStat replaces it.
      if( ( value == null ) || ( value is System.DBNull ) || ( m_count < 0 ) )
        return;

      // Reaching Int64.MaxValue and then receiving one more value sets -1 instead of wrapping to a
      // negative count.
      if( m_count < System.Int64.MaxValue )
      {
        m_count++;
      }
      else
      {
        // meaning the count is overflowed
        m_count = -1;
      }
    }

    /// <summary>
    /// An overflowed count throws; an empty count converts to 0 rather than null.
    /// </summary>
    public override object GetResult()
    {
      if( m_count < 0 )
        throw new OverflowException();

      return Xceed.Utils.XceedConvert.ChangeType( m_count, this.RealResultDataType, this.FormatProvider );
    }

    public override object GetPreciseResult()
    {
      if( m_count < 0 )
        throw new OverflowException();

      return m_count;
    }

    public override void Reset()
    {
      m_count = 0;
    }

    /// <summary>
    /// Copies the previous count, including a -1 flag; a function of any other class is rejected.
    /// </summary>
    public override void InitRunningStat( StatFunctionBase previousStatFunction )
    {
      CountFunction castedPreviousStatFunction = previousStatFunction as CountFunction;
      if( castedPreviousStatFunction == null )
        throw new GridInternalException( "Invalid running stat initialization." );

      m_count = castedPreviousStatFunction.m_count;
    }
  }

  #endregion

  #region GeometricMeanFunction class

  /// <summary>
  /// Computes the nth root of the product of n positive values. Separate products are kept for each
  /// numeric family, and only the one matching AccumulationType is updated and read.
  /// </summary>
  class GeometricMeanFunction : RunningStatFunctionBase
  {
    internal static readonly System.Type GeometricMeanFunctionType = typeof( GeometricMeanFunction );

    private long m_count;
    /// <summary>
    /// The products start at 1, the identity for multiplication, and Reset restores that value.
    /// </summary>
    private long m_longProduct = 1;
    private double m_doubleProduct = 1;
    private decimal m_decimalProduct = 1;
    private bool m_invalidDataType;

    public GeometricMeanFunction( System.Type resultDataType, System.Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
      if( this.AccumulationType == NumericalTypeEnum.NotNumerical )
      {
        m_invalidDataType = true;
      }
    }

    public override void Accumulate( System.Object value )
    {
      // Skips null and DBNull values, any value after the -1 flag, and all values when the type is
      // not numeric.
      if( ( value == null ) || ( value is System.DBNull ) || ( m_count < 0 ) || m_invalidDataType )
        return;

      try
      {
        switch( this.AccumulationType )
        {
          case NumericalTypeEnum.Long:
            // For example, the values 2 and 8 make the product 16 and the count 2, giving 16^(1/2)
            // = 4. A zero or negative value sets the -1 flag instead.
            long longValue = (long)Xceed.Utils.XceedConvert.ChangeType( value, Xceed.Utils.SystemTypes.Int64Type, this.FormatProvider );
            if( longValue > 0 )
            {
              // checked makes a long overflow throw OverflowException; the handler below turns it
              // into the -1 flag.
              m_longProduct = checked( m_longProduct * longValue );
              m_count = checked( m_count + 1 );
            }
            else
            {
              // meaning there was an invalid value encountered
              m_count = -1;
            }
            break;

          case NumericalTypeEnum.Double:
            double doubleValue = (double)Xceed.Utils.XceedConvert.ChangeType( value, Xceed.Utils.SystemTypes.DoubleType, this.FormatProvider );
            if( doubleValue > 0 )
            {
              m_doubleProduct *= doubleValue;
              m_count = checked( m_count + 1 );
            }
            else
            {
              // meaning there was an invalid value encountered
              m_count = -1;
            }
            break;
          
          case NumericalTypeEnum.Decimal:
            decimal decimalValue = (decimal)Xceed.Utils.XceedConvert.ChangeType( value, Xceed.Utils.SystemTypes.DecimalType, this.FormatProvider );
            if( decimalValue > 0 )
            {
              // Decimal multiplication throws OverflowException when the result exceeds the
              // decimal range, which is also caught below.
              m_decimalProduct *= decimalValue;
              m_count = checked( m_count + 1 );
            }
            else
            {
              // meaning there was an invalid value encountered
              m_count = -1;
            }
            break;
        }
      }
      catch( InvalidCastException exception )
      {
        // Conversion failures reach the caller as ArgumentException for value, with the cast
        // failure as the inner exception.
        throw new ArgumentException( "The value is not of a supported numerical type.", "value", exception );
      }
      catch( OverflowException )
      {
        // expected if the data passed through m_longProduct
        // compounding overflowing, just put a flag in the count
        m_count = -1;
      }
    }

    /// <summary>
    /// The checks run in order: invalid type, overflow flag, then an empty count, which returns
    /// null. Long and decimal products are converted to double for Math.Pow, so the root is a
    /// floating-point approximation before conversion to the result type.
    /// </summary>
    public override object GetResult()
    {
      if( m_invalidDataType )
        throw new System.InvalidOperationException( "An invalid datatype was used for the Geometric Mean statistical function." );
      if( m_count < 0 )
        throw new OverflowException();
      if( m_count == 0 )
        return null;

      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
          return Xceed.Utils.XceedConvert.ChangeType( System.Math.Pow( Convert.ToDouble( m_longProduct ), 1D / m_count ), 
            this.RealResultDataType, this.FormatProvider );
        case NumericalTypeEnum.Double:
          return Xceed.Utils.XceedConvert.ChangeType( System.Math.Pow( m_doubleProduct, 1D / m_count ), 
            this.RealResultDataType, this.FormatProvider );
        case NumericalTypeEnum.Decimal:
          return Xceed.Utils.XceedConvert.ChangeType( System.Math.Pow( Convert.ToDouble( m_decimalProduct ), 1D / m_count ),
            this.RealResultDataType, this.FormatProvider );
        default:
          throw new GridInternalException( "An invalid datatype was used for the Geometric Mean statistical function." );
      }
    }

    /// <summary>
    /// Always returns a double, or null when nothing was accumulated.
    /// </summary>
    public override object GetPreciseResult()
    {
      if( m_invalidDataType )
        throw new System.InvalidOperationException( "An invalid datatype was used for the Geometric Mean statistical function." );
      if( m_count < 0 )
        throw new OverflowException();
      if( m_count == 0 )
        return null;

      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
          return System.Math.Pow( Convert.ToDouble( m_longProduct ), 1D / m_count );
        case NumericalTypeEnum.Double:
          return System.Math.Pow( m_doubleProduct, 1D / m_count );
        case NumericalTypeEnum.Decimal:
          return System.Math.Pow( Convert.ToDouble( m_decimalProduct ), 1D / m_count );
        default:
          throw new GridInternalException( "An invalid datatype was used for the Geometric Mean statistical function." );
      }
    }

    public override void Reset()
    {
      m_count = 0;
      m_longProduct = 1;
      m_doubleProduct = 1;
      m_decimalProduct = 1;
    }

    /// <summary>
    /// Copies all three products and the count, so the new instance continues the same running
    /// product.
    /// </summary>
    public override void InitRunningStat( StatFunctionBase previousStatFunction )
    {
      GeometricMeanFunction castedPreviousStatFunction = previousStatFunction as GeometricMeanFunction;
      if( castedPreviousStatFunction == null )
        throw new GridInternalException( "Invalid running stat initialization." );

      m_decimalProduct = castedPreviousStatFunction.m_decimalProduct;
      m_doubleProduct = castedPreviousStatFunction.m_doubleProduct;
      m_longProduct = castedPreviousStatFunction.m_longProduct;
      m_count = castedPreviousStatFunction.m_count;
    }
  }

  #endregion

  #region HarmonicMeanFunction class

  /// <summary>
  /// Computes n divided by the sum of the reciprocals. For example, the values 1, 2 and 4 give
  /// reciprocals summing to 1.75, and 3 / 1.75 is about 1.714.
  /// </summary>
  class HarmonicMeanFunction : RunningStatFunctionBase
  {
    internal static readonly System.Type HarmonicMeanFunctionType = typeof( HarmonicMeanFunction );

    private double m_doubleSum;
    private decimal m_decimalSum;
    private long m_count;
    private bool m_invalidDataType;

    public HarmonicMeanFunction( System.Type resultDataType, System.Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
      if( this.AccumulationType == NumericalTypeEnum.NotNumerical )
      {
        m_invalidDataType = true;
      }
    }

    public override void Accumulate( System.Object value )
    {
      if( ( value == null ) || ( value is System.DBNull ) || ( m_count < 0 ) || m_invalidDataType )
        return;

      try
      {
        switch( this.AccumulationType )
        {
          case NumericalTypeEnum.Long:
          case NumericalTypeEnum.Double:
            // Long values are converted to double and share m_doubleSum with Double values.
            double doubleValue = (double)Xceed.Utils.XceedConvert.ChangeType( value, Xceed.Utils.SystemTypes.DoubleType, this.FormatProvider );
            if( doubleValue > 0 )
            {
              m_doubleSum += 1 / doubleValue;
              m_count = checked( m_count + 1 );
            }
            else
            {
              // meaning there was an invalid value encountered
              m_count = -1;
            }
            break;

          case NumericalTypeEnum.Decimal:
            decimal decimalValue = (decimal)Xceed.Utils.XceedConvert.ChangeType( value, Xceed.Utils.SystemTypes.DecimalType, this.FormatProvider );
            if( decimalValue > 0 )
            {
              // Decimal division can throw OverflowException for very small values; it is caught
              // below and becomes the -1 flag.
              m_decimalSum += 1 / decimalValue;
              m_count = checked( m_count + 1 );
            }
            else
            {
              // meaning there was an invalid value encountered
              m_count = -1;
            }
            break;
        }
      }
      catch( InvalidCastException exception )
      {
        throw new ArgumentException( "The value is not of a supported numerical type.", "value", exception );
      }
      catch( OverflowException )
      {
        // overflowing, just put a flag in the count
        m_count = -1;
      }
    }

    /// <summary>
    /// The long count divided by the double sum gives a double, and divided by the decimal sum
    /// gives a decimal; either is then converted to the result type.
    /// </summary>
    public override object GetResult()
    {
      if( m_invalidDataType )
        throw new System.InvalidOperationException( "An invalid datatype was used for the Harmonic Mean statistical function." );
      if( m_count < 0 )
        throw new OverflowException();
      if( m_count == 0 )
        return null;

      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
        case NumericalTypeEnum.Double:
          return Xceed.Utils.XceedConvert.ChangeType( m_count / m_doubleSum,
            this.RealResultDataType, this.FormatProvider );
        case NumericalTypeEnum.Decimal:
          return Xceed.Utils.XceedConvert.ChangeType( m_count / m_decimalSum,
            this.RealResultDataType, this.FormatProvider );
        default:
          throw new GridInternalException( "An invalid datatype was used for the Harmonic Mean statistical function." );
      }
    }

    public override object GetPreciseResult()
    {
      if( m_invalidDataType )
        throw new System.InvalidOperationException( "An invalid datatype was used for the Harmonic Mean statistical function." );
      if( m_count < 0 )
        throw new OverflowException();
      if( m_count == 0 )
        return null;

      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
        case NumericalTypeEnum.Double:
          // Returns the quotient in the accumulation family without converting it to the result
          // type.
          return Convert.ToDouble( m_count ) / m_doubleSum;
        case NumericalTypeEnum.Decimal:
          return Convert.ToDecimal( m_count ) / m_decimalSum;
        default:
          throw new GridInternalException( "An invalid datatype was used for the Harmonic Mean statistical function." );
      }
    }

    public override void Reset()
    {
      m_doubleSum = 0;
      m_decimalSum = 0;
      m_count = 0;
    }

    /// <summary>
    /// Copies both sums and the count from an earlier harmonic mean.
    /// </summary>
    public override void InitRunningStat( StatFunctionBase previousStatFunction )
    {
      HarmonicMeanFunction castedPreviousStatFunction = previousStatFunction as HarmonicMeanFunction;
      if( castedPreviousStatFunction == null )
        throw new GridInternalException( "Invalid running stat initialization." );

      m_decimalSum = castedPreviousStatFunction.m_decimalSum;
      m_doubleSum = castedPreviousStatFunction.m_doubleSum;
      m_count = castedPreviousStatFunction.m_count;
    }
  }

  #endregion

  #region MaximumFunction class

  /// <summary>
  /// Keeps the largest value seen. It works on any type that values can be converted to, with no
  /// numeric check, and accepts an optional comparer through IComparisonFunction.
  /// </summary>
  class MaximumFunction : RunningStatFunctionBase, IComparisonFunction
  {
    internal static readonly System.Type MaximumFunctionType = typeof( MaximumFunction );

    private object m_max;
    /// <summary>
    /// When null, values are compared through IComparable instead.
    /// </summary>
    private System.Collections.IComparer m_dataComparer;

    public MaximumFunction( System.Type resultDataType, System.Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    { }

    public override void Accumulate( System.Object value )
    {
      if( ( value == null ) || ( value is System.DBNull ) )
        return;

      try
      {
        // Converting to the result type first means every comparison is between values of the same
        // type; a value that converts to null is ignored.
        object castedValue = Xceed.Utils.XceedConvert.ChangeType( value, this.RealResultDataType, this.FormatProvider );
        if( castedValue == null )
          return;

        // The first value is taken without any comparison.
        if( m_max == null )
        {
          m_max = castedValue;
        }
        else
        {
          if( m_dataComparer != null )
          {
            // When a comparer is set, the converted value is compared and stored.
            if( m_dataComparer.Compare( castedValue, m_max ) > 0 )
            {
              m_max = castedValue;
            }
          }
          else
          {
            IComparable comparableValue = castedValue as IComparable;
            if( comparableValue == null )
              throw new ArgumentException( "The value is not of a supported numerical type.", "value" );

            // A strict greater-than keeps the earliest of several equal values.
            if( comparableValue.CompareTo( m_max ) > 0 )
            {
              m_max = castedValue;
            }
          }
        }
      }
      catch( System.InvalidCastException exception )
      {
        throw new ArgumentException( "The value is of an unsupported data type for this statistical function.", "value", exception );
      }
    }

    /// <summary>
    /// Both results are null when no value has been accumulated since the last Reset.
    /// </summary>
    public override object GetResult()
    {
      return m_max;
    }

    public override object GetPreciseResult()
    {
      return m_max;
    }

    /// <summary>
    /// Clears only the maximum; the comparer stays in place.
    /// </summary>
    public override void Reset()
    {
      m_max = null;
    }

    /// <summary>
    /// Continues the running maximum from an earlier MaximumFunction; any other class is rejected.
    /// </summary>
    public override void InitRunningStat( StatFunctionBase previousStatFunction )
    {
      MaximumFunction castedPreviousStatFunction = previousStatFunction as MaximumFunction;
      if( castedPreviousStatFunction == null )
        throw new GridInternalException( "Invalid running stat initialization." );

      m_max = castedPreviousStatFunction.m_max;
    }

    /// <summary>
    /// A comparer set here affects only later Accumulate calls; the maximum already stored is not
    /// re-evaluated.
    /// </summary>
    System.Collections.IComparer IComparisonFunction.DataComparer
    {
      get
      {
        return m_dataComparer;
      }
      set
      {
        m_dataComparer = value;
      }
    }
  }

  #endregion
}
