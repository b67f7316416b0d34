/*
 * Gives the checked list box a List role for accessibility and moves between its children by
 * index. Up and Previous return the child before the reference child, and Down and Next return the
 * child after it. Any other direction returns null.
 */
namespace Xceed.SmartUI.Controls.CheckedListBox
{
  using System.Windows.Forms;

  internal class SmartCheckedListBoxAccessibleObject : SmartControlAccessibleObject, IAccessibleChildNavigationSupport
  {
    public SmartCheckedListBoxAccessibleObject(SmartCheckedListBox smartCheckedListBox)
      : base( smartCheckedListBox )
    {
    }

    #region IAccessibleChildNavigationSupport Membres

    AccessibleObject IAccessibleChildNavigationSupport.NavigateTo( AccessibleObject referenceChild,AccessibleNavigation direction)
    {
      switch( direction )
      {
        case AccessibleNavigation.Up:
        case AccessibleNavigation.Previous:
          return this.GetChild( this.GetChildIndex( referenceChild ) - 1 );
        case AccessibleNavigation.Down:
        case AccessibleNavigation.Next:
          return this.GetChild( this.GetChildIndex( referenceChild ) + 1 );
        default:
          return null;
      }
    }

    #endregion

    public override AccessibleRole Role
    {
      get
      {
        return AccessibleRole.List;
      }
    }
  }
}
