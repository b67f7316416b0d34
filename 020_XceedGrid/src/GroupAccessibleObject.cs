/*
 * Exposes a grid group whose accessible value is the group's title; all else is inherited from the
 * group-base object.
 */
using System.Windows.Forms;
using Xceed.Grid;

namespace Xceed.Grid
{
  internal class GroupAccessibleObject : GroupBaseAccessibleObject
  {
    public GroupAccessibleObject( Group groupOwner )
      : base( groupOwner )
    {
    }

    protected override string GetValueCore()
    {
      return ( ( Group )this.Owner ).Title;
    }

  }
}
