/*
 * Two layouts whose Layout methods are the same: they stack visible items from the top. Each item
 * gets its ideal size, widened to the container width when FitWidthToLayout is set.
 * LayoutVerticalSubItems then places the item's sub-items below it, and the height it returns
 * moves the next item down. GroupLayout also reports AutoHeight as true.
 */
using System.Drawing;
using Xceed.SmartUI.Controls.MenuBar;

namespace Xceed.SmartUI.Controls.OfficeTaskPane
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

    protected override void Layout()
    {
      Point location = Point.Empty;

      foreach( SmartItem childItem in this.VisibleSmartItems )
      {
        Size availableSize = childItem.IdealSize;

        if( childItem.FitWidthToLayout == true )
          availableSize.Width = this.ContainerSize.Width;

        this.SetSmartItemBounds( childItem, new Rectangle( location, availableSize ) );

        location.Y += availableSize.Height;

        // Sub-items are placed before the next sibling, so a group's tasks sit directly beneath
        // its header.
        location.Y += this.LayoutVerticalSubItems( childItem, location.Y, 0, 0 );
      }
    }
  }

  public class OfficeTaskPaneLayout : SmartLayout
  {
    protected override void Layout()
    {
      Point location = Point.Empty;

      foreach( SmartItem childItem in this.VisibleSmartItems )
      {
        Size availableSize = childItem.IdealSize;

        if( childItem.FitWidthToLayout == true )
          availableSize.Width = this.ContainerSize.Width;

        this.SetSmartItemBounds( childItem, new Rectangle( location, availableSize ) );

        location.Y += availableSize.Height;

        location.Y += this.LayoutVerticalSubItems( childItem, location.Y, 0, 0 );
      }
    }
  }
}
