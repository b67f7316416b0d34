/*
 * Converts lengths between several units and hundredths of an inch, the common measure. The static
 * methods convert for any given unit. An instance fixes a base unit so callers can convert both
 * ways without passing the unit each time.
 */
using System;
using System.ComponentModel;

namespace Xceed.Grid.Reporting
{

  public sealed class UnitConverter
  {
    private Unit m_baseUnit = default( Unit );

    public UnitConverter( Unit baseUnit )
    {
      m_baseUnit = baseUnit;
    }

    public Unit BaseUnit
    {
      get
      {
        return m_baseUnit;
      }
      set
      {
        m_baseUnit = value;
      }
    }

    public int ConvertTo( double value )
    {
      return UnitConverter.ToHundredthsOfAnInch( value, m_baseUnit );
    }

    public double ConvertFrom( int value )
    {
      return UnitConverter.FromHundredthsOfAnInch( value, m_baseUnit );
    }

    public static int ToHundredthsOfAnInch( double value, Unit sourceUnit )
    {
      switch( sourceUnit )
      {
        case Unit.Millimeters:
          // One hundredth of an inch is 0.254 mm, so 25.4 mm gives 100. Results are rounded to a
          // whole hundredth.
          return ( int ) Math.Round( value / 0.254d );
        case Unit.Centimeters:
          return ( int ) Math.Round( value / 0.0254d );
        case Unit.HundredthsOfAnInch:
          return ( int ) Math.Round( value );
        case Unit.SixteenthsOfAnInch:
          // One sixteenth of an inch is 6.25 hundredths, so 8 sixteenths gives 50.
          return ( int ) Math.Round( value * 6.25d );
        case Unit.Inches:
          return ( int ) Math.Round( value * 100.0d );
      }

      // Reached for any Unit value outside the handled cases, such as a cast integer.
      throw new InvalidEnumArgumentException( "The specified source unit is not valid." );
    }

    /// <summary>
    /// The inverse applies no rounding, so a round trip can differ from the starting value by up to
    /// half a hundredth.
    /// </summary>
    public static double FromHundredthsOfAnInch( int value, Unit destinationUnit )
    {
      switch( destinationUnit )
      {
        case Unit.Millimeters:
          return value * 0.254d;
        case Unit.Centimeters:
          return value * 0.0254d;
        case Unit.HundredthsOfAnInch:
          return value;
        case Unit.SixteenthsOfAnInch:
          return value / 6.25d;
        case Unit.Inches:
          return value / 100.0d;
      }

      throw new InvalidEnumArgumentException( "The destination unit is not valid." );
    }
  }
}
