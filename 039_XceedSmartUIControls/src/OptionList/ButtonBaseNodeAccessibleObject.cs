/*
 * Gives option-list button nodes an accessibility object that reports the outline-item role and
 * whose default action flips the node's expanded state.
 */
using System.Windows.Forms;

using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.OptionList
{
  internal class ButtonBaseNodeAccessibleObject : SmartItemAccessibleObject
  {
    public ButtonBaseNodeAccessibleObject( ButtonBaseNode owner )
      : base( owner )
    {
    }

    protected override void DoDefaultActionCore()
    {
      // The owner is cast back to ButtonBaseNode; if the cast fails, the default action does
      // nothing.
      ButtonBaseNode node = this.Owner as ButtonBaseNode;

      if ( node != null )
      {
        node.Expanded = !node.Expanded;
      }
    }

    protected override AccessibleRole GetRoleCore()
    {
      return AccessibleRole.OutlineItem;
    }
  }
}
