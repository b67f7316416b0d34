/*
 * Stacks a group's visible child items top to bottom, picking one of two arrangements from the
 * owning group's TextPosition. In both, an item takes its ideal size, widened to the container if
 * it fits to layout or narrowed if it is too wide, and its sub-items go directly below it.
 */
using System.Drawing;
using Xceed.SmartUI;

namespace Xceed.SmartUI.Controls.OutlookShortcutBar
{
	public class GroupLayout : SmartLayout
	{
		protected override void Layout()
		{
			Point location = Point.Empty;
			SmartItem parentItem = this.SmartItems.ParentItem;

			// With text at the bottom, items start at the left edge and are separated by a 1-pixel
			// gap.
			if( ( parentItem is Group ) && ( ( (Group)parentItem ).TextPosition == TextPosition.Bottom ) )
			{
				foreach( SmartItem smartItem in this.VisibleSmartItems )
				{
					Size idealSize = smartItem.IdealSize;

					if( ( smartItem.FitWidthToLayout ) || ( idealSize.Width > this.ContainerSize.Width ) )
					{
						idealSize.Width = this.ContainerSize.Width;
					}

					this.SetSmartItemBounds( smartItem, new Rectangle( location, idealSize ) );
					location.Y += idealSize.Height;
					location.Y += this.LayoutVerticalSubItems( smartItem, location.Y, location.X, 0 );
					location.Y += 1;
				}
			}
			else
			{
				foreach( SmartItem smartItem in this.VisibleSmartItems )
				{
					Size idealSize = smartItem.IdealSize;

					if( ( smartItem.FitWidthToLayout ) || ( idealSize.Width > this.ContainerSize.Width ) )
					{
						idealSize.Width = this.ContainerSize.Width;
					}

					// Otherwise each item is centered: a 60-wide item in a 100-wide container gets
					// a left offset of 20, and a 10-pixel gap follows its sub-items.
					int leftOffset = ( this.ContainerSize.Width - idealSize.Width ) / 2;
					this.SetSmartItemBounds( smartItem, new Rectangle( leftOffset, location.Y, idealSize.Width, idealSize.Height ) );
					location.Y += idealSize.Height;
					location.Y += this.LayoutVerticalSubItems( smartItem, location.Y, leftOffset, this.ContainerSize.Width - idealSize.Width );
					location.Y += 10;
				}
			}
		}
	}
}
