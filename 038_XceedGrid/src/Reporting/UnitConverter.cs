using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Xceed.Grid.Reporting
{
  /// <summary>
  /// Converts among the units of measurement used in the printing or exporting API.
  /// </summary>
  public sealed class UnitConverter
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="UnitConverter"/> class.
    /// </summary>
    /// <param name="baseUnit">
    /// A <see cref="Unit"/> enumeration representing the value of the <see cref="BaseUnit"/> property.
    /// </param>
    public UnitConverter( Unit baseUnit )
    {
      m_baseUnit = baseUnit;
    }

    #endregion Constructors

    #region Public methods

    /// <summary>
    /// Gets or sets the unit of measurement that is used as the basis for conversions.
    /// </summary>
    /// <value>
    /// A <see cref="Unit"/> enumeration representing the current unit of measurement used as the basis of conversions.
    /// </value>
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

    /// <summary>
    /// Converts the specified measurement from the <see cref="BaseUnit"/> to hundredths of an inch.
    /// </summary>
    /// <param name="value">
    /// The measurement to be converted from the <see cref="BaseUnit"/>.
    /// </param>
    /// <returns>
    /// The converted value, in hundredths of an inch.
    /// </returns>
    /// <exception cref="InvalidEnumArgumentException">
    /// The <see cref="BaseUnit"/> is not a valid unit of measurement.
    /// </exception>
    public int ConvertTo( double value )
    {
      return UnitConverter.ToHundredthsOfAnInch( value, m_baseUnit );
    }

    /// <summary>
    /// Converts the specified measurement from hundredths of an inch to the <see cref="BaseUnit"/>.
    /// </summary>
    /// <param name="value">
    /// The measurement to be converted from hundredths of an inch.
    /// </param>
    /// <returns>
    /// The converted value.
    /// </returns>
    /// <exception cref="InvalidEnumArgumentException">
    /// The <see cref="BaseUnit"/> is not a valid unit of measurement.
    /// </exception>
    public double ConvertFrom( int value )
    {
      return UnitConverter.FromHundredthsOfAnInch( value, m_baseUnit );
    }

    /// <summary>
    /// Converts the specified size, width, or height measurement to its equivalent in hundredths of an inch.
    /// </summary>
    /// <param name="value">
    /// The <see cref="System.Double"/> measurement to be converted.
    /// </param>
    /// <param name="sourceUnit">
    /// The unit of the measurement represented by <paramref name="value"/>.
    /// </param>
    /// <returns>
    /// The converted value, in hundredths of an inch.
    /// </returns>
    /// <exception cref="InvalidEnumArgumentException">
    /// The <paramref name="sourceUnit"/> is not a valid unit of measurement.
    /// </exception>
    public static int ToHundredthsOfAnInch( double value, Unit sourceUnit )
    {
      switch( sourceUnit )
      {
        case Unit.Millimeters:
          // One hundredth of an inch is 0.254 mm, so 25.4 mm divides to 100.
          return ( int )System.Math.Round( value / 0.254 );

        case Unit.Centimeters:
          // One hundredth of an inch is 0.0254 cm; 2.54 cm gives 100.
          return ( int )System.Math.Round( value / 0.0254 );

        case Unit.HundredthsOfAnInch:
          // Every case rounds to the nearest whole hundredth, so precision below 0.01 inch is lost
          // and the cast to int truncates nothing further.
          return ( int )System.Math.Round( value );

        case Unit.SixteenthsOfAnInch:
          // A sixteenth is 6.25 hundredths; 16 sixteenths give 100.
          return ( int )System.Math.Round( value * 6.25 );

        case Unit.Inches:
          return ( int )System.Math.Round( value * 100d );

        default:
          // Any value outside the five known units, including one cast from an arbitrary integer,
          // ends here.
          throw new InvalidEnumArgumentException( "The specified source unit is not valid." );
      }
    }

    /// <summary>
    /// Converts the specified size, width, or height measurement from hundredths of an inch to a specified unit of measurement.
    /// </summary>
    /// <param name="value">
    /// The hundredths of an inch measurement to be converted.
    /// </param>
    /// <param name="destinationUnit">
    /// The unit into which the measurement is to be converted.
    /// </param>
    /// <returns>
    /// The converted value.
    /// </returns>
    /// <exception cref="InvalidEnumArgumentException">
    /// The <paramref name="destinationUnit"/> is not a valid unit of measurement.
    /// </exception>
    public static double FromHundredthsOfAnInch( int value, Unit destinationUnit )
    {
      switch( destinationUnit )
      {
        case Unit.Millimeters:
          // Inverse of the factors in ToHundredthsOfAnInch; 100 hundredths give 25.4 mm or 2.54
          // cm. No rounding is done here, so callers round for display.
          return value * 0.254;
        case Unit.Centimeters:
          return value * 0.0254;
        case Unit.HundredthsOfAnInch:
          return value;
        case Unit.SixteenthsOfAnInch:
          // 100 hundredths give 16 sixteenths.
          return value / 6.25;
        case Unit.Inches:
          return value / 100d;
      }

      throw new InvalidEnumArgumentException( "The destination unit is not valid." );
    }

    #endregion Public methods

    #region Private fields

    private Unit m_baseUnit;

    #endregion Private fields
  }
}
