/*
 * A public handle for a group of tool windows that share one IToolWindowHost, passing docking,
 * state, selection and ordering requests to that host. Docking and state changes need the host to
 * implement IDockable and otherwise throw NotSupportedException. Once Invalidate clears the host,
 * every public member fails through CheckIfValid, so the handle must not be kept across changes to
 * the group. ToolWindows is cached as a read-only snapshot that is cleared after reordering.
 */
using System;
using System.Drawing;

using Xceed.Utils.Debug;

namespace Xceed.DockingWindows
{
  public sealed class ToolWindowGroup
  {
    #region Public Methods

    public void DockTo( ToolWindow targetWindow, DockPosition position )
    {
      this.CheckIfValid();

      IDockable dockable = m_host as IDockable;
      if( dockable == null )
        throw new NotSupportedException( "This ToolWindowGroup cannot be docked." );

      dockable.DockTo( targetWindow, position );
    }

    public void DockTo( DockTargetHost targetHost, DockPosition position )
    {
      this.CheckIfValid();

      IDockable dockable = m_host as IDockable;
      if( dockable == null )
        throw new NotSupportedException( "This ToolWindowGroup cannot be docked." );

      dockable.DockTo( targetHost, position );
    }

    /// <summary>
    /// A null child is rejected before the host is touched. Clearing m_toolWindows at the end makes
    /// the next ToolWindows read build a snapshot in the new order.
    /// </summary>
    public void SetChildToolWindowIndex( ToolWindow child, int newIndex )
    {
      this.CheckIfValid();

      if( child == null )
        throw new ArgumentNullException( "child" );

      //must store because order is changed by repositionement....
      ToolWindow selectedChild = m_host.SelectedToolWindow;

      m_host.ToolWindows.SetChildIndex( child, newIndex );
      m_host.SelectedToolWindow = selectedChild; //restore after changing the order in m_childWindow array.

      //Invalidate ToolWindows
      m_toolWindows = null;
    }
    #endregion

    #region Internal Constructors

    internal ToolWindowGroup( IToolWindowHost host )
    {
      if( host == null )
        throw new ArgumentNullException( "host" );

      m_host = host;
    }
    #endregion

    #region Internal Methods

    /// <summary>
    /// Assigning State replays the full docking operation for the saved value, so this call can
    /// throw NotSupportedException if the host is not dockable.
    /// </summary>
    internal void Layout()
    {
      // Restore the state saved while the layout was suspended.
      if( m_bLayoutSuspended )
      {
        m_bLayoutSuspended = false;
        this.State = m_savedWindowState;
      }
    }

    /// <summary>
    /// After this call the group is unusable, and no member sets a host again.
    /// </summary>
    internal void Invalidate()
    {
      m_host = null;
    }
    #endregion

    #region Public Properties

    public ToolWindowState State
    {
      get
      {
        this.CheckIfValid();

        // The group reports the state of whichever window is currently selected.
        return m_host.SelectedToolWindow.State;
      }
      set
      {
        this.CheckIfValid();

        IDockable hostAsIDockable = m_host as IDockable;

        if( hostAsIDockable == null )
          throw new NotSupportedException( "This ToolWindowGroup's State cannot be changed." );

        // Docked and Floating go through IDockable, and Floating passes Rectangle.Empty as the
        // bounds. AutoHide has no effect unless the host is a DockedWindow.
        switch( value )
        {
          case ToolWindowState.Docked:
            hostAsIDockable.DockDefault();
            break;

          case ToolWindowState.AutoHide:
            {
              DockedWindow hostAsDockedWindow = m_host as DockedWindow;
              if( hostAsDockedWindow != null )
                hostAsDockedWindow.MakeAutoHide();
            }
            break;

          case ToolWindowState.Floating:
            hostAsIDockable.Float( Rectangle.Empty );
            break;

          default:
            throw new DockingWindowsInternalException( "An unexpected ToolWindowState value was encountered." );
        }
      }
    }

    public ReadOnlyToolWindowCollection ToolWindows
    {
      get
      {
        this.CheckIfValid();

        if( m_toolWindows == null )
          m_toolWindows = m_host.ToolWindows.AsReadOnly;

        return m_toolWindows;
      }
    }

    public ToolWindow SelectedToolWindow
    {
      get
      {
        this.CheckIfValid();

        return m_host.SelectedToolWindow;
      }
      set
      {
        this.CheckIfValid();

        // Check that the ToolWindow is part of this Group
        if( ( value != null ) && ( !m_host.ToolWindows.Contains( value ) ) )
          throw new ArgumentException( "The specified ToolWindow is not part of this group's ToolWindows collection.", "SelectedToolWindow" );

        // A DockedWindow host changes the selection without moving focus, while other hosts use
        // their plain setter. A null value passes the membership check and is passed on unchanged.
        DockedWindow dockedWindow = m_host as DockedWindow;
        if( dockedWindow != null )
          dockedWindow.SetSelectedToolWindowNoFocus( value );
        else
          m_host.SelectedToolWindow = value;
      }
    }
    #endregion

    #region Private Methods

    private void CheckIfValid()
    {
      if( m_host == null )
        throw new InvalidOperationException( "An attempt was made to access a ToolWindowGroup that is no longer valid. It is recommended to always access a ToolWindowGroup via the ToolWindow.ParentGroup property and never cache this property value." );
    }
    #endregion

    #region Private Members

    /// <summary>
    /// Layout is the only member that reads these two fields; it clears the flag and reapplies the
    /// saved state.
    /// </summary>
    private ToolWindowState m_savedWindowState;
    private bool m_bLayoutSuspended = false;

    private IToolWindowHost m_host;
    private ReadOnlyToolWindowCollection m_toolWindows;
    #endregion
  }
}
