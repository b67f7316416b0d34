/*
 * Caption for an auto-hide window: it starts with the unpinned pin face, and a pin click calls
 * MakeDocked on the parent, cast to AutoHideWindow.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.DockingWindows
{
	[ToolboxItem( false )]
	internal class AutoHideWindowCaption : Caption
	{
		public AutoHideWindowCaption()
			: base( Caption.PinButtonStyle.Unpinned )
		{
		}

		protected AutoHideWindow ParentAutoHideWindow
		{
			get
			{
				return ( AutoHideWindow )this.Parent;
			}
		}

		protected override void OnPinClicked()
		{
			this.ParentAutoHideWindow.MakeDocked();
		}
	}
}
