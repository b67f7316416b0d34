namespace Xceed.SmartUI.Controls.ExplorerTaskPane
{
  using System.Drawing;

  public class ExplorerTaskPaneLayout
    : Xceed.SmartUI.Controls.SmartLayout
  {
    /// <summary>
    /// Stacks visible items with a margin on every side and groupSpacing between items; the values
    /// below apply only when the control is not a SmartExplorerTaskPane.
    /// </summary>
    protected override void Layout()
    {
      int defaultMargin = 12;
      int groupSpacing = 15;

      SmartExplorerTaskPane SmartExplorerTaskPane = base.SmartControl as SmartExplorerTaskPane;
      if( SmartExplorerTaskPane != null )
      {
        groupSpacing = SmartExplorerTaskPane.GroupSpacing;
        defaultMargin = SmartExplorerTaskPane.MarginWidth;
      }

      Point curPoint = new Point( defaultMargin, defaultMargin );

      foreach( SmartItem smartItem in base.VisibleSmartItems )
      {
        Size childSize = smartItem.IdealSize;

        // Calculate available space
        int AvailableWidth = base.ContainerSize.Width - curPoint.X - defaultMargin;

        // Wider items are clamped so they never overflow the right margin.
        if( ( smartItem.FitWidthToLayout ) || ( childSize.Width > AvailableWidth ) )
          childSize.Width = AvailableWidth;

        // Set the bounds for the item
        base.SetSmartItemBounds( smartItem, new Rectangle( curPoint, childSize ) );

        // Increment current Y with height of the item
        curPoint.Y += childSize.Height;

        // and add height of the vertical subitems if there are any
        curPoint.Y += base.LayoutVerticalSubItems( smartItem, curPoint.Y, curPoint.X, defaultMargin );

        // Set spacing between two items
        curPoint.Y += groupSpacing;
      }

      // Force size for painting behind animations
      this.SetSizeForDrawingSmartItems( new Size( base.ContainerSize.Width,
                                       curPoint.Y + defaultMargin - groupSpacing ) ); // remove the spacing added after the last item
    }
  }
}
