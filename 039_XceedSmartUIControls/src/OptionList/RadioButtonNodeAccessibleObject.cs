/*
 * Reports radio-button nodes to accessibility clients as outline items, adding the Checked flag to
 * the base state whenever the owning node is the checked one.
 */
using System.Windows.Forms;

using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.OptionList
{
  internal class RadioButtonNodeAccessibleObject : SmartItemAccessibleObject
  {
    public RadioButtonNodeAccessibleObject( RadioButtonNode owner )
      : base( owner )
    {
    }

    protected override AccessibleRole GetRoleCore()
    {
      return AccessibleRole.OutlineItem;
    }

    protected override AccessibleStates GetStateCore()
    {
      AccessibleStates state = base.GetStateCore();
      // If the owner is not a RadioButtonNode, the cast yields null and the base states are
      // returned as they are.
      RadioButtonNode radioButtonNode = this.Owner as RadioButtonNode;

      if ( ( radioButtonNode != null ) && ( radioButtonNode.Checked ) )
      {
        state |= AccessibleStates.Checked;
      }

      return state;
    }
  }
}
