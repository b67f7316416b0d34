/*
 * Tracks the largest non-null value seen, as a running statistic. Each value is first converted to
 * the result type, then compared with the current maximum. The comparison uses the comparer set
 * through IComparisonFunction.DataComparer when there is one, and IComparable otherwise. Both
 * result methods return the same stored value, which is null until something has been accumulated.
 */
using System;
using System.Collections;

namespace Xceed.Grid.Stats
{
  internal class MaximumFunction : RunningStatFunctionBase, IComparisonFunction
  {
    internal static readonly Type MaximumFunctionType = typeof( MaximumFunction );
    private object m_max;
    private IComparer m_dataComparer;
    public MaximumFunction( Type resultDataType, Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
    }

    public override void Accumulate( object value )
    {
      if( value == null || value is DBNull )
        return;

      try
      {
        // Conversion happens before comparison, so values are compared and stored as the result
        // type, not as given.
        object convertedValue = Xceed.Utils.XceedConvert.ChangeType( value,
          this.RealResultDataType, this.FormatProvider );

        if( convertedValue == null )
          return;

        // The first converted value seeds the maximum without any comparison.
        if( m_max == null )
        {
          m_max = convertedValue;
        }
        else if( m_dataComparer != null )
        {
          // The custom comparer is given the converted value, and that value is stored.
          if( m_dataComparer.Compare( convertedValue, m_max ) > 0 )
            m_max = convertedValue;
        }
        else
        {
          IComparable comparableValue = convertedValue as IComparable;

          // This ArgumentException is thrown outside the cast catch, so it reaches the caller
          // unchanged.
          if( comparableValue == null )
            throw new ArgumentException( "The value is not of a supported numerical type.", "value" );

          // Only a strictly greater value replaces the maximum, so among equal values the first
          // one seen is kept.
          if( comparableValue.CompareTo( m_max ) > 0 )
            m_max = convertedValue;
        }
      }
      catch( System.InvalidCastException ex )
      {
        throw new ArgumentException( "The value is of an unsupported data type for this statistical function.", "value", ex );
      }
    }

    public override object GetResult()
    {
      return m_max;
    }

    public override object GetPreciseResult()
    {
      return m_max;
    }

    public override void Reset()
    {
      m_max = null;
    }

    public override void InitRunningStat( StatFunctionBase previousStatFunction )
    {
      MaximumFunction maximumFunction = previousStatFunction as MaximumFunction;

      if( maximumFunction == null )
        throw new GridInternalException( "Invalid running stat initialization." );

      m_max = maximumFunction.m_max;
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
