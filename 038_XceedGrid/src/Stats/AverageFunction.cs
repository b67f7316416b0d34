/*
 * Computes the mean of a column from the results of the Sum and Count statistics, which it
 * declares as prerequisites, rather than from raw values, so Accumulate keeps no state.
 * InitPrerequisiteValues must run before GetResult or GetPreciseResult; until then the count is
 * zero and both return null. An accumulation type of None marks the function invalid in the
 * constructor, and both result methods then throw instead of dividing.
 */
using System;
using Xceed.Utils;


namespace Xceed.Grid.Stats
{
  internal class AverageFunction : StatFunctionBase
  {
    internal static readonly System.Type AverageFunctionType = typeof( AverageFunction );

    /// <summary>
    /// Holds the Sum prerequisite's result as an object; it is converted with Convert at division
    /// time, and Reset sets it back to null.
    /// </summary>
    private object m_sum; // long, double, decimal
    private long m_count;
    private bool m_invalidDataType = false;

    /// <summary>
    /// Order matters: InitPrerequisiteValues reads index 0 as the sum and index 1 as the count.
    /// </summary>
    private static StatFunction[] s_prerequisites = { StatFunction.Sum, StatFunction.Count };

    public AverageFunction( System.Type resultDataType, System.Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
      if( this.AccumulationType == NumericalTypeEnum.None )
      {
        // Forcefully ignores this statistical function since we can't make an average of a date.

        m_invalidDataType = true;
        return;
      }
    }

    public override void Accumulate( object value )
    {
    }

    public override object GetResult()
    {
      if( m_invalidDataType )
      {
        throw new InvalidOperationException(
          "An invalid datatype was used for the Average statistical function." );
      }

      if( m_count == 0 )
        return null;

      // Divides in the working type, so a Long working type truncates: a sum of 7 over 2 rows
      // gives 3, which is then converted to the result type.
      switch( this.GetWorkingType() )
      {
        case NumericalTypeEnum.Long:
          return XceedConvert.ChangeType(
            Convert.ToInt64( m_sum ) / m_count,
            this.RealResultDataType, this.FormatProvider );
        case NumericalTypeEnum.Double:
          return XceedConvert.ChangeType(
            Convert.ToDouble( m_sum ) / m_count,
            this.RealResultDataType, this.FormatProvider );
        case NumericalTypeEnum.Decimal:
          return XceedConvert.ChangeType(
            Convert.ToDecimal( m_sum ) / m_count,
            this.RealResultDataType, this.FormatProvider );
      }

      throw new GridInternalException(
        "An invalid datatype was used for the Average statistical function." );
    }

    public override object GetPreciseResult()
    {
      if( m_invalidDataType )
      {
        throw new InvalidOperationException(
          "An invalid datatype was used for the Average statistical function." );
      }

      if( m_count == 0 )
        return null;

      // Switches on the accumulation type rather than the working type, so long sums are divided
      // as doubles: 7 over 2 gives 3.5 here.
      switch( this.AccumulationType )
      {
        case NumericalTypeEnum.Long:
        case NumericalTypeEnum.Double:
          return Convert.ToDouble( m_sum ) / m_count;
        case NumericalTypeEnum.Decimal:
          return Convert.ToDecimal( m_sum ) / m_count;
      }

      throw new GridInternalException(
        "An invalid datatype was used for the Average statistical function." );
    }

    public override void Reset()
    {
      m_sum = null;
      m_count = 0;
    }

    protected internal override StatFunction[] PrerequisiteStatFunctions
    {
      get
      {
        return AverageFunction.s_prerequisites;
      }
    }

    protected internal override void InitPrerequisiteValues( object[] results )
    {
      base.InitPrerequisiteValues( results );

      m_sum = results[ 0 ];
      m_count = Convert.ToInt64( results[ 1 ] );
    }
  }
}
