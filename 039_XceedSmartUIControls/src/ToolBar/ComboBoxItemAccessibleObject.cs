/*
 * Gives combo box items the ListItem accessibility role, inheriting all other accessible
 * behaviour.
 */
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.ToolBar
{
	internal class ComboBoxItemAccessibleObject : SmartItemAccessibleObject
	{
		public ComboBoxItemAccessibleObject( ComboBoxItem owner )
			: base( owner )
		{
		}

		protected override AccessibleRole GetRoleCore()
		{
			return AccessibleRole.ListItem;
		}
	}
}
