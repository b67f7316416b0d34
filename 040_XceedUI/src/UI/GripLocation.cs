/*
 * Names the corner that holds a grip, or None for no grip.
 */
namespace Xceed.UI
{
	public enum GripLocation
	{
		None,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
	}
}
