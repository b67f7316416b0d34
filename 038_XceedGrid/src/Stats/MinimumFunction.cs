/*
 * Tracks the smallest non-null value seen, as a running statistic. Each value is converted to the
 * result type, then compared with the current minimum. The comparison uses the comparer set via
 * IComparisonFunction.DataComparer or, when none is set, IComparable. The first value seeds the
 * minimum, both result methods return it, and InitRunningStat carries it over from a previous
 * instance.
 */
using System;
using System.Collections;

namespace Xceed.Grid.Stats
{
  internal class MinimumFunction : RunningStatFunctionBase, IComparisonFunction
  {
    internal static readonly Type MinimumFunctionType = typeof( MinimumFunction );
    private object m_min;
    private IComparer m_dataComparer;
    public MinimumFunction( Type resultDataType, Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
    }

    public override void Accumulate( object value )
    {
      if( value == null || value is DBNull )
        return;

      try
      {
        object convertedValue = Xceed.Utils.XceedConvert.ChangeType( value,
          this.RealResultDataType, this.FormatProvider );

        if( m_min == null )
        {
          m_min = convertedValue;
        }
        else if( m_dataComparer != null )
        {
          // With a comparer, the converted value is compared and stored.
          if( m_dataComparer.Compare( convertedValue, m_min ) < 0 )
            m_min = convertedValue;
        }
        else
        {
          IComparable comparableValue = convertedValue as IComparable;

          // Thrown outside the cast catch, so callers see this message rather than the
          // unsupported-type one.
          if( comparableValue == null )
            throw new ArgumentException( "The value is not of a supported numerical type.", "value" );

          // Only a strictly smaller value replaces the minimum, so ties keep the first one seen.
          if( comparableValue.CompareTo( m_min ) < 0 )
            m_min = convertedValue;
        }
      }
      catch( System.InvalidCastException ex )
      {
        throw new ArgumentException( "The value is of an unsupported data type for this statistical function.", "value", ex );
      }
    }

    public override object GetResult()
    {
      return m_min;
    }

    public override object GetPreciseResult()
    {
      return m_min;
    }

    public override void Reset()
    {
      // Only the tracked value is cleared; the comparer stays in place.
      m_min = null;
    }

    public override void InitRunningStat( StatFunctionBase previousStatFunction )
    {
      MinimumFunction minimumFunction = previousStatFunction as MinimumFunction;

      if( minimumFunction == null )
        throw new GridInternalException( "Invalid running stat initialization." );

      m_min = minimumFunction.m_min;
    }

    IComparer IComparisonFunction.DataComparer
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
}
