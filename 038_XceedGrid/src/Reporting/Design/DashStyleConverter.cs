/*
 * Lists every DashStyle value except Custom as a standard value in property editors, starting from
 * the full list that EnumConverter builds for the enum.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace Xceed.Grid.Reporting.Design
{
  public class DashStyleConverter : EnumConverter
  {
    public DashStyleConverter()
      : base( typeof( DashStyle ) )
    { }

    public override TypeConverter.StandardValuesCollection GetStandardValues( ITypeDescriptorContext context )
    {
      TypeConverter.StandardValuesCollection fullStyleCollection = base.GetStandardValues( context );

      ArrayList shortStyleCollection = new ArrayList( fullStyleCollection.Count );
      foreach( object style in fullStyleCollection )
      {
        // Only Custom is dropped; all other entries keep their original order.
        if( ( style is DashStyle ) && ( ( DashStyle )style == DashStyle.Custom ) )
          continue;

        shortStyleCollection.Add( style );
      }

      return new TypeConverter.StandardValuesCollection( shortStyleCollection );
    }
  }
}
