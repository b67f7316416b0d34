/*
 * Leaf holding a constant double. It is always evaluable and formats with the current culture, so
 * 2.5 renders as '2,5' where the comma is the decimal separator.
 */
using System;
using System.Globalization;

namespace Xceed.Grid.Editors.Expressions
{
  internal class Number : Expression
  {
#region Constructors

    public Number( double value )
    {
      // Rejecting NaN means the NaN initial value of m_value is never observed.
      if( double.IsNaN( value ) )
        throw new ArgumentOutOfRangeException( "value", value, "Value cannot be double.NaN." );

      m_value = value;
    }

#endregion

#region CanEvaluate Property

    public override bool CanEvaluate
    {
      get
      {
        return true;
      }
    }

#endregion

#region Value Property

    public override double Value
    {
      get
      {
        return m_value;
      }
    }

#endregion

#region public Methods

    public override string ToString()
    {
      return this.Value.ToString( CultureInfo.CurrentCulture );
    }

#endregion

#region Private Fields

    private double m_value = double.NaN;

#endregion
  }
}
