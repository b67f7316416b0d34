namespace Xceed.SmartUI.Controls.CheckedListBox
{
  using System;
  using System.Drawing;

  public class CheckedListBoxLayout
    : Xceed.SmartUI.Controls.SmartLayout
  {
    /// <summary>
    /// Stacks visible items top to bottom from the origin with no margins or spacing.
    /// </summary>
    protected override void Layout()
    {
      Point curPoint = Point.Empty;

      foreach( SmartItem smartItem in base.VisibleSmartItems )
      {
        Size childSize = smartItem.IdealSize;

        // Stretches to the wider of the container and the widest ideal item, so all fitted rows
        // share one width and a wide item gets a horizontal scroll instead of clipping.
        if( smartItem.FitWidthToLayout )
          childSize.Width = Math.Max( base.ContainerSize.Width, base.MaxIdealSize.Width );

        // Set the bounds for the item
        base.SetSmartItemBounds( smartItem, new Rectangle( curPoint, childSize ) );

        // Increment current Y with height of the item
        curPoint.Y += childSize.Height;

        // and add height of the vertical subitems if there are any
        curPoint.Y += base.LayoutVerticalSubItems( smartItem, curPoint.Y, 0, 0 );
      }
    }
  }
}
