/*
 * Minimal layout item that creates a plain Area and AreaResults and is always visible and never
 * fixed-size, so the base class gives it a weighted share with a MinimumSize floor on both axes.
 */
using System.Windows.Forms;

using Xceed.DockingWindows;
using Xceed.DockingWindows.Layout;
using static Xceed.DockingWindows.Layout.AreaResults;

namespace Xceed.DockingWindows
{
	internal class VirtualDockLayoutable : DockLayoutable
	{
		#region Constructors

		public VirtualDockLayoutable( DockLayoutManager dockLayoutManager, Orientation orientation ) : 
			base( dockLayoutManager )
		{
		}

		#endregion Constructors

		#region DockLayoutable Overrides

		protected override Area CreateArea()
		{
			return new Area();
		}

		protected override AreaResults CreateAreaResults()
		{
			return new AreaResults();
		}

		public override bool IsFixedSize()
		{
			return false;
		}

		public override bool Visible
		{
			get
			{
				return true;
			}
		}

		#endregion DockLayoutable Overrides
	}
}
