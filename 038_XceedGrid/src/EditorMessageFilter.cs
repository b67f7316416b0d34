/*
 * An application-wide message filter that lets grids hosting an in-place cell editor still receive
 * mouse input aimed at the editor's windows. For each message it walks the window parent chain up
 * from the target window. On the way it collects each GridControl whose direct child on that path
 * is an EditorContainer with an in-place manager. Mouse moves store that list in shared static
 * state, and later button, click and leave messages are replayed to those grids in their own
 * client coordinates. The filter is installed on the first AddUsage and removed when RemoveUsage
 * brings the count back to zero; while the SuspendForwarding counter is nonzero it handles
 * nothing.
 */
using System;
using System.Collections;
using System.Drawing;
using Xceed.Grid.Collections;
using System.Windows.Forms;
using Xceed.Utils.Win32;

namespace Xceed.Grid
{
  internal class EditorMessageFilter : IMessageFilter
  {
    // Last MouseMove handled by MessageFilter.
    static private GridControl[] m_lastMouseMoveForwardedGridControls = null;
    /// <summary>
    /// Set by a double-click message in DoMouseDown, then consumed and cleared by the next
    /// DoMouseUp, which raises DoubleClick instead of Click.
    /// </summary>
    static private bool m_doubleClicked = false;

    /// <summary>
    /// Counts AddUsage calls not yet matched by RemoveUsage; the filter stays registered while this
    /// is above zero.
    /// </summary>
    static private int m_usageCount = 0;
    /// <summary>
    /// Nesting counter: each SuspendForwarding needs a matching ResumeForwarding before messages
    /// are handled again.
    /// </summary>
    static private int m_preventForwarding = 0;

    /// <summary>
    /// The registered instance; a new one is created whenever registration starts from a zero
    /// count.
    /// </summary>
    static private EditorMessageFilter m_editorMessageFilter;

    public EditorMessageFilter()
    {
    }

    static public void SuspendForwarding()
    {
      m_preventForwarding++;
    }

    static public void ResumeForwarding()
    {
      m_preventForwarding--;
    }

    /// <summary>
    /// Only the step from 0 to 1 creates and registers a filter, so repeated calls share one
    /// instance.
    /// </summary>
    static public void AddUsage()
    {
      if( m_usageCount == 0 )
      {
        m_editorMessageFilter = new EditorMessageFilter();
        Application.AddMessageFilter( m_editorMessageFilter );
      }

      m_usageCount++;
    }

    /// <summary>
    /// Calls must pair with AddUsage; the filter is unregistered when the count returns to zero.
    /// </summary>
    static public void RemoveUsage()
    {
      m_usageCount--;

      if( m_usageCount == 0 )
      {
        Application.RemoveMessageFilter( m_editorMessageFilter );
      }
    }

    /// <summary>
    /// Returns the grids to forward to, innermost first, or null when there are none; with a
    /// non-null gridControl the result is either that one grid or null.
    /// </summary>
    static public GridControl[] GetGridControlToForwardMouse( IntPtr hwnd, GridControl gridControl )
    {
      IntPtr focusedHWnd = hwnd;
      ArrayList gridControlToForwardMouse = new ArrayList( 2 );

      EditorContainer editorContainer = null;
      Control previousControl = null;

      // Example: for a text box inside an in-place EditorContainer inside grid A, where A sits in
      // an in-place EditorContainer inside grid B, the walk collects A and then B. Reaching a grid
      // whose child on the path is not an in-place EditorContainer ends the walk.
      while( hwnd != IntPtr.Zero )
      {
        // Control.FromHandle gives null for a window with no .NET control; that null becomes
        // previousControl, so a grid directly above such a window stops the walk.
        Control control = Control.FromHandle( hwnd );
        GridControl currentGridControl = control as GridControl;

        if( currentGridControl != null )
        {
          editorContainer = previousControl as EditorContainer;

          // If there is no editor container, it means we may have a 
          // child grid control as an editor. We don't want any events
          // to go to it if we are not in place editing.
          if( ( editorContainer == null ) || ( !editorContainer.CellEditorManager.InPlace ) )
            break;
          else if( hwnd != focusedHWnd )
          {
            if( currentGridControl.IsDisposed || currentGridControl.Disposing )
            {
              // Must clear the list. We don't want to dispatch messages to
              // any of the ancestors once we encountered a disposed Grid.
              gridControlToForwardMouse.Clear();
            }
            else
              gridControlToForwardMouse.Add( currentGridControl );
          }
        }

        // When a specific grid is requested, the walk stops at it, so grids above it are never
        // collected.
        if( ( gridControl != null ) && ( currentGridControl == gridControl ) )
          break;

        hwnd = User32.GetParent( hwnd );
        previousControl = control;
      }

      int gridControlCount = gridControlToForwardMouse.Count;

      if( gridControlCount != 0 )
      {
        if( gridControl == null )
        {
          GridControl[] gridControls = new GridControl[ gridControlCount ];
          gridControlToForwardMouse.CopyTo( 0, gridControls, 0, gridControlCount );
          return gridControls;
        }
        else if( gridControlToForwardMouse.Contains( gridControl ) )
        {
          return new GridControl[] { gridControl };
        }
      }

      return null;
    }

