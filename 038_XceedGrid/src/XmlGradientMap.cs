using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using Xceed.Grid;
using Xceed.Editors;
using Xceed.UI;						//to access Gradient Map 

namespace Xceed.Grid
{
  /// <summary>
  /// This class is used to serialize the GradientMap class used
  /// for the UnSelectedBorderGradientMap and UnSelectedGridGradientMap
  /// properties.
  /// </summary>
  /// <remarks>
  /// This class is only intended for use by the Grid Control.
  /// </remarks>
  [XmlType( "GradientMap" )]
  [Browsable( false )]
  [EditorBrowsable( EditorBrowsableState.Never )]
  public class XmlGradientMap
  {
    [XmlAttribute( "gradientstops" )]
    public string GradientStops;
    [XmlAttribute( "gradientmode" )]
    public int GradientMode;

    public XmlGradientMap()
    {
    }

    /// <summary>
    /// A mode other than Vertical or Horizontal leaves GradientMode at 0, which reads back as
    /// Vertical.
    /// </summary>
    public XmlGradientMap( GradientMap gradientMap )
    {
      Xceed.UI.GradientMode gradMode = gradientMap.GradientMode;
      switch( gradMode )
      {
        case Xceed.UI.GradientMode.Vertical:
          this.GradientMode = 0;
          break;
        case Xceed.UI.GradientMode.Horizontal:
          this.GradientMode = 1;
          break;
      }

      GradientStopList gradStops = gradientMap.GradientStops;
      int count = gradStops.Count;
      StringBuilder sb = new StringBuilder();
      GradientStop gradStop;
      for( int i = 0; i < count; i++ )
      {
        gradStop = gradStops[i];
        // Each stop is written as "offset|argb\", so stops at 0.5 and 1 give
        // "0.5|-16777216\1|-1\". ToString uses the current culture, so text written and read under
        // different cultures may not parse.
        sb.Append( gradStop.Offset.ToString() + "|"
          + gradStop.Color.ToArgb().ToString() + "\\" );
      }
      this.GradientStops = sb.ToString();
    }

    public GradientMap ToGradientMap()
    {
      GradientMap gradMap = new GradientMap();

      switch( this.GradientMode )
      {
        case 0:
          gradMap.GradientMode = Xceed.UI.GradientMode.Vertical;
          break;
        case 1:
          gradMap.GradientMode = Xceed.UI.GradientMode.Horizontal;
          break;
      }

      if( this.GradientStops == String.Empty )
      {
        return gradMap;
      }

      // Every stop ends with a backslash, so the split leaves a final empty item, and the loop
      // stops at the first empty item.
      string[] stops = this.GradientStops.Split( "\\".ToCharArray() );
      foreach( string gradStop in stops )
      {
        if( gradStop == String.Empty )
        {
          break;
        }

        string[] stop = gradStop.Split( '|' );
        // Parse throws on malformed text, and stop[1] throws when a stop has no '|'.
        gradMap.GradientStops.Add(
          new GradientStop( System.Double.Parse( stop[0] ), Color.FromArgb( Int32.Parse( stop[1] ) ) ) );
      }

      return gradMap;
    }
  }
}
