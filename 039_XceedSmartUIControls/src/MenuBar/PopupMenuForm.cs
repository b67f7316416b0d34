/*
 * Places a submenu's drop-down form beside its anchor item, to the right of the anchor and level
 * with its top. If that would run off the screen, it flips to the anchor's left or lines up with
 * the anchor's bottom. The result then goes to the TopMenuForm placement logic as its starting
 * location.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel.Design;
using Xceed.SmartUI.Attributes;
using Xceed.SmartUI.UIStyle;
using Hashtable=System.Collections.Hashtable;

namespace Xceed.SmartUI.Controls.MenuBar
{
  internal class PopupMenuForm : TopMenuForm
  {
    #region Constructors

    public PopupMenuForm( Form owner, SmartItem parentItem ) : base( owner, parentItem )
    {
      this.ShadowedParentItem = false;
    }

    #endregion Constructors

    #region Protected Propperties

    protected override void OnSettingLocation( SettingLocationEventArgs e )
    {
      Point pOriginatingPoint = new Point( e.AnchorRectangle.Right, e.AnchorRectangle.Top );

      Screen screen = Screen.FromPoint( pOriginatingPoint );

      // Example: anchor right 1000, form width 300, screen right 1280, so 1300 > 1280 and the form
      // flips to the anchor's left edge minus 300. That value is clamped to the screen's left
      // edge.
      if( ( ( e.AnchorRectangle.Right + e.Size.Width ) > screen.Bounds.Right ) )
        pOriginatingPoint.X = Math.Max( ( e.AnchorRectangle.Left - e.Size.Width ), screen.Bounds.Left );

      if( ( e.AnchorRectangle.Top + e.Size.Height ) > screen.Bounds.Bottom )
        pOriginatingPoint.Y = Math.Max( ( e.AnchorRectangle.Bottom - e.Size.Height ), screen.Bounds.Top );

      e.Location = pOriginatingPoint;

      base.OnSettingLocation( e );
    }

    #endregion Protected Propperties
  }
}
