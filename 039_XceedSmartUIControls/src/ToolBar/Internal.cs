/*
 * Places visible toolbar items left to right in rows of the same height, and moves to a new row
 * when an item would reach the container's right edge. It then reports the total height used. When
 * a row wraps and a separator lies between the last wrap point and the current item, the separator
 * becomes a full-width horizontal bar on its own strip, and the items that followed it move down
 * with it. TopMenuToolForm is a TopMenuForm whose ShadowedParentItem is turned off after the base
 * constructor has run.
 */
using System;
using System.Drawing;

namespace Xceed.SmartUI.Controls.ToolBar
{
	/// <exclude />
	public class ToolBarLayout : SmartLayout
	{
		protected override void Layout()
		{
			Point lastAddedSmartItemPosition = Point.Empty;
			// Index of the item that last started a row; the separator search looks back only as
			// far as this item.
			int lastWrappingSmartItemIndex = 0;

			foreach( SmartItem smartItem in this.VisibleSmartItems )
			{
				Size smartItemSize = smartItem.IdealSize;

				if( lastAddedSmartItemPosition.X > 0 )
				{
					// The test uses >=, so in a container 100 wide, an item 20 wide at X 80 wraps,
					// because 80 + 20 is not less than 100.
					if( lastAddedSmartItemPosition.X + smartItemSize.Width >= this.ContainerSize.Width )
					{
						// start on new line
						SmartItem separatorSmartItem = null;

						SmartItem previousSmartItem = smartItem;
						// The walk starts at the current item itself, so a separator that is the
						// current item is also found.
						while( previousSmartItem != null && previousSmartItem.Index > lastWrappingSmartItemIndex )
						{
							if( ( smartItem is SeparatorTool ) || ( previousSmartItem is SeparatorTool ) )
							{
								// add the seperator one line below and fill that line with the rest of
								// the items

								if( smartItem is SeparatorTool )
									separatorSmartItem = smartItem;
								else
									separatorSmartItem = previousSmartItem;

								// move down one line and add separator at the start of it
								lastAddedSmartItemPosition.X = 0;
								// The separator's IdealSize.Width serves as the bar's thickness. Y
								// skips the finished row plus that thickness, and the bar is
								// placed in the gap just above the new row.
								lastAddedSmartItemPosition.Y += ( this.MaxIdealSize.Height + separatorSmartItem.IdealSize.Width );

								this.SetSmartItemBounds( separatorSmartItem,
									new Rectangle( lastAddedSmartItemPosition.X, lastAddedSmartItemPosition.Y - separatorSmartItem.IdealSize.Width,
									this.ContainerSize.Width, separatorSmartItem.IdealSize.Width ) );

								// add items to fill line to separator
								SmartItem nextSmartItem = separatorSmartItem.ContainingCollection.GetNextItem( separatorSmartItem, SmartItemState.Visible );
								// Places the items between the separator and the current item
								// again on the new row, overwriting the bounds they got on the
								// previous row.
								while( nextSmartItem != null && nextSmartItem.Index < smartItem.Index )
								{
									Size nextSmartItemSize = nextSmartItem.IdealSize;

									int extraSpacing = 0;

									if( nextSmartItem.FitHeightToLayout )
										nextSmartItemSize.Height = this.MaxIdealSize.Height;
									else
										extraSpacing = ( this.MaxIdealSize.Height - nextSmartItemSize.Height ) / 2;

									this.SetSmartItemBounds( nextSmartItem,
										new Rectangle( lastAddedSmartItemPosition.X, lastAddedSmartItemPosition.Y + extraSpacing,
										nextSmartItemSize.Width, nextSmartItemSize.Height ) );

									lastAddedSmartItemPosition.X += nextSmartItemSize.Width;

									nextSmartItem = nextSmartItem.ContainingCollection.GetNextItem( nextSmartItem, SmartItemState.Visible );
								}

								// wrap if the new control won't fit
								if( lastAddedSmartItemPosition.X + smartItem.IdealSize.Width > this.ContainerSize.Width
									&& lastAddedSmartItemPosition.X > 0 )
								{
									lastAddedSmartItemPosition.Y += this.MaxIdealSize.Height;
									lastAddedSmartItemPosition.X = 0;
								}
								// Stops the search at the first separator found, which is the one
								// nearest the current item.
								break;
							}//if

							previousSmartItem = previousSmartItem.ContainingCollection.GetPreviousItem( previousSmartItem, SmartItemState.Visible );
						}

						// No separator was found in the run, so this is a plain wrap to the next
						// row.
						if( separatorSmartItem == null && lastAddedSmartItemPosition.X > 0 )
						{
							// start on next line
							lastAddedSmartItemPosition.Y += this.MaxIdealSize.Height;
							lastAddedSmartItemPosition.X = 0;
						}

						lastWrappingSmartItemIndex = smartItem.Index;
					}//if
				}


				int yExtraSpacing = 0;

				// fit height if necessary, otherwise center in row
				if( smartItem.FitHeightToLayout )
					smartItemSize.Height = this.MaxIdealSize.Height;
				else
					yExtraSpacing = ( this.MaxIdealSize.Height - smartItemSize.Height ) / 2;

				this.SetSmartItemBounds( smartItem,
					new Rectangle( lastAddedSmartItemPosition.X, lastAddedSmartItemPosition.Y + yExtraSpacing, smartItemSize.Width, smartItemSize.Height ) );
				lastAddedSmartItemPosition.X += smartItemSize.Width;
			}

			// A partly filled last row has not been added to Y yet; an empty layout leaves Y at 0.
			if( lastAddedSmartItemPosition.X > 0 )
			{
				// add last height for last row
				lastAddedSmartItemPosition.Y += this.MaxIdealSize.Height;
			}

			this.SetSizeForDrawingSmartItems( new Size( this.ContainerSize.Width, lastAddedSmartItemPosition.Y ) );
		}


		protected override bool AutoHeight
		{
			get
			{
				return true;
			}
		}
	}

	internal class TopMenuToolForm : Xceed.SmartUI.Controls.MenuBar.TopMenuForm
	{
		public TopMenuToolForm( System.Windows.Forms.Form owner, SmartItem parentItem )
			: base( owner, parentItem )
		{
			this.ShadowedParentItem = false;
		}
	}

}//namespace