    #region IMessageFilter Members

    bool IMessageFilter.PreFilterMessage( ref Message m )
    {
      // Returning false lets the message continue to its target window unchanged.
      if( m_preventForwarding != 0 )
        return false;

      switch( m.Msg )
      {
        case 0x0100:
        {
          // For this message, each grid on the path scrolls its root grid's focused editor cell
          // into view.
          GridControl[] gridControls = GetGridControlToForwardMouse( m.HWnd, null );

          if( gridControls != null )
          {
            for( int i = 0; i < gridControls.Length; i++ )
            {
              EditorContainer editorContainer = gridControls[ i ].RootGrid.CellEditorManagerCore.FocusedEditor;

              if( editorContainer != null )
              {
                editorContainer.Cell.BringIntoView();
              }
            }
          }

          break;
        }
        case 0x00A0:
        case 0x0200:
          // Mouse moves, client or non-client, refresh the shared forwarding list that the button
          // and leave handlers replay to.
          m_lastMouseMoveForwardedGridControls = GetGridControlToForwardMouse( m.HWnd, null );

          if( m_lastMouseMoveForwardedGridControls != null )
          {
            Point screenMousePos = GetMousePoint( m );

            for( int i = 0; i < m_lastMouseMoveForwardedGridControls.Length; i++ )
            {
              GridControl gridControl = m_lastMouseMoveForwardedGridControls[ i ];
              Point mousePos = gridControl.PointToClient( screenMousePos );

              gridControl.DoMouseMove( new MouseEventArgs( Control.MouseButtons, 0, mousePos.X, mousePos.Y, 0 ) );

              // The list can only become null through a nested call into this filter during the
              // forwarded handler; when that happens, the loop stops.
              if( m_lastMouseMoveForwardedGridControls == null )
                break;
            }
          }
          break;
        case 0x02A2: // WM_NCMOUSELEAVE
        case 0x02A3: // WM_MOUSELEAVE
          // The cell editor captured the mouse but it was not a grid control, we need to notify
          // the previous control got a mouse leave event.
          if( m_lastMouseMoveForwardedGridControls != null )
          {
            // Finds the grids under the cursor from the window at the current mouse position; each
            // previously forwarded grid that is not among them gets a mouse leave.
            Control[] hoveredGridControls = GetGridControlToForwardMouse( User32.WindowFromPoint( User32.POINT.FromPoint( Control.MousePosition ) ), null );

            for( int i = 0; i < m_lastMouseMoveForwardedGridControls.Length; i++ )
            {
              GridControl gridControl = m_lastMouseMoveForwardedGridControls[ i ];

              if( hoveredGridControls == null )
                gridControl.DoMouseLeave( EventArgs.Empty, true );
              else if( Array.IndexOf( hoveredGridControls, gridControl ) == -1 )
                gridControl.DoMouseLeave( EventArgs.Empty, true );

              if( m_lastMouseMoveForwardedGridControls == null )
                break;
            }
          }
          break;
        case 0x00A1:
        case 0x0201:
        {
          Point screenMousePos = GetMousePoint( m );

          // Button-down messages return DoMouseDown's result, and true keeps the message from
          // reaching its target window.
          return DoMouseDown( m.HWnd, MouseButtons.Left, screenMousePos, 1 );
        }
        case 0x00A4:
        case 0x0204:
        {
          Point screenMousePos = GetMousePoint( m );

          return DoMouseDown( m.HWnd, MouseButtons.Right, screenMousePos, 1 );
        }
        case 0x00A7:
        case 0x0207:
        {
          Point screenMousePos = GetMousePoint( m );

          return DoMouseDown( m.HWnd, MouseButtons.Middle, screenMousePos, 1 );
        }
        case 0x00AB:
        case 0x020B:
        {
          Point screenMousePos = GetMousePoint( m );
          // The extra-button number is the high word of WParam: 1 maps to XButton1, 2 to XButton2,
          // and anything else to None.
          int xButton = ( ( ( int )( long )m.WParam ) >> 16 );
          MouseButtons mouseButton;

          if( xButton == 1 )
            mouseButton = MouseButtons.XButton1;
          else if( xButton == 2 )
            mouseButton = MouseButtons.XButton2;
          else
            mouseButton = MouseButtons.None;

          return DoMouseDown( m.HWnd, mouseButton, screenMousePos, 1 );
        }
        case 0x00A2:
        case 0x0202:
        {
          Point screenMousePos = GetMousePoint( m );

          // Button-up messages are always passed on after forwarding.
          DoMouseUp( m.HWnd, MouseButtons.Left, screenMousePos, 1 );
          break;
        }
        case 0x00A5:
        case 0x0205:
        {
          Point screenMousePos = GetMousePoint( m );

          DoMouseUp( m.HWnd, MouseButtons.Right, screenMousePos, 1 );
          break;
        }
        case 0x00A8:
        case 0x0208:
        {
          Point screenMousePos = GetMousePoint( m );

          DoMouseUp( m.HWnd, MouseButtons.Middle, screenMousePos, 1 );
          break;
        }
        case 0x00AC:
        case 0x020C:
        {
          Point screenMousePos = GetMousePoint( m );
          int xButton = ( ( ( int )( long )m.WParam ) >> 16 );
          MouseButtons mouseButton;

          if( xButton == 1 )
            mouseButton = MouseButtons.XButton1;
          else if( xButton == 2 )
            mouseButton = MouseButtons.XButton2;
          else
            mouseButton = MouseButtons.None;

          DoMouseUp( m.HWnd, mouseButton, screenMousePos, 1 );
          break;
        }
        case 0x00A3:
        case 0x0203:
        {
          Point screenMousePos = GetMousePoint( m );

          // Double-click messages go through DoMouseDown with a click count of 2, which arms the
          // double-click flag for the following button-up.
          return DoMouseDown( m.HWnd, MouseButtons.Left, screenMousePos, 2 );
        }
        case 0x00A6:
        case 0x0206:
        {
          Point screenMousePos = GetMousePoint( m );

          return DoMouseDown( m.HWnd, MouseButtons.Right, screenMousePos, 2 );
        }
        case 0x00A9:
        case 0x0209:
        {
          Point screenMousePos = GetMousePoint( m );

          return DoMouseDown( m.HWnd, MouseButtons.Middle, screenMousePos, 2 );
        }
        case 0x00AD:
        case 0x020D:
        {
          Point screenMousePos = GetMousePoint( m );
          int xButton = ( ( ( int )( long )m.WParam ) >> 16 );
          MouseButtons mouseButton;

          if( xButton == 1 )
            mouseButton = MouseButtons.XButton1;
          else if( xButton == 2 )
            mouseButton = MouseButtons.XButton2;
          else
            mouseButton = MouseButtons.None;

          return DoMouseDown( m.HWnd, mouseButton, screenMousePos, 2 );
        }
      }

      return false;
    }

