/*
 * A borderless panel that keeps the auto-hide side it was built for. The side is fixed at
 * construction and can only be read afterward.
 */
using System.Windows.Forms;

namespace Xceed.DockingWindows
{
	internal class AutoHideAnchor : Panel
	{
		public AutoHideAnchor( AutoHidePosition position )
		{
			this.BorderStyle = BorderStyle.None;

			m_position = position;
		}

		public AutoHidePosition AutoHidePosition
		{
			get
			{
				return m_position;
			}
		}

		private AutoHidePosition m_position;
	}
}
