/*
 * Bit flags choosing the glyph layer, the background layer or both; GlyphAndBackground is 0x0002 +
 * 0x0004 = 0x0006.
 */
using System;

namespace Xceed.UI
{
	[Flags]
	internal enum LayerRenderMethod
	{
		Glyph = 0x0002,
		Background = 0x0004,
		GlyphAndBackground = Glyph + Background
	}
}
