/*
 * Lays out menu bar items. MDI caption buttons are pinned to the top-right edge, and the other
 * visible items flow left to right, wrapping into rows as tall as the tallest item. The buttons
 * are placed first because their total width is reserved on the first row. The drawing height set
 * at the end covers every row used.
 */
using System.Drawing;
using System.Windows.Forms;

using Xceed.SmartUI;

namespace Xceed.SmartUI.Controls.MenuBar
{
  public class MenuBarLayout : SmartLayout
  {
    #region Overriden members

    protected override bool AutoHeight
    {
      get
      {
        return true;
      }
    }

    protected override void Layout()
    {
      Point pt = Point.Empty;

      // Total width of the caption buttons placed so far, so each next button sits to the left of
      // the previous one.
      int depthBorderControlsFromRight = 0;

      foreach( SmartItem item in this.InternalSmartItems )
      {
        // Put these gadgets at their right place.
        if( item is MDIControlButtonItem )
        {
          Size idealSize = item.IdealSize;

          // Buttons sit two pixels from the top and stack leftward. With a container 500 wide and
          // two 16-wide buttons, they land at x 484 and 468, and the reserved width becomes 32.
          this.SetSmartItemBounds( item, new Rectangle(
            this.ContainerSize.Width - idealSize.Width -
            depthBorderControlsFromRight, 2, idealSize.Width,
            idealSize.Height ) );

          depthBorderControlsFromRight += idealSize.Width;
        }
      }

      foreach( SmartItem item in this.VisibleSmartItems )
      {
        if( item is MDIControlButtonItem )
          continue;

        Size idealSize = item.IdealSize;

        // An item starting a row is never wrapped, so an item wider than the container still gets
        // a row of its own.
        if( pt.X > 0 )
        {
          // Only the first row reserves the button width. With pt.X 450, a 40-wide item and 32
          // reserved, 522 exceeds 500 and the item wraps to the next row.
          if( ( pt.X + idealSize.Width +
            ( pt.Y == 0 ? depthBorderControlsFromRight : 0 ) ) > this.ContainerSize.Width )
          {
            pt.Y += this.MaxIdealSize.Height;
            pt.X = 0;
          }
        }

        int extraHeight = 0;

        // Add some space if the SmartItem do not fit on the height.
        if( item.FitHeightToLayout )
        {
          // Make this item autosize on its height.
          idealSize.Height = this.MaxIdealSize.Height;
        }
        else
        {
          // Vertically centers a shorter item in the row: a 16-high item in a 22-high row is
          // offset by 3.
          extraHeight = ( this.MaxIdealSize.Height - idealSize.Height ) / 2;
        }

        this.SetSmartItemBounds( item, new Rectangle( pt.X, pt.Y + extraHeight,
          idealSize.Width, idealSize.Height ) );
        pt.X += idealSize.Width;
      }

      // A row that holds items adds its height; without this the last row would not be counted.
      if( pt.X > 0 )
      {
        pt.Y += this.MaxIdealSize.Height;
      }

      this.SetSizeForDrawingSmartItems( new Size( this.ContainerSize.Width, pt.Y ) );
    }

    #endregion Overriden members
  }
}
