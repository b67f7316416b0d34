/*
 * Caption close button for the active MDI child window. It gives the base item the close theme
 * parts and the classic close glyph, and on click it closes whatever child window the base finds
 * active.
 */
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.MenuBar
{
  internal class MDICloseButtonItem : MDIControlButtonItem
  {
    /// <summary>
    /// Always created enabled, unlike the minimize and restore buttons, which take their state from
    /// the caller.
    /// </summary>
    public MDICloseButtonItem()
      : base( true )
    {
    }

    protected override ThemePart ThemePartNormal
    {
      get
      {
        return ThemePart.Office2007_WindowControlBoxesSmallClose;
      }
    }

    protected override ThemePart ThemePartOver
    {
      get
      {
        return ThemePart.Office2007_WindowControlBoxesSmallCloseHot;
      }
    }

    protected override ThemePart ThemePartDown
    {
      get
      {
        return ThemePart.Office2007_WindowControlBoxesSmallCloseDown;
      }
    }

    protected override ThemePart ThemePartDisabled
    {
      get
      {
        return ThemePart.Office2007_WindowControlBoxesSmallCloseDisabled;
      }
    }

    protected override CaptionButton ClassicCaptionButton
    {
      get
      {
        return CaptionButton.Close;
      }
    }

    protected override void OnClick( SmartItemClickEventArgs e )
    {
      base.OnClick( e );

      // Nothing is closed if no MDI child is active or the menu bar is not on a form; base OnClick
      // runs first either way.
      Form mdiChild = this.ActiveMdiChild;
      if( mdiChild != null )
      {
        mdiChild.Close();
      }
    }
  }
}
