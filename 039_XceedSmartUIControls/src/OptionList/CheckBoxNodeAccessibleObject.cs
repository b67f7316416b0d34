/*
 * Reports check-box nodes to accessibility clients as outline items, adding the Checked flag to
 * the base state whenever the owning node is checked.
 */
using System.Windows.Forms;

using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.OptionList
{
  internal class CheckBoxNodeAccessibleObject : SmartItemAccessibleObject
  {
    public CheckBoxNodeAccessibleObject( CheckBoxNode owner )
      : base( owner )
    {
    }

    protected override AccessibleRole GetRoleCore()
    {
      return AccessibleRole.OutlineItem;
    }

    protected override AccessibleStates GetStateCore()
    {
      // Starts from the base states so that only Checked is added; an owner that is not a
      // CheckBoxNode leaves the states unchanged.
      AccessibleStates state = base.GetStateCore();
      CheckBoxNode checkBoxNode = this.Owner as CheckBoxNode;

      if ( ( checkBoxNode != null ) && ( checkBoxNode.Checked ) )
      {
        state |= AccessibleStates.Checked;
      }

      return state;
    }
  }
}
