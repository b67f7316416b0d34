/*
 * Lays out a group's visible items in one column from the top. Each item keeps its ideal height
 * and either its ideal width or the container width, and items are separated by the group's
 * ItemSpacing.
 */
using System.Drawing;
using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.ExplorerTaskPane
{
  public class GroupLayout : SmartLayout
  {
    protected override bool AutoHeight
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Overrides the method Layout.
    /// </summary>
    protected override void Layout()
    {
      Point point = Point.Empty;

      // The default spacing applies when the parent item is not a Group.
      int curVerticalSpacing = Group.DefaultItemSpacing;

      Group group = this.SmartItems.ParentItem as Group;
      if( group != null )
        curVerticalSpacing = group.ItemSpacing;

      foreach( SmartItem item in this.VisibleSmartItems )
      {
        Size itemSize = item.IdealSize;
        if( item.FitWidthToLayout )
        {
          itemSize.Width = this.ContainerSize.Width;
        }

        this.SetSmartItemBounds( item, new Rectangle( point, itemSize ) );

        point.Y += itemSize.Height;
        // With ideal heights of 20, spacing 2 and no added height, the second item starts at Y 22.
        point.Y += this.LayoutVerticalSubItems( item, point.Y, 0, 0 );

        point.Y += curVerticalSpacing;
      }


    }
  }
}
