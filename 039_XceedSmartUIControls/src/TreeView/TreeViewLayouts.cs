/*
 * Stacks visible items from top to bottom, each followed by its sub-items. Before that, it
 * reserves a left margin for a border or selection-image column sized from the parent item's
 * image. NodeLayout uses the same layout and returns true for AutoHeight.
 */
using System;
using System.Drawing;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.TreeView 
{

	// Lays out nodes vertically, each followed by its sub-items.
	public class TreeViewLayout : SmartLayout
	{
		protected override void Layout()
		{
			Point lastAddedSmartItemPosition = Point.Empty;

         SmartItem parentItem = this.SmartItems.ParentItem;
         if( parentItem != null )
            {
            // set inner margin for border/select image column in each node

            Size itemImageSize = parentItem.ImageSize;

            int itemImageWidth = itemImageSize.Width;

            // With no image the column is 20 wide; a 16-wide image also gives 16 + 4 = 20.
            int borderColumnWidth = (itemImageWidth == 0) ? 20: itemImageWidth + 4;

            this.SmartItems.InnerMargins = new Margins( borderColumnWidth, 0, 0, 0 );
            }

			foreach( SmartItem smartItem in this.VisibleSmartItems )
			{
				Size smartItemSize = smartItem.IdealSize;

				if( smartItem.FitWidthToLayout )
				{
					// X is never advanced in this layout, so a stretched item takes the full
					// container width.
					smartItemSize.Width = Math.Max( this.ContainerSize.Width - lastAddedSmartItemPosition.X, 0 );

					// Falls back to the ideal width when the container has no width left.
					if( smartItemSize.Width == 0 )
						smartItemSize.Width = smartItem.IdealSize.Width;
				}

				this.SetSmartItemBounds( smartItem, new Rectangle( lastAddedSmartItemPosition, smartItemSize ) );

				lastAddedSmartItemPosition.Y += smartItemSize.Height;
            // Y moves past the item, then by the amount LayoutVerticalSubItems returns, so the
            // next item starts below this item's sub-items.
            lastAddedSmartItemPosition.Y += this.LayoutVerticalSubItems( smartItem, lastAddedSmartItemPosition.Y, lastAddedSmartItemPosition.X, 0 );
			}
		}
	}

	// This one is used to layout the nodes
	public class NodeLayout : TreeViewLayout
	{
		protected override bool AutoHeight
		{
			get
			{
				return true;
			}
		}
	}
}
