/*
 * Presents a checked list box item to accessibility clients as a list item. Its state is the base
 * state, with Checked added whenever the owning item is checked.
 */
namespace Xceed.SmartUI.Controls.CheckedListBox
{
  using System.Windows.Forms;

  internal class CheckedListBoxItemAccessibleObject : SmartItemAccessibleObject
  {
    public CheckedListBoxItemAccessibleObject( CheckedListBoxItem owner )
      : base( owner )
    {
    }

    protected override AccessibleRole GetRoleCore()
    {
      return AccessibleRole.ListItem;
    }

    protected override AccessibleStates GetStateCore()
    {
      AccessibleStates AccState = base.GetStateCore();

      // If the owner is not a CheckedListBoxItem, the base state is returned unchanged.
      CheckedListBoxItem thisItem = this.Owner as CheckedListBoxItem;
      if( thisItem != null )
      {
        if( thisItem.Checked )
        {
          AccState |= AccessibleStates.Checked;
        }
      }

      return AccState;
    }
  }
}
