/*
 * Lays out the bar's top-level items in two passes. The first works out how much height is left
 * after every header and every open section that is not a group; the second stacks the items and
 * gives each expanded group that leftover height. Collapsed expandable items get a zero-height
 * child area.
 */
using Xceed.SmartUI;
using System.Drawing;

namespace Xceed.SmartUI.Controls.OutlookShortcutBar
{
	public class OutlookShortcutBarLayout : SmartLayout
	{
		protected override void Layout()
		{
			Point location = Point.Empty;
			// Each item's header height is taken from the full height, and open sections that are
			// not groups also take their children's required height.
			int remainingHeigth = this.ContainerSize.Height;

			foreach( SmartItem smartItem in this.VisibleSmartItems )
			{
				Size idealSize = smartItem.IdealSize;
				remainingHeigth -= idealSize.Height;

				IExpandable resizeGroup = smartItem as IExpandable;

				// Groups are skipped here even when expanded, because they take what remains; a
				// 300-pixel container with three 25-pixel headers and no other sections leaves
				// 225.
				if( ( resizeGroup == null ) || ( ( resizeGroup.Expanded ) && !( smartItem is Group ) ) )
				{
					if( ( smartItem.Items != null ) && ( smartItem.Items.Layout != null ) && ( !smartItem.HasDropDown ) )
					{
						if( smartItem.FitWidthToLayout )
						{
							idealSize.Width = this.ContainerSize.Width;
						}

						this.SetSmartItemBounds( smartItem, new Rectangle( Point.Empty, idealSize ) );
						// The item is placed at the origin and its children laid out before their
						// required height is read; the second pass sets the final bounds.
						smartItem.Items.Layout.Refresh();
						remainingHeigth -= smartItem.Items.GetRequiredSize().Height;
					}
				}
			}

			foreach( SmartItem smartItem in this.VisibleSmartItems )
			{
				Size idealSize = smartItem.IdealSize;

				if( smartItem.FitWidthToLayout )
				{
					idealSize.Width = this.ContainerSize.Width;
				}

				this.SetSmartItemBounds( smartItem, new Rectangle( location, idealSize ) );

				location.Y += idealSize.Height;

				IExpandable group = smartItem as IExpandable;

				if( ( group == null ) || ( group.Expanded ) )
				{
					if( smartItem is Group )
					{
						smartItem.Items.Layout.Refresh();
						// The expanded group's child area spans the full width and the remaining
						// height, which is nothing when headers and sections fill the container.
						this.SetSmartItemsBounds( smartItem, new Rectangle( location.X, location.Y, this.ContainerSize.Width, remainingHeigth ) );
						location.Y += remainingHeigth;
					}
					else if( ( smartItem.Items != null ) && ( smartItem.Items.Layout != null ) && ( !smartItem.HasDropDown ) )
					{
						this.SetSmartItemsBounds( smartItem, new Rectangle( location.X, location.Y, this.ContainerSize.Width, smartItem.Items.GetRequiredSize().Height ) );
						location.Y += smartItem.Items.GetRequiredSize().Height;
					}
				}
				else
				{
					// Collapsed items still get child bounds, with zero height.
					this.SetSmartItemsBounds( smartItem, new Rectangle( location.X, location.Y, this.ContainerSize.Width, 0 ) );
				}
			}
		}
	}
}
