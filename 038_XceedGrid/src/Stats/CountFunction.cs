/*
 * Counts the values that are neither null nor DBNull, and can start from another CountFunction's
 * count to build a running total. Reaching long.MaxValue sets the count to -1, which stops further
 * counting and makes both result methods throw OverflowException until Reset.
 */
using System ;
using Xceed.Utils ;


namespace Xceed.Grid.Stats
{
  internal class CountFunction : RunningStatFunctionBase
  {
    internal static readonly System.Type CountFunctionType = typeof( CountFunction ) ;

	 private long m_count ;

   public CountFunction( System.Type resultDataType, System.Type accumulationDataType )
     : base( resultDataType, accumulationDataType )
   {
   }

	 public override void Accumulate( object value )
	 {
      if( value == null || value is System.DBNull || m_count < 0 )
        return ;

      if( m_count < long.MaxValue )
      {
        m_count++ ;
      }
      else
      {
        // Overflow
        m_count = -1L ;
      }
	 }

	 public override object GetResult()
	 {
      if( m_count < 0 )
        throw new OverflowException() ;

      return XceedConvert.ChangeType( m_count, this.RealResultDataType, this.FormatProvider ) ;
    }

    public override object GetPreciseResult()
    {
      if( m_count < 0 )
        throw new OverflowException() ;

      return m_count ;
    }

	 public override void Reset()
	 {
		 m_count = 0 ;
	 }

    public override void InitRunningStat( StatFunctionBase previousStatFunction )
    {
      CountFunction countFunction = previousStatFunction as CountFunction ;
      if( countFunction == null )
        throw new GridInternalException( "Invalid running stat initialization." ) ;

      // Copies the previous instance's raw count, including the -1 overflow marker, so an overflow
      // carries into the running total.
      m_count = countFunction.m_count ;
    }
  }
}
