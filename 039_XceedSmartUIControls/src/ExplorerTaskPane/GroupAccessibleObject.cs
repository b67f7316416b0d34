/*
 * Exposes a task-pane group to accessibility clients, keeping the base behaviour except for the
 * role it reports.
 */
using System.Security.Permissions;

#region SmartControl Namespaces.

using System.Windows.Forms;
using Xceed.SmartUI;

#endregion

namespace Xceed.SmartUI.Controls.ExplorerTaskPane
{
  internal class GroupAccessibleObject : SmartItemAccessibleObject
  {
    public GroupAccessibleObject( Group owner )
      : base( owner )
    {
    }

    protected override AccessibleRole GetRoleCore()
    {
      // Reported as a grouping.
      return AccessibleRole.Grouping;
    }
  }
}
