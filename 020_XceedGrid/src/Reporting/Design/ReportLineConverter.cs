/*
 * Formats a ReportLine as one line of text for a property grid, while still letting it expand into
 * its sub-properties. A null line or a thickness of zero is shown as "(none)". Otherwise the text
 * is the thickness, the color name and the dash style.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Xceed.Grid.Reporting.Design
{
  public class ReportLineConverter : ExpandableObjectConverter
  {
    private const string NoneText = "(none)";

    public override object ConvertTo( ITypeDescriptorContext context,
      CultureInfo culture,
      object value,
      Type destinationType )
    {
      // String output is customized only when a context is supplied; all other conversions go to
      // ExpandableObjectConverter.
      if( ( destinationType == typeof( String ) ) && ( context != null ) )
      {
        if( value == null )
          return ReportLineConverter.NoneText;

        ReportLine reportLine = ( ReportLine )value;

        // A zero-thickness line draws nothing, so its color and style are not shown.
        if( reportLine.Thickness == 0 )
          return ReportLineConverter.NoneText;

        string colorName;

        // Unnamed colors show as "Custom". For example, thickness 2, Color.Red and Dash give "2,
        // Red, Dash".
        if( reportLine.ForeColor.IsNamedColor )
          colorName = reportLine.ForeColor.Name;
        else
          colorName = "Custom";

        return string.Format( "{0}, {1}, {2}", reportLine.Thickness, colorName, reportLine.DashStyle );
      }

      return base.ConvertTo( context, culture, value, destinationType );
    }
  }
}
