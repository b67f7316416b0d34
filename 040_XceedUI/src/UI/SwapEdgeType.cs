/*
 * Lists edge-swap kinds: None, Both, and horizontal and vertical combinations.
 */
namespace Xceed.UI
{
	internal enum SwapEdgeType
	{
		None,
		Both,
		SmallHorizontal,
		SmallVertical,
		Horizontal,
		Vertical,
		LongHorizontalSmallVertical,
		LongVerticalSmallHorizontal
	}
}
