/*
 * Presents the Explorer task pane to accessibility clients as a list, and moves between its
 * children by index. Up and Previous go to the child before the reference child, and Down and Next
 * go to the one after it.
 */
using System.Security.Permissions;

#region SmartControl Namespaces.

using System.Windows.Forms;
using Xceed.SmartUI;

#endregion

namespace Xceed.SmartUI.Controls.ExplorerTaskPane
{
  internal class SmartExplorerTaskPaneAccessibleObject : SmartControlAccessibleObject, IAccessibleChildNavigationSupport
  {
    public SmartExplorerTaskPaneAccessibleObject( SmartExplorerTaskPane smartExplorerTaskPane )
      : base( smartExplorerTaskPane )
    {
    }

    // we have to override the default Role property so the screenreader announces this object differently
    public override AccessibleRole Role
    {
      get
      {
        return AccessibleRole.List;
      }
    }

    AccessibleObject IAccessibleChildNavigationSupport.NavigateTo( AccessibleObject referenceChild, AccessibleNavigation direction )
    {
      switch( direction )
      {
        case AccessibleNavigation.Up:
        case AccessibleNavigation.Previous:
          // A reference child at index 2 asks for child 1.
          return this.GetChild( this.GetChildIndex( referenceChild ) - 1 );

        case AccessibleNavigation.Down:
        case AccessibleNavigation.Next:
          return this.GetChild( this.GetChildIndex( referenceChild ) + 1 );
      }

      // Any other direction, such as Left, Right or FirstChild, yields null.
      return null;
    }
  }
}
