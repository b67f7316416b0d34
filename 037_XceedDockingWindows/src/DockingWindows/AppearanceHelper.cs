/*
 * Computes two default background colors from the current system colors each time they are read.
 * One lightens the control color and the other blends Window with MenuBar. AutoHideFrameAppearance
 * picks between them by the manager's Style.
 */
using System;
using System.Drawing;

namespace Xceed.DockingWindows
{
	internal static class AppearanceHelper
	{
		public static Color TabStripBackground2003
		{
			get
			{
				Xceed.Utils.Drawing.HSVColor control = new Xceed.Utils.Drawing.HSVColor( SystemColors.Control );
				// Raises the HSV brightness of the control color by 0.14 and caps it at 1. For
				// example, Value 0.80 becomes 0.94, while 0.90 would give 1.04 and is clamped to 1
				// below.
				double newValue = control.Value + 0.14;

				if( newValue > 1 )
					newValue = 1;

				control.Value = newValue;
				return control.ToColor();
			}
		}

		public static Color AutoHideFrameBackground2005
		{
			get
			{
				// 80/20 mix with blending
				Color window = SystemColors.Window;
				Color menuBar = SystemColors.MenuBar;
				// Each channel is 80% Window plus 20% MenuBar, truncated by the int cast. For
				// example, 255 and 240 give 204 + 48 = 252.
				double controlBlendingRatio = 0.20;
				double windowBlendingRatio = 1.0 - controlBlendingRatio;
				int red = ( int )( ( window.R * ( windowBlendingRatio ) ) + ( menuBar.R * controlBlendingRatio ) );
				int green = ( int )( ( window.G * windowBlendingRatio ) + ( menuBar.G * controlBlendingRatio ) );
				int blue = ( int )( ( window.B * windowBlendingRatio ) + ( menuBar.B * controlBlendingRatio ) );

				return Color.FromArgb( System.Math.Min( red, 255 ), System.Math.Min( green, 255 ), System.Math.Min( blue, 255 ) );
			}
		}
	}
}
