using System;

namespace Xceed.UI.Skins
{
	/// <summary>
	/// Combine with bitwise OR, e.g. Left | Top gives 5.
	/// </summary>
	[Flags]
	internal enum Borders
	{
		/// <summary>No border.</summary>
		None = 0,
		/// <summary>Draw left border.</summary>
		Left = 1,
		/// <summary>Draw right border.</summary>
		Right = 2,
		/// <summary>Draw top border.</summary>
		Top = 4,
		/// <summary>Draw bottom border.</summary>
		Bottom = 8,
		/// <summary>Draw all borders.</summary>
		All = Left | Right | Top | Bottom
	}
}
