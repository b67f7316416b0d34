/*
 * Supplies the dash styles offered in a property grid's drop-down. It takes the DashStyle list
 * built by EnumConverter and drops DashStyle.Custom. Any entry that is not a DashStyle is kept as
 * is.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Xceed.Grid.Reporting.Design
{
  public class DashStyleConverter : EnumConverter
  {
    public DashStyleConverter() : base( typeof( DashStyle ) )
    {
    }

    public override TypeConverter.StandardValuesCollection GetStandardValues(
      ITypeDescriptorContext context )
    {
      StandardValuesCollection standardValuesCollection = base.GetStandardValues( context );

      // Sized to the base count, which is at most one more than the entries kept.
      ArrayList standardValuesList = new ArrayList( standardValuesCollection.Count );

      foreach( object standardValue in standardValuesCollection )
      {
        if( standardValue is DashStyle )
        {
          DashStyle dashStyleValue = ( DashStyle )standardValue;

          if( dashStyleValue == DashStyle.Custom )
            continue;
        }

        standardValuesList.Add( standardValue );
      }

      return new TypeConverter.StandardValuesCollection( standardValuesList );
    }
  }
}
