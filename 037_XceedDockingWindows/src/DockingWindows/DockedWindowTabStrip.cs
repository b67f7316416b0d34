/*
 * Tab strip for a docked window group that also acts as a dock target and as the place where a
 * tool window is pulled out to float. A mouse press captures the mouse and records the screen
 * position. When a later move leaves the client area and the manager allows floating, the selected
 * tool window is floated. In VS2005 style, or VS2003 on Vista, the window floats at once and the
 * floating window takes over the drag. Otherwise DockDragManager follows the pointer until mouse
 * up or cancel mode ends the drag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using Xceed.Utils.Win32;
using Xceed.DockingWindows.TabStrip;

namespace Xceed.DockingWindows
{
  [ToolboxItem( false )]
  internal class DockedWindowTabStrip : TabStrip.TabStrip, IDockTarget
  {
    #region Constructors

    public DockedWindowTabStrip()
    {
      this.Dock = DockStyle.Bottom;
      this.CollapseUnselectedTabs = false;
      this.FitMode = FitMode.Shrink;
      this.Kind = TabStripKind.DockedWindowGroup;
      this.TabMargin = 5;
      this.Orientation = Orientation.Horizontal;
      this.ContentPosition = ContentPosition.Top;
      this.AllowDrag = true;
    }

    #endregion Constructors

    #region IDockTarget Implementation

    public bool IsDockingPoint(
      Point mousePosition,
      ref Control dockTarget, 
      out DockPosition dockPosition )
    {
      // mousePosition is tested against ClientRectangle, so it must be in this control's
      // coordinates; inside, the parent becomes the target with a Group position, and outside,
      // dockTarget is left unchanged.
      if( !( this.ClientRectangle.Contains( mousePosition ) ) )
      {
        dockPosition = DockPosition.Group;
        return false;
      }

      dockTarget = this.Parent;
      dockPosition = DockPosition.Group;

      return true;
    }

    #endregion IDockTarget Implementation

    #region DockLayoutManager Property

    public DockLayoutManager DockLayoutManager
    {
      get 
      {
        DockedWindow window = this.Parent as DockedWindow;

        if( window == null )
          return null;

        return window.DockLayoutManager;
      }
    }

    #endregion DockLayoutManager Property

    #region Events Overrides

    protected override void ApplyRenderStyle()
    {
      // VS2003 keeps the 5-pixel tab margin set in the constructor, and other styles use none.
      if( this.Style == RenderStyle.VS2003 )
        this.TabMargin = 5;
      else
        this.TabMargin = 0;

      base.ApplyRenderStyle();
    }

    protected override void OnMouseDown( MouseEventArgs e )
    {
      base.OnMouseDown( e );

      // Capture keeps move events arriving after the pointer leaves the strip, which is the case
      // ProcessDragging waits for; Point.Empty in m_initialMousePos means no press is tracked.
      this.Capture = true;
      m_initialMousePos = Control.MousePosition;
    }

    protected override void SetChildTabIndex( TabStrip.Tab childTab, int newIndex )
    {
      DockedWindow window = this.Parent as DockedWindow;
      ToolWindowTab toolWindowTab = childTab as ToolWindowTab;

      if( ( window != null ) && ( toolWindowTab != null ) )
      {
        // The selection is saved and reassigned after the move so the same tool window stays
        // selected.
        ToolWindow selectedWindow = window.SelectedToolWindow;

        window.ToolWindows.SetChildIndex( toolWindowTab.ToolWindow, newIndex );
        window.SelectedToolWindow = selectedWindow;
      }
      else
        base.SetChildTabIndex( childTab, newIndex );
    }

    protected override void OnMouseUp( MouseEventArgs e )
    {
      if( e.Button == MouseButtons.Left )
      {
        // Only the VS2003 path drives the drag manager, so only that path ends a drag here, at the
        // release point in screen coordinates.
        if( this.Style == RenderStyle.VS2003 && ( m_dragManager.Dragging ) )
        {
          this.Capture = false;
          m_dragManager.EndDrag( this.PointToScreen( new Point( e.X, e.Y ) ) );
        }
      }
      else if( e.Button == MouseButtons.Right && this.DockLayoutManager != null )
      {
        DockLayoutManager manager = this.DockLayoutManager.MainDockManager;

        manager.ContextMenu.Show( this, Control.MousePosition );
      }

      base.OnMouseUp( e );
      m_initialMousePos = Point.Empty;
    }

    protected override void OnMouseLeave( EventArgs e )
    {
      base.OnMouseLeave( e );
      m_initialMousePos = Point.Empty;
    }

    protected override void OnMouseMove( MouseEventArgs e )
    {
      base.OnMouseMove( e );

      Point point = new Point( e.X, e.Y );
      ProcessDragging( point );
    }

    internal override void OnCancelMode()
    {
      base.OnCancelMode();

      if( this.Style != RenderStyle.VS2003 )
        return;

      if( m_dragManager != null && m_dragManager.Dragging )
      {
        m_dragManager.CancelDrag();
      }
    }

    #endregion Events Overrides

    #region Private Members

    private void ProcessDragging( Point mousePos )
    {
      DockedToolWindowTab selectedTab = this.SelectedTab as DockedToolWindowTab;

      if( selectedTab == null )
        return;

      ToolWindow toolWindow = selectedTab.ToolWindow;

      // A drag starts once per press, because m_initialMousePos is cleared right after
      // StartDragging and the next move then fails this test.
      if( ( toolWindow != null )
        && ( m_initialMousePos != Point.Empty )
        && ( this.SelectedTab != null ) )
      {
        Rectangle tabsRect = this.ClientRectangle;

        //outside bounds
        if( !tabsRect.Contains( mousePos ) && ( this.DockLayoutManager.AllowFloating ) )
        {
          this.StartDragging( toolWindow, mousePos );
          m_initialMousePos = Point.Empty;
          return;
        }
      }

      // Moves during a drag run by the manager are passed on in screen coordinates.
      if( m_dragManager.Dragging )
      {
        m_dragManager.Drag( this.PointToScreen( mousePos ) );
      }
    }

    private void StartDragging( ToolWindow toolWindow, Point mousePos )
    {
      this.CancelTabDrag();

      switch( this.Style )
      {
        case RenderStyle.VS2005 :
        {
          this.ProcessMouseMoveVS2005( toolWindow );
        }
          break;

        case RenderStyle.VS2003 :
        {
          if( ( Xceed.Utils.Environment.XceedSystemInformation.IsVista ) )
          {
            this.ProcessMouseMoveVS2005( toolWindow );
          }
          else
          {
            m_dragManager.BeginDrag( this.PointToScreen( mousePos ), toolWindow );
          }
        }
          break;
      } // end switch
    }

    private void ProcessMouseMoveVS2005( ToolWindow toolWindow )
    {
      Rectangle bounds = toolWindow.FloatingWindowBounds;
      bounds.Location = Control.MousePosition;
      // Places the floating window so the cursor sits centred horizontally and 20 pixels below its
      // top edge; a 300-wide window with the cursor at (500, 400) gets location (350, 380).
      bounds.Offset( -bounds.Width / 2, -20 );
      toolWindow.FloatingWindowBounds = bounds;

      ( ( IDockable )toolWindow ).Float( toolWindow.FloatingWindowBounds );
      // Capture is released before the floating window starts its own drag from the original press
      // position.
      this.Capture = false;

      toolWindow.FloatingWindow.StartDragging( m_initialMousePos );
    }

    private DockDragManager m_dragManager = new DockDragManager();
    private Point m_initialMousePos = Point.Empty;

    #endregion Private Members
  }
}