    static private Point PointToScreen( IntPtr hWnd, int x, int y )
    {
      User32.POINT pos = new User32.POINT( x, y );
      // Mapping to IntPtr.Zero converts from the window's client coordinates to screen
      // coordinates.
      User32.MapWindowPoints( hWnd, IntPtr.Zero, ref pos, 1 );

      return new Point( pos.X, pos.Y );
    }

    // This method returns true if the focus was not lost on the cell editor (due to a grid having moved)

    static private bool DoMouseDown( IntPtr hWnd, MouseButtons button, Point screenMousePos, int clicks )
    {
      bool focusRetained = false;

      // The flag stays set until the next DoMouseUp, which turns that button-up into a double
      // click.
      if( clicks == 2 )
        m_doubleClicked = true;

      if( m_lastMouseMoveForwardedGridControls != null )
      {
        for( int i = 0; i < m_lastMouseMoveForwardedGridControls.Length; i++ )
        {
          GridControl gridControl = m_lastMouseMoveForwardedGridControls[ i ];

          //change crash with a set grid.datasource = null event
          if( gridControl.IsDisposed || gridControl.Disposing )
            continue;

          Point mousePos = gridControl.PointToClient( screenMousePos );
          MouseEventArgs e = new MouseEventArgs( button, clicks, mousePos.X, mousePos.Y, 0 );

          gridControl.DoMouseDown( e );

          // Only the first, innermost grid decides the result: it is true when that grid's root
          // grid has a focused editor and the element under the point is not that editor's cell.
          if( i == 0 )
          {
            MasterGrid parentGrid = gridControl.RootGrid;

            if( parentGrid != null )
            {
              CellEditorManagerCore cellEditorManagerCore = parentGrid.CellEditorManagerCore;

              if( cellEditorManagerCore != null )
              {
                EditorContainer focusedEditor = cellEditorManagerCore.FocusedEditor;

                if( ( focusedEditor != null ) && ( gridControl.GetVisualGridElementAtPoint( mousePos ) != focusedEditor.Cell ) )
                  focusRetained = true;
              }
            }
          }

          // Stops if a nested call into the filter cleared the list during the forwarded
          // mouse-down.
          if( m_lastMouseMoveForwardedGridControls == null )
            break;
        }
      }

      return focusRetained;
    }

