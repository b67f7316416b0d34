/*
 * Finds the most frequent non-null value by counting each raw, unconverted value in a dictionary,
 * and converts the winner to the result type only in GetResult.
 */
namespace Xceed.Grid.Stats
{
  using System;
  using System.Collections.Generic;
  using Xceed.Utils;

  internal class ModeFunction : StatFunctionBase
  {
    internal static readonly Type ModeFunctionType = typeof( ModeFunction );

    private Dictionary<object, int> m_values = new Dictionary<object, int>();

    public ModeFunction( Type resultDataType, Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
    }

    public override void Accumulate( object value )
    {
      if( value == null || ( value is DBNull ) )
        return;

      int valueCount = 0;
      // Keys match through the boxed value's Equals, so an int 1 and a long 1 are counted
      // separately.
      m_values.TryGetValue( value, out valueCount );
      m_values[ value ] = valueCount + 1;
    }

    public override object GetResult()
    {
      object mode = this.GetPreciseResult();

      if( mode == null )
        return null;
      
      return XceedConvert.ChangeType( mode, this.RealResultDataType, this.FormatProvider );
    }

    public override object GetPreciseResult()
    {
      object mode = null;
      // Starting at 1 means a value must occur at least twice, so all-unique input gives null. On
      // a tie, the first key reached in dictionary enumeration wins.
      int max = 1;

      foreach( KeyValuePair<object, int> kvp in m_values )
      {
        if( kvp.Value > max )
        {
          mode = kvp.Key;
          max = kvp.Value;
        }
      }

      return mode;
    }

    public override void Reset()
    {
      m_values.Clear();
    }

  }
}
