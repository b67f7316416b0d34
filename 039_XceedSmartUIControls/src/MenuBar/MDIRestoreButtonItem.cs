/*
 * Caption restore button for the active MDI child window. It gives the base item the restore theme
 * parts and classic glyph, and on click sets that child's window state back to Normal.
 */
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.MenuBar
{
  internal class MDIRestoreButtonItem : MDIControlButtonItem
  {
    /// <summary>
    /// The enabled flag goes straight to the base constructor, which sets Enabled from it.
    /// </summary>
    public MDIRestoreButtonItem( bool enabled )
      : base( enabled )
    {
    }

    protected override ThemePart ThemePartNormal
    {
      get
      {
        return ThemePart.Office2007_WindowControlBoxesSmallRestore;
      }
    }

    protected override ThemePart ThemePartOver
    {
      get
      {
        return ThemePart.Office2007_WindowControlBoxesSmallRestoreHot;
      }
    }

    protected override ThemePart ThemePartDown
    {
      get
      {
        return ThemePart.Office2007_WindowControlBoxesSmallRestoreDown;
      }
    }

    protected override ThemePart ThemePartDisabled
    {
      get
      {
        return ThemePart.Office2007_WindowControlBoxesSmallRestoreDisabled;
      }
    }

    protected override CaptionButton ClassicCaptionButton
    {
      get
      {
        return CaptionButton.Restore;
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
        mdiChild.WindowState = FormWindowState.Normal;
      }
    }
  }
}
