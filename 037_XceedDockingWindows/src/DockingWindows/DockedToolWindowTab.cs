using System;
using System.Windows.Forms;
using Xceed.DockingWindows.TabStrip;

namespace Xceed.DockingWindows
{
  /// <summary>
  /// A double-click on this tab switches its tool window between docked and floating.
  /// </summary>
  internal class DockedToolWindowTab : ToolWindowTab
  {
    private bool m_doubleClicked;


    public DockedToolWindowTab( ToolWindow toolWindow, TabStrip.TabStrip tabStrip )
       : base( toolWindow, tabStrip )
    {
    }

    protected internal override void OnMouseDown( MouseEventArgs e )
    {
      base.OnMouseDown( e );
    }

    protected internal override void OnMouseUp( MouseEventArgs e )
    {
      base.OnMouseUp( e );

      // change state if user has simulated a Caption Bar double-click
      if( m_doubleClicked )
      {
        // Cleared before the state check, so the flag is consumed even when the layout manager
        // forbids the change, and a later mouse-up without a new double-click does nothing.
        m_doubleClicked = false;

        // Any state other than Docked or Floating is left unchanged.
        if( this.ToolWindow.State == ToolWindowState.Docked )
        {
          if( this.ToolWindow.DockLayoutManager.AllowFloating )
          {
            this.ToolWindow.State = ToolWindowState.Floating;
          }
        }
        else if( this.ToolWindow.State == ToolWindowState.Floating )
        {
          if( this.ToolWindow.DockLayoutManager.AllowDocking )
          {
            this.ToolWindow.State = ToolWindowState.Docked;
          }
        }
      }
    }

    protected internal override void OnDoubleClick( EventArgs e )
    {
      base.OnDoubleClick( e );

      // update flag indicating a double-click was received;
      // mouse button may still be down, the actual double-click behaviour
      // happens at OnMouseUp
      m_doubleClicked = true;
    }

    protected internal override void OnCancelMode( EventArgs e )
    {
      base.OnCancelMode( e );

      this.TabStrip.OnCancelMode();
    }
  }
}