    static private void DoMouseUp( IntPtr hWnd, MouseButtons button, Point screenMousePos, int clicks )
    {
      try
      {
        if( m_lastMouseMoveForwardedGridControls != null )
        {
          for( int i = 0; i < m_lastMouseMoveForwardedGridControls.Length; i++ )
          {
            GridControl gridControl = m_lastMouseMoveForwardedGridControls[ i ];

            //change crash with a set grid.datasource = null event
            if( gridControl.IsDisposed || gridControl.Disposing )
              continue;

            Point mousePos = gridControl.PointToClient( screenMousePos );
            MouseEventArgs e;

            // After a double click the grid gets DoubleClick with a two-click argument and then
            // MouseUp with a one-click argument; otherwise it gets Click and then MouseUp, both
            // with one click.
            if( m_doubleClicked )
            {
              e = new MouseEventArgs( button, 2, mousePos.X, mousePos.Y, 0 );
              gridControl.SetMouseClickEventArgs( e );

              gridControl.DoDoubleClick( EventArgs.Empty );

              e = new MouseEventArgs( button, 1, mousePos.X, mousePos.Y, 0 );
            }
            else
            {
              e = new MouseEventArgs( button, 1, mousePos.X, mousePos.Y, 0 );
              gridControl.SetMouseClickEventArgs( e );
              gridControl.DoClick( EventArgs.Empty );
            }

            gridControl.DoMouseUp( e );

            if( m_lastMouseMoveForwardedGridControls == null )
              return;
          }
        }
      }
      finally
      {
        // The flag is cleared on every exit, including when no grid is forwarded to or a handler
        // throws, so one double click never affects a later button-up.
        m_doubleClicked = false;
      }
    }

    static private Point GetMousePoint( Message message )
    {
      // Point(int) takes X from the low word of LParam and Y from the high word.
      int lVal = ( int )( long )message.LParam;
      Point point = new Point( lVal );

      int msg = message.Msg;

      // Non-client messages already carry screen coordinates and are returned as they are; all
      // others hold client coordinates of the target window and are mapped to the screen.
      if( msg == 0x0084 ||// WM_NCHITTEST
          ( msg >= 0x00A0 && msg <= 0x00A9 ) ||// WM_NCMOUSEMOVE -> WM_NCMBUTTONDBLCLK
          ( msg >= 0x00AB && msg <= 0x00AD ) )// WM_NCXBUTTONDOWN -> WM_NCXBUTTONDBLCLK
      {
        return point;
      }

      return PointToScreen( message.HWnd, point.X, point.Y );
    }

    #endregion
  }
}
