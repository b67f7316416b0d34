/*
 * Exposes a shortcut-bar group to accessibility clients with the Grouping role and leaves
 * everything else to the base.
 */
using System.Windows.Forms;

using Xceed.SmartUI;

namespace Xceed.SmartUI.Controls.OutlookShortcutBar
{
	internal class GroupAccessibleObject : SmartItemAccessibleObject
	{
		public GroupAccessibleObject( Group owner ) : base( owner )
		{
		}

		protected override AccessibleRole GetRoleCore()
		{
			return AccessibleRole.Grouping;
		}
	}
}
