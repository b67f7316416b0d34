/*
 * Stacks visible items top to bottom at the left edge, each at its ideal size, and places its
 * sub-items directly beneath it.
 */
using System;
using System.Drawing;

namespace Xceed.SmartUI.Controls.ToolBar
{
  public class ComboBoxLayout : SmartLayout
  {
    protected override bool AutoHeight
    {
      get
      {
        ComboBoxTool comboBoxTool = this.SmartControl.ParentItem as ComboBoxTool;
        // True only under a combo box tool whose item count doesn't exceed MaxDropDownItems, e.g.
        // 8 items with a limit of 8.
        return comboBoxTool != null && comboBoxTool.Items.Count <= comboBoxTool.MaxDropDownItems;
      }
    }

    protected override void Layout()
    {
      Point location = Point.Empty;
      Size size;

      foreach( SmartItem item in this.VisibleSmartItems )
      {
        size = item.IdealSize;

        if( item.FitWidthToLayout )
          size.Width = this.ContainerSize.Width;

        this.SetSmartItemBounds( item, new Rectangle( location, size ) );
        location.Y += size.Height;

        // The sub-items' height moves the cursor down so the next item starts below them.
        location.Y += this.LayoutVerticalSubItems( item, location.Y, location.X, 0 );
      }
    }
  }
}
