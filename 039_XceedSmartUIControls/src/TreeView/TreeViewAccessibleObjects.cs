/*
 * Accessibility objects for the tree view. A node reports the OutlineItem role, and its default
 * action flips its expansion. The tree reports the Outline role and moves between its children by
 * index.
 */
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.TreeView 
{
  /// <exclude />
  internal class NodeAccessibleObject : SmartItemAccessibleObject
  {
    public NodeAccessibleObject(Node owner)
      : base(owner)
    {
    }

    protected override void DoDefaultActionCore()
    {
      Node owner = this.Owner as Node;
      // Does nothing when the owner is not a Node.
      if (owner != null)
      {
        owner.Expanded = !owner.Expanded;
      }
    }

    protected override AccessibleRole GetRoleCore()
    {
      return AccessibleRole.OutlineItem;
    }
  
  }

  internal class SmartTreeViewAccessibleObject : SmartControlAccessibleObject, IAccessibleChildNavigationSupport
  {
    public SmartTreeViewAccessibleObject(SmartTreeView smartTreeView)
      : base(smartTreeView)
    {
    }
    public override AccessibleRole Role
    {
      get
      {
          return AccessibleRole.Outline;       
      }
    }
    AccessibleObject IAccessibleChildNavigationSupport.NavigateTo(AccessibleObject referenceChild,AccessibleNavigation direction)
    {
      // Up and Previous go to the child one index lower, and Down and Next to the child one index
      // higher; any other direction returns null.
      switch ( direction )
      {
        case AccessibleNavigation.Up:
        case AccessibleNavigation.Previous:
          return this.GetChild(this.GetChildIndex(referenceChild)-1);
        case AccessibleNavigation.Down:
        case AccessibleNavigation.Next:
          return this.GetChild(this.GetChildIndex(referenceChild)+1);
      }
      return null;
    }
  }
   
}
