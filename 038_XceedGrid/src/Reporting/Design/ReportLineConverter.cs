/*
 * Gives a ReportLine a one-line summary in property grids, made of its thickness, color name and
 * dash style, separated by commas. A null line or a line whose thickness casts to zero shows
 * "(none)". The summary is produced only when converting to string with a non-null context; every
 * other case goes to the expandable converter's default handling.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Xceed.Grid.Reporting.Design
{
  public class ReportLineConverter : ExpandableObjectConverter
  {
    private static readonly string NoneText = "(none)";

    public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
    {

      if( destinationType == typeof( string ) )
      {
        if( context != null )
        {
          if( value == null )
            return ReportLineConverter.NoneText;

          ReportLine line = ( ReportLine )value;

          // If the line's thickness is zero, simply show none.
          if( ( int )line.Thickness == 0 )
            return ReportLineConverter.NoneText;

          // A color made from raw ARGB values is not a named color, so it shows as "Custom"
          // instead of a name.
          string foreColorText = line.ForeColor.IsNamedColor ? line.ForeColor.Name : "Custom";

          return string.Format( "{0}, {1}, {2}",
            line.Thickness,
            foreColorText,
            line.DashStyle );
        }
      }

      return base.ConvertTo( context, culture, value, destinationType );
    }
  }
}
