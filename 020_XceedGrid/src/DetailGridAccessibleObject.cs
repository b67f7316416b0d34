/*
 * Places a detail grid under the data row that owns it in the accessibility tree, reporting that
 * row's accessible object as parent, or null when the grid has no parent data row; everything else
 * comes from the group-base behaviour.
 */
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
  internal class DetailGridAccessibleObject : GroupBaseAccessibleObject,
    IAccessibleChildNavigationSupport
  {
    public DetailGridAccessibleObject( DetailGrid detailGridOwner )
      : base( detailGridOwner )
    {
    }

    protected override AccessibleObject GetParentCore()
    {
      DetailGrid ownerDetailGrid = ( DetailGrid )this.Owner;
      DataRow parentDataRow = ownerDetailGrid.ParentDataRow;

      if( parentDataRow != null )
        return parentDataRow.AccessibilityObject;

      return null;
    }
  }
}
