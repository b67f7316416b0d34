/*
 * Finds the most frequent non-null value by counting occurrences in a dictionary. The dictionary
 * is keyed by the values as given, so two values count as the same only if their own Equals says
 * so. The result is the value with the highest count; GetResult converts it to the result type.
 */
using System;
using System.Collections.Generic;

namespace Xceed.Grid.Stats
{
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
      if( value == null || value is DBNull )
        return;

      int valueCount = 0;
      m_values.TryGetValue( value, out valueCount );
      m_values[ value ] = valueCount + 1;
    }

    public override object GetResult()
    {
      object mode = this.GetPreciseResult();

      if( mode == null )
        return null;

      return Xceed.Utils.XceedConvert.ChangeType( mode, this.RealResultDataType, this.FormatProvider );
    }

    public override object GetPreciseResult()
    {
      object value = null;
      // Because the count starts at 1, a value must occur at least twice to be chosen; if every
      // value is unique, the result is null.
      int count = 1;

      foreach( KeyValuePair<object, int> entry in m_values )
      {
        // The test is strictly greater, so among tied counts the first entry enumerated wins.
        if( entry.Value > count )
        {
          value = entry.Key;
          count = entry.Value;
        }
      }

      return value;
    }

    public override void Reset()
    {
      m_values.Clear();
    }
  }
}
