/*
 * Stacks a popup menu's visible items top to bottom in one column at x zero, with the width sized
 * automatically and the height fixed. Each item's vertical sub-items are laid out directly beneath
 * that item.
 */
using System;
using System.Drawing;

namespace Xceed.SmartUI.Controls.MenuBar
{
   public class PopupMenuLayout : SmartLayout
   {
      #region Overridable Methods

      protected override bool AutoHeight
      {
         get
         {
            return false;
         }
      }

      protected override bool AutoWidth
      {
         get
         {
            return true;
         }
      }

      protected override void Layout()
      {
         
         Point previousLocation = Point.Empty;

         // All width-fitting items share this width; for example, an ideal maximum width of 80
         // still gives 100.
         int totalWidth = Math.Max( this.MaxIdealSize.Width, 100 );

         foreach( SmartItem smartItem in this.VisibleSmartItems )
         {
            Size size = smartItem.IdealSize;

            if( smartItem.FitWidthToLayout )
               size.Width = totalWidth;

            this.SetSmartItemBounds( smartItem, new Rectangle( previousLocation, size ) );

            previousLocation.Y += size.Height;

            previousLocation.Y += this.LayoutVerticalSubItems( smartItem, previousLocation.Y, 0, 0 );
         }
      }

      #endregion
   }
}
