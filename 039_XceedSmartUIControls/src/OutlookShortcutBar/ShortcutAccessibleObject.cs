/*
 * Exposes a shortcut to accessibility clients with the Link role and leaves everything else to the
 * base.
 */
using System.Windows.Forms;

using Xceed.SmartUI;

namespace Xceed.SmartUI.Controls.OutlookShortcutBar
{
	internal class ShortcutAccessibleObject : SmartItemAccessibleObject
	{
		public ShortcutAccessibleObject( Shortcut owner )
			: base( owner )
		{
		}

		protected override AccessibleRole GetRoleCore()
		{
			return AccessibleRole.Link;
		}
	}
}
