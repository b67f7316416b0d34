/*
 * Exposes a combo box tool to accessibility clients. It reports the combo box role, and its value
 * is the Text of the owner's SelectedItem, or an empty string when nothing is selected.
 */
namespace Xceed.SmartUI.Controls.ToolBar {
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    internal class ComboBoxToolAccessibleObject : SmartItemAccessibleObject {
        public ComboBoxToolAccessibleObject( ComboBoxTool owner )
            : base( owner ) {
        }

        protected override AccessibleRole GetRoleCore() {
            return AccessibleRole.ComboBox;
        }

        protected override string GetValueCore() {
            SmartItem item = ( ( ComboBoxTool )Owner ).SelectedItem;

            if( item == null )
                return string.Empty;

            return item.Text;
        }
    }
}
