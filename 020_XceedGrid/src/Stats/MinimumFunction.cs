/*
 * Tracks the smallest non-null value seen, after converting each value to the result type. Values
 * are compared with the comparer assigned through IComparisonFunction.DataComparer when one is
 * set, and otherwise with the value's own IComparable implementation. As a running statistic,
 * InitRunningStat carries a previous instance's minimum forward so that accumulation continues
 * from it.
 */
namespace Xceed.Grid.Stats
{
  using System;
  using System.Collections;
  using Xceed.Utils;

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
      if( value == null || ( value is DBNull ) )
        return;

      try
      {
        object resultValue = XceedConvert.ChangeType( value, this.RealResultDataType, this.FormatProvider );

        if( m_min == null )
        {
          // The first value is stored without any comparability check; only later values are
          // compared.
          m_min = resultValue;
        }
        else if( m_dataComparer != null )
        {
          // With a comparer set, the converted value is compared and stored.
          if( m_dataComparer.Compare( resultValue, m_min ) < 0 )
            m_min = resultValue;
        }
        else
        {
          IComparable comparableValue = resultValue as IComparable;
          if( comparableValue == null )
            throw new ArgumentException( "The value is not of a supported numerical type.", "value" );

          if( comparableValue.CompareTo( m_min ) < 0 )
            m_min = resultValue;
        }
      }
      catch( InvalidCastException exc )
      {
        throw new ArgumentException( "The value is of an unsupported data type for this statistical function.",
          "value", exc );
      }
    }

    public override object GetResult()
    {
      // The value is already in the result type. It is null if nothing was accumulated since
      // construction or Reset.
      return m_min;
    }

    public override object GetPreciseResult()
    {
      return m_min;
    }

    public override void Reset()
    {
      m_min = null;
    }

    public override void InitRunningStat( StatFunctionBase previousStatFunction )
    {
      MinimumFunction minimumFunction = previousStatFunction as MinimumFunction;
      if( minimumFunction == null )
        throw new GridInternalException( "Invalid running stat initialization." );

      // Only the current minimum is copied. A null from an empty predecessor lets the next value
      // seed the minimum.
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
