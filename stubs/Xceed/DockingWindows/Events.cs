// Stand-in (stubs/Xceed): the docking interfaces, delegates and event types (Xceed.DockingWindows.*) the docking
// windows code calls and the repository lacks. Written from their callers and implementers; called members only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.DockingWindows
{
  internal interface IDockable
  {
    Rectangle FloatingWindowBounds { get; }
    bool DragCanDock { get; }
    bool DragCanFloat { get; }
    bool CanDockTo( Control target );
    void DockDefault();
    void DockTo( DockTargetHost targetHost, DockPosition position );
    void DockTo( ToolWindow targetWindow, DockPosition position );
    void DragBegan();
    void DragEnded();
    void Float( Rectangle screenBounds );
  }

  internal interface IDockTarget
  {
    DockLayoutManager DockLayoutManager { get; }
    bool IsDockingPoint( Point mousePosition, ref Control dockTarget, out DockPosition dockPosition );
  }

  internal interface IToolWindowHost
  {
    ToolWindow SelectedToolWindow { get; set; }
    ToolWindowCollection ToolWindows { get; }
  }

  internal delegate void ToolWindowEventHandler( object sender, ToolWindowEventArgs e );
}

namespace Xceed.DockingWindows.DragHelper
{
  internal delegate void DockEnterEventHandler( object sender, DockEnterEventArgs e );
}

namespace Xceed.DockingWindows.TabbedMdi
{
  public class ShowingMenuEventArgs : CancelEventArgs
  {
    public ShowingMenuEventArgs( ContextMenuStrip menu )
    {
      m_menu = menu;
    }

    public ContextMenuStrip Menu
    {
      get { return m_menu; }
    }

    private ContextMenuStrip m_menu;
  }

  public delegate void ShowingMenuEventHandler( object sender, ShowingMenuEventArgs e );

  public class AddingGroupEventArgs : CancelEventArgs
  {
    public AddingGroupEventArgs( TabbedMdiTabGroup group, int index )
    {
      m_group = group;
      m_index = index;
    }

    public TabbedMdiTabGroup Group { get { return m_group; } }
    public int Index { get { return m_index; } }

    private TabbedMdiTabGroup m_group;
    private int m_index;
  }

  public delegate void AddingGroupEventHandler( object sender, AddingGroupEventArgs e );

  public class GroupAddedEventArgs : EventArgs
  {
    public GroupAddedEventArgs( TabbedMdiTabGroup group, int index )
    {
      m_group = group;
      m_index = index;
    }

    public TabbedMdiTabGroup Group { get { return m_group; } }
    public int Index { get { return m_index; } }

    private TabbedMdiTabGroup m_group;
    private int m_index;
  }

  public delegate void GroupAddedEventHandler( object sender, GroupAddedEventArgs e );

  public class RemovingGroupEventArgs : CancelEventArgs
  {
    public RemovingGroupEventArgs( int index )
    {
      m_index = index;
    }

    public int Index { get { return m_index; } }

    private int m_index;
  }

  public delegate void RemovingGroupEventHandler( object sender, RemovingGroupEventArgs e );

  public class GroupRemovedEventArgs : EventArgs
  {
    public GroupRemovedEventArgs( int index )
    {
      m_index = index;
    }

    public int Index { get { return m_index; } }

    private int m_index;
  }

  public delegate void GroupRemovedEventHandler( object sender, GroupRemovedEventArgs e );

  public class GroupSelectedEventArgs : EventArgs
  {
    public GroupSelectedEventArgs( TabbedMdiTabGroup group )
    {
      m_group = group;
    }

    public TabbedMdiTabGroup Group { get { return m_group; } }

    private TabbedMdiTabGroup m_group;
  }

  public delegate void GroupSelectedEventHandler( object sender, GroupSelectedEventArgs e );

  public class FormSelectedEventArgs : EventArgs
  {
    public FormSelectedEventArgs( TabbedMdiTabGroup group, Form form )
    {
      m_group = group;
      m_form = form;
    }

    public TabbedMdiTabGroup Group { get { return m_group; } }
    public Form Form { get { return m_form; } }

    private TabbedMdiTabGroup m_group;
    private Form m_form;
  }

  public delegate void FormSelectedEventHandler( object sender, FormSelectedEventArgs e );
}
