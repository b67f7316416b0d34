/*
 * Caption minimize button for the active MDI child window. It gives the base item the minimize
 * theme parts and classic glyph, and on click sets that child's window state to Minimized.
 */
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.MenuBar
{
  internal class MDIMinimizeButtonItem : MDIControlButtonItem
  {
    /// <summary>
    /// The enabled flag goes straight to the base constructor, which sets Enabled from it.
    /// </summary>
    public MDIMinimizeButtonItem( bool enabled )
      : base( enabled )
    {
    }

    protected override ThemePart ThemePartNormal
    {
      get
      {
        return ThemePart.Office2007_WindowControlBoxesSmallMinimize;
      }
    }

    protected override ThemePart ThemePartOver
    {
      get
      {
        return ThemePart.Office2007_WindowControlBoxesSmallMinimizeHot;
      }
    }

    protected override ThemePart ThemePartDown
    {
      get
      {
        return ThemePart.Office2007_WindowControlBoxesSmallMinimizeDown;
      }
    }

    protected override ThemePart ThemePartDisabled
    {
      get
      {
        return ThemePart.Office2007_WindowControlBoxesSmallMinimizeDisabled;
      }
    }

    protected override CaptionButton ClassicCaptionButton
    {
      get
      {
        return CaptionButton.Minimize;
      }
    }

    protected override void OnClick( SmartItemClickEventArgs e )
    {
      base.OnClick( e );

      // Skipped when no child is active or the menu bar is not on a form; base OnClick runs first
      // either way.
      Form mdiChild = this.ActiveMdiChild;
      if( mdiChild != null )
      {
        mdiChild.WindowState = FormWindowState.Minimized;
      }
    }
  }
}
