/*
 * Gives a menu tool the ButtonMenu accessible role; MenuTool creates it, and all other accessible
 * behaviour comes from SmartItemAccessibleObject.
 */
namespace Xceed.SmartUI.Controls.ToolBar {
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    internal class MenuToolAccessibleObject : SmartItemAccessibleObject {
        public MenuToolAccessibleObject( MenuTool owner )
            : base( owner ) {
        }

        protected override AccessibleRole GetRoleCore( ) {
            return AccessibleRole.ButtonMenu;
        }
    }
}
