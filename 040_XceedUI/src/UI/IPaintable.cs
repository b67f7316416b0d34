/*
 * Describes an internal object that draws itself into a rectangle on a Graphics surface. Each
 * overload adds more inputs: first opacity, then fore and back colors, then a background image
 * with its alignment and style and an enabled flag.
 */
using System.Drawing;

namespace Xceed.UI
{
	internal interface IPaintable
	{
		void Paint( Graphics graphics, Rectangle rectangle );
		void Paint( Graphics graphics, Rectangle rectangle, double opacity );

		void Paint( Graphics graphics, Rectangle rectangle, Color foreColor,
			Color backColor, double opacity );

		void Paint( Graphics graphics, Rectangle rectangle, Color foreColor,
			Color backColor, Image backGroundImage,
			ContentAlignment backGroundImageAlignment, ImageStyle backGroundImageStyle,
			bool enabled, double opacity );

		/// <summary>
		/// Default colors the implementer exposes alongside the colors that the longer overloads
		/// take.
		/// </summary>
		Color DefaultBackColor { get; }
		Color DefaultForeColor { get; }
	}
}
