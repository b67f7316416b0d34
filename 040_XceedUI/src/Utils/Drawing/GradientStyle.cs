/*
 * Internal gradient directions, which add two diagonals to horizontal and vertical.
 */
namespace Xceed.Utils.Drawing
{
	internal enum GradientStyle
	{
		Horizontal,
		Vertical,
		DiagonalUp,
		DiagonalDown
	}
}
