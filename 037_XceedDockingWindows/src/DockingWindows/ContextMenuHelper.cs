/*
 * Builds and shows the right-click menu that moves a docking window between floating, docked, MDI
 * document and auto-hide states, or hides it. The five menu items are created once in the
 * constructor and kept in a table keyed by their resource names. Each Show clears the menu,
 * re-adds the items the layout manager allows, ticks the one matching the clicked control's type
 * and remembers that control. Item clicks then apply the chosen state, or hide, through the
 * remembered control, and closing the menu clears every tick so the next Show starts unmarked.
 */
using System;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace Xceed.DockingWindows
{
  internal class ContextMenuHelper : IDisposable
  {
    /// <summary>
    /// Each key both fetches the item's localized text through ResourceManagerExt and indexes the
    /// item in m_htContextMenuItems.
    /// </summary>
    private const string c_floatingItem = "ContextMenuFloating";
    private const string c_dockableItem = "ContextMenuDockable";
    private const string c_autoHideItem = "ContextMenuAutoHide";
    private const string c_hideItem = "ContextMenuHide";
    private const string c_mdiItem = "ContextMenuMdiDocument";

    #region PUBLIC METHODS
    public ContextMenuHelper()
    {
      InitContextMenu();
    }

    /// <summary>
    /// Without a layout manager only the MDI document item is ever added, because the other four
    /// depend on its Allow flags.
    /// </summary>
    public ContextMenuHelper( DockLayoutManager dockLayoutManager )
      : this()
    {
      m_dockManager = dockLayoutManager;
    }

    #endregion

    #region PUBLIC PROPERTIES
    public Control Control
    {
      get { return m_control; }
    }

    /// <summary>
    /// Only enables or disables the MDI item; FillMenuItems still adds it to every menu.
    /// </summary>
    public bool MdiEnabled
    {
      get { return m_bIsMdiEnabled; }
      set
      {
        if( value != m_bIsMdiEnabled )
        {
          m_bIsMdiEnabled = value;
          ((ToolStripMenuItem) m_htContextMenuItems[c_mdiItem]).Enabled = m_bIsMdiEnabled;
        }
      }
    }
    #endregion

    #region PRIVATE METHODS
    /// <summary>
    /// Items are added in a fixed order: floating, docked, MDI, auto-hide, hide. The tick goes to
    /// the first type that matches, checked as MdiChildWindow, then FloatingWindow, then
    /// DockedWindow; a control of none of these gets no tick. The control stored here is the one
    /// the click handlers later act on.
    /// </summary>
    internal void FillMenuItems( Control control, ContextMenuStrip contextMenu )
    {
      m_control = control;

      if( m_dockManager != null && m_dockManager.AllowFloating )
        contextMenu.Items.Add( (ToolStripItem) m_htContextMenuItems[ c_floatingItem ] );

      if( m_dockManager != null && m_dockManager.AllowDocking )
        contextMenu.Items.Add( (ToolStripItem) m_htContextMenuItems[ c_dockableItem ] );

      contextMenu.Items.Add( (ToolStripItem) m_htContextMenuItems[c_mdiItem] );

      if( m_dockManager != null && m_dockManager.AllowAutoHide )
        contextMenu.Items.Add( (ToolStripItem) m_htContextMenuItems[ c_autoHideItem ] );

      if( m_dockManager != null && m_dockManager.AllowHide )
        contextMenu.Items.Add( (ToolStripItem) m_htContextMenuItems[ c_hideItem ] );

      MdiChildWindow mdiWindow = control as MdiChildWindow;
      if( mdiWindow != null )
      {
        ((ToolStripMenuItem) m_htContextMenuItems[ c_mdiItem ]).Checked = true;
        return;
      }

      FloatingWindow floatingWindow = control as FloatingWindow;
      if( floatingWindow != null )
      {
        ((ToolStripMenuItem) m_htContextMenuItems[ c_floatingItem ]).Checked = true;
        return;
      }

      DockedWindow dockedWindow = control as DockedWindow;
      if( dockedWindow != null )
        ((ToolStripMenuItem) m_htContextMenuItems[ c_dockableItem ]).Checked = true;
    }

    public void Show( Control control, Point mousePos )
    {
      // Clearing first removes the items added by the previous Show, so the shared items are not
      // listed twice; after Dispose the menu is null, so Show must not be called then.
      m_contextMenu.Items.Clear();
      FillMenuItems( control, m_contextMenu );
      m_contextMenu.Show( mousePos );
    }

    /// <summary>
    /// Ticks set by FillMenuItems stay on the shared items, so they are reset here when the menu
    /// closes.
    /// </summary>
    private void OnContextMenuClosed( object sender, ToolStripDropDownClosedEventArgs e )
    {
        foreach (DictionaryEntry menuItem in m_htContextMenuItems)
           ((ToolStripMenuItem) menuItem.Value).Checked = false;
    }

    private void hideItem_Click( object sender, EventArgs e )
    {
      HideWindow ();
    }


    private void autoHideItem_Click( object sender, EventArgs e )
    {
      SetState( ToolWindowState.AutoHide );
    }

    private void mdiItem_Click( object sender, EventArgs e )
    {
      SetState( ToolWindowState.Mdi );
    }

    private void dockableItem_Click( object sender, EventArgs e )
    {
      SetState( ToolWindowState.Docked );
    }

    private void floatingItem_Click( object sender, EventArgs e )
    {
      SetState( ToolWindowState.Floating );
    }

    /// <summary>
    /// Each item is built once and reused by every Show; between calls only its Checked state and
    /// its presence in the menu change.
    /// </summary>
    private void InitContextMenu()
    {
      ToolStripMenuItem menuItem = new ToolStripMenuItem();
      menuItem.Text = ResourceManagerExt.GetString( c_floatingItem );
      menuItem.Click += new EventHandler( this.floatingItem_Click );
      m_htContextMenuItems[ c_floatingItem ] = menuItem;

      menuItem = new ToolStripMenuItem();
      menuItem.Text = ResourceManagerExt.GetString( c_dockableItem );
      menuItem.Click += new EventHandler( this.dockableItem_Click );
      m_htContextMenuItems[ c_dockableItem ] = menuItem;

      menuItem = new ToolStripMenuItem();
      menuItem.Text = ResourceManagerExt.GetString( c_mdiItem );
      menuItem.Click += new EventHandler( this.mdiItem_Click );
      m_htContextMenuItems[ c_mdiItem ] = menuItem;

      menuItem = new ToolStripMenuItem();
      menuItem.Text = ResourceManagerExt.GetString( c_autoHideItem );
      menuItem.Click += new EventHandler( this.autoHideItem_Click );
      m_htContextMenuItems[ c_autoHideItem ] = menuItem;

      menuItem = new ToolStripMenuItem();
      menuItem.Text = ResourceManagerExt.GetString( c_hideItem );
      menuItem.Click += new EventHandler( this.hideItem_Click );
      m_htContextMenuItems[ c_hideItem ] = menuItem;
      
      m_contextMenu.Closed += new ToolStripDropDownClosedEventHandler( OnContextMenuClosed );
    }

    /// <summary>
    /// Tries three lookups in turn and stops at the first that finds a tool window to hide: the
    /// selected window of an IToolWindowHost, the active window of a FloatingWindow, then the tool
    /// window behind the selected tab of a DockedWindowTabStrip. If none applies, nothing happens.
    /// </summary>
    private void HideWindow ()
    {
      IToolWindowHost toolWindowHost = m_control as IToolWindowHost;
      bool changed = false;
      if( toolWindowHost != null )
      {
        if( toolWindowHost.SelectedToolWindow != null )
      {
        toolWindowHost.SelectedToolWindow.ToolWindowVisible = false;
          changed = true;
        }
      }

      if( !changed )
      {
        FloatingWindow floatingWindow = m_control as FloatingWindow;
        if( floatingWindow != null )
        {
          // Only the active tool window is hidden, not the whole floating window.
          ToolWindow tw = floatingWindow.GetActiveToolWindow();

          if( tw != null )
          {
            tw.ToolWindowVisible = false;
            changed = true;
          }
        }
      }

      if( !changed )
      {
        DockedWindowTabStrip dockedWindowTabStrip = m_control as DockedWindowTabStrip;
        if( dockedWindowTabStrip != null )
        {
          DockedToolWindowTab dt = dockedWindowTabStrip.SelectedTab as DockedToolWindowTab;
          if( dt != null && dt.ToolWindow != null )
          {
       dt.ToolWindow.ToolWindowVisible = false;
            changed = true;
          }
     }
      }
    }

    /// <summary>
    /// Follows the same three lookups as HideWindow, except that a FloatingWindow receives the
    /// state as a whole through its own SetState rather than through one tool window.
    /// </summary>
    private void SetState( ToolWindowState state )
    {
      IToolWindowHost toolWindowHost = m_control as IToolWindowHost;
      bool changed = false;

      if( toolWindowHost != null )
      {
        if( toolWindowHost.SelectedToolWindow != null )
        {
        toolWindowHost.SelectedToolWindow.State = state;
          changed = true;
      }
      }

      if( !changed )
      {
        FloatingWindow floatingWindow = m_control as FloatingWindow;
        if( floatingWindow != null )
        {
          floatingWindow.SetState( state );
          changed = true;
        }
      }

      if( !changed )
      {
        DockedWindowTabStrip dockedWindowTabStrip = m_control as DockedWindowTabStrip;
        if( dockedWindowTabStrip != null )
        {
          DockedToolWindowTab dt = dockedWindowTabStrip.SelectedTab as DockedToolWindowTab;
          if( dt != null && dt.ToolWindow != null )
          {
       dt.ToolWindow.State = state;
            changed = true;
          }
     }
      }
    }

    #endregion

    #region PRIVATE FIELDS

    private Control m_control;
    private DockLayoutManager m_dockManager;
    /// <summary>
    /// True by default, matching a new item's Enabled state, so the setter touches the item only
    /// when the value actually changes.
    /// </summary>
    private bool m_bIsMdiEnabled = true;

    private Hashtable m_htContextMenuItems = new Hashtable();
    private ContextMenuStrip m_contextMenu = new ContextMenuStrip();

    #endregion

    #region IDisposable Members

    /// <summary>
    /// The items are removed from the menu before it is disposed, and m_control is dropped so the
    /// helper no longer refers to any window.
    /// </summary>
    public void Dispose()
    {
      m_htContextMenuItems.Clear();
      m_contextMenu.Items.Clear();
      m_contextMenu.Dispose();
      m_contextMenu = null;
      m_control = null;
    }

    #endregion

  }
}
