// Stand-in (stubs/Xceed): the docking classes the docking code (036/037) creates and the repository lacks: the
// layouts' LayoutableCollection, the auto-hide tab strip and its tabs, the tabbed-MDI tab (MdiChildTab) and form
// collection, the window subclasses of the tabbed MDI manager, and the Ctrl+Tab window list (CtrlTabForm).
// Written from their callers; called members only.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Xceed.DockingWindows.TabbedMdi;
using Xceed.DockingWindows.TabStrip;

namespace Xceed.DockingWindows.Layout
{
  /// <summary>A list of layoutables (the items a layouter places, or the chain of parents of one).</summary>
  public class LayoutableCollection : CollectionBase
  {
    public LayoutableCollection()
    {
    }

    public int Add( ILayoutable layoutable )
    {
      return this.InnerList.Add( layoutable );
    }

    public void AddRange( ICollection layoutables )
    {
      this.InnerList.AddRange( layoutables );
    }

    public void Insert( int index, ILayoutable layoutable )
    {
      this.InnerList.Insert( index, layoutable );
    }

    public void Remove( ILayoutable layoutable )
    {
      this.InnerList.Remove( layoutable );
    }

    public bool Contains( ILayoutable layoutable )
    {
      return this.InnerList.Contains( layoutable );
    }

    public int IndexOf( ILayoutable layoutable )
    {
      return this.InnerList.IndexOf( layoutable );
    }

    public ILayoutable this[ int index ]
    {
      get { return (ILayoutable)this.InnerList[ index ]; }
      set { this.InnerList[ index ] = value; }
    }

    public bool IsEmpty
    {
      get { return this.Count == 0; }
    }
  }
}

namespace Xceed.DockingWindows
{
  /// <summary>The tab strip of an auto-hide bar: vertical on the left and right edges, tabs showing only their image until selected.</summary>
  internal class AutoHideTabStrip : Xceed.DockingWindows.TabStrip.TabStrip
  {
    public AutoHideTabStrip( AutoHidePosition position )
    {
      m_position = position;

      bool vertical = ( position == AutoHidePosition.Left ) || ( position == AutoHidePosition.Right );
      this.Orientation = vertical ? Orientation.Vertical : Orientation.Horizontal;
      this.CollapseUnselectedTabs = true;
      this.FitMode = FitMode.Shrink;
      this.Kind = TabStripKind.DockedWindowGroup;
      this.ContentPosition = ( position == AutoHidePosition.Bottom || position == AutoHidePosition.Right ) ? ContentPosition.Bottom : ContentPosition.Top;

      switch( position )
      {
        case AutoHidePosition.Left: this.Dock = DockStyle.Left; this.Width = 22; break;
        case AutoHidePosition.Right: this.Dock = DockStyle.Right; this.Width = 22; break;
        case AutoHidePosition.Top: this.Dock = DockStyle.Top; this.Height = 22; break;
        default: this.Dock = DockStyle.Bottom; this.Height = 22; break;
      }
    }

    public AutoHidePosition Position
    {
      get { return m_position; }
    }

    private AutoHidePosition m_position;
  }

  /// <summary>The tab of a tool window on an auto-hide bar; pressing it does not focus the window (hovering shows it).</summary>
  internal class AutoHideToolWindowTab : ToolWindowTab
  {
    public AutoHideToolWindowTab( ToolWindow toolWindow, Xceed.DockingWindows.TabStrip.TabStrip tabStrip )
      : base( toolWindow, tabStrip )
    {
    }

    protected override bool FocusToolWindowOnMouseDown
    {
      get { return false; }
    }
  }

  /// <summary>
  /// The Ctrl+Tab window list shared by the docking and tabbed-MDI managers: while Ctrl is held, Ctrl+Tab shows the
  /// tool windows and MDI children (the managers fill the lists), Tab moves the selection, and releasing Ctrl picks the
  /// selected entry (DockingSelect or MdiSelect).
  /// </summary>
  internal class CtrlTabForm : Form, IMessageFilter
  {
    private CtrlTabForm()
    {
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.Manual;
      this.ControlBox = false;
      this.KeyPreview = true;

      m_dockingList = new CtrlTabList();
      m_dockingList.Dock = DockStyle.Left;
      m_dockingList.ItemClick += new EventHandler( this.DockingList_ItemClick );

      m_mdiList = new CtrlTabList();
      m_mdiList.Dock = DockStyle.Fill;
      m_mdiList.ItemClick += new EventHandler( this.MdiList_ItemClick );

      this.Controls.Add( m_mdiList );
      this.Controls.Add( m_dockingList );
      this.Size = new Size( 360, 240 );

      Application.AddMessageFilter( this );
    }

    public static CtrlTabForm Instanse
    {
      get
      {
        if( s_instance == null || s_instance.IsDisposed )
          s_instance = new CtrlTabForm();
        return s_instance;
      }
    }

    public event EventHandler NeedFillDockingList;
    public event EventHandler NeedFillMdiList;
    public event EventHandler NeedLocation;
    public event EventHandler DockingSelect;
    public event EventHandler MdiSelect;

    public CtrlTabList DockingList { get { return m_dockingList; } }
    public CtrlTabList MdiList { get { return m_mdiList; } }

    public bool ShowDockingList
    {
      get { return m_showDockingList; }
      set { m_showDockingList = value; }
    }

    public bool ShowMdiList
    {
      get { return m_showMdiList; }
      set { m_showMdiList = value; }
    }

    /// <summary>Opens the list (filled by the managers), with the next entry after the current one selected.</summary>
    internal void ShowList( bool forward )
    {
      if( !m_showDockingList && !m_showMdiList )
        return;

      if( m_showDockingList && this.NeedFillDockingList != null )
        this.NeedFillDockingList( this, EventArgs.Empty );
      if( m_showMdiList && this.NeedFillMdiList != null )
        this.NeedFillMdiList( this, EventArgs.Empty );

      m_dockingList.Visible = m_showDockingList;
      m_mdiList.Visible = m_showMdiList;

      CtrlTabList list = ( m_showMdiList && m_mdiList.Items.Count > 0 ) ? m_mdiList : m_dockingList;
      if( list.Items.Count == 0 )
        return;

      list.SelectedItem = list.Items[ Math.Min( 1, list.Items.Count - 1 ) ];
      m_activeList = list;

      if( this.NeedLocation != null )
        this.NeedLocation( this, EventArgs.Empty );

      this.Show();
    }

    /// <summary>Closes the list and picks its selected entry.</summary>
    internal void Commit()
    {
      if( !this.Visible )
        return;

      this.Hide();

      if( m_activeList == null || m_activeList.SelectedItem == null )
        return;

      if( m_activeList == m_mdiList )
      {
        if( this.MdiSelect != null )
          this.MdiSelect( this, EventArgs.Empty );
      }
      else if( this.DockingSelect != null )
      {
        this.DockingSelect( this, EventArgs.Empty );
      }
    }

    private void DockingList_ItemClick( object sender, EventArgs e )
    {
      m_activeList = m_dockingList;
      this.Commit();
    }

    private void MdiList_ItemClick( object sender, EventArgs e )
    {
      m_activeList = m_mdiList;
      this.Commit();
    }

    bool IMessageFilter.PreFilterMessage( ref Message m )
    {
      const int WM_KEYDOWN = 0x0100;
      const int WM_KEYUP = 0x0101;

      if( m.Msg == WM_KEYDOWN && (Keys)( (int)m.WParam & 0xFFFF ) == Keys.Tab && ( Control.ModifierKeys & Keys.Control ) == Keys.Control )
      {
        bool forward = ( Control.ModifierKeys & Keys.Shift ) == 0;
        if( this.Visible && m_activeList != null )
        {
          if( forward )
            m_activeList.NextSelect();
          else
            m_activeList.PreviusSelect();
          return true;
        }

        if( m_showDockingList || m_showMdiList )
        {
          this.ShowList( forward );
          return this.Visible;
        }
      }
      else if( m.Msg == WM_KEYUP && (Keys)( (int)m.WParam & 0xFFFF ) == Keys.ControlKey && this.Visible )
      {
        this.Commit();
        return true;
      }

      return false;
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
        Application.RemoveMessageFilter( this );
      base.Dispose( disposing );
    }

    private static CtrlTabForm s_instance;
    private CtrlTabList m_dockingList;
    private CtrlTabList m_mdiList;
    private CtrlTabList m_activeList;
    private bool m_showDockingList;
    private bool m_showMdiList;
  }
}

namespace Xceed.DockingWindows.TabbedMdi
{
  /// <summary>The tab of an MDI child in a tabbed MDI group; it shows the form's text and icon.</summary>
  internal class MdiChildTab : Tab
  {
    public MdiChildTab( Form mdiChild, Xceed.DockingWindows.TabStrip.TabStrip tabStrip )
      : base( tabStrip )
    {
      if( mdiChild == null )
        throw new ArgumentNullException( "mdiChild" );

      m_mdiChild = mdiChild;
      this.Text = mdiChild.Text;
      if( mdiChild.Icon != null && mdiChild.ShowIcon )
        this.Image = mdiChild.Icon.ToBitmap();
    }

    public Form MdiChild
    {
      get { return m_mdiChild; }
    }

    private Form m_mdiChild;
  }

  /// <summary>The MDI children of a tab group, in tab order.</summary>
  public class MdiFormCollection : CollectionBase
  {
    public MdiFormCollection( TabbedMdiTabGroup group )
    {
      m_group = group;
    }

    public TabbedMdiTabGroup Group
    {
      get { return m_group; }
    }

    public int Add( Form form ) { return this.InnerList.Add( form ); }
    public void Insert( int index, Form form ) { this.InnerList.Insert( index, form ); }
    public void Remove( Form form ) { this.InnerList.Remove( form ); }
    public bool Contains( Form form ) { return this.InnerList.Contains( form ); }
    public int IndexOf( Form form ) { return this.InnerList.IndexOf( form ); }

    public Form this[ int index ]
    {
      get { return (Form)this.InnerList[ index ]; }
    }

    private TabbedMdiTabGroup m_group;
  }

  /// <summary>Follows the MDI container form's window through handle re-creation while the manager listens to it.</summary>
  internal class HostFormNativeWindow : NativeWindow
  {
    public HostFormNativeWindow( Form hostForm )
    {
      m_hostForm = hostForm;
      m_hostForm.HandleCreated += new EventHandler( this.HostForm_HandleCreated );
      m_hostForm.HandleDestroyed += new EventHandler( this.HostForm_HandleDestroyed );
      if( m_hostForm.IsHandleCreated )
        this.AssignHandle( m_hostForm.Handle );
    }

    private void HostForm_HandleCreated( object sender, EventArgs e )
    {
      this.AssignHandle( m_hostForm.Handle );
    }

    private void HostForm_HandleDestroyed( object sender, EventArgs e )
    {
      this.ReleaseHandle();
    }

    public void StopListening()
    {
      m_hostForm.HandleCreated -= new EventHandler( this.HostForm_HandleCreated );
      m_hostForm.HandleDestroyed -= new EventHandler( this.HostForm_HandleDestroyed );
      this.ReleaseHandle();
    }

    private Form m_hostForm;
  }

  /// <summary>
  /// Subclasses the MDI client while tab groups place the children: the MDI Tile, Cascade and Arrange-icons commands
  /// would move the children out of their groups, so they are ignored.
  /// </summary>
  internal class MdiClientNativeWindow : NativeWindow
  {
    public MdiClientNativeWindow( MdiClient mdiClient )
    {
      if( mdiClient.IsHandleCreated )
        this.AssignHandle( mdiClient.Handle );
    }

    protected override void WndProc( ref Message m )
    {
      const int WM_MDICASCADE = 0x0227;
      const int WM_MDITILE = 0x0226;
      const int WM_MDIICONARRANGE = 0x0228;

      if( m.Msg == WM_MDICASCADE || m.Msg == WM_MDITILE || m.Msg == WM_MDIICONARRANGE )
      {
        m.Result = IntPtr.Zero;
        return;
      }

      base.WndProc( ref m );
    }
  }

  /// <summary>
  /// Watches the tabbed MDI children: a tabbed child is never maximized or minimized (its group sets its bounds), and
  /// its tab follows its text.
  /// </summary>
  internal class MdiFormNativeWindowManager
  {
    public MdiFormNativeWindowManager( TabbedMdiManager manager )
    {
      m_manager = manager;
    }

    public void StartListening( Form form )
    {
      if( m_forms.Contains( form ) )
        return;

      m_forms[ form ] = null;
      form.TextChanged += new EventHandler( this.Form_TextChanged );
      form.Resize += new EventHandler( this.Form_Resize );
    }

    public void StopListening( Form form )
    {
      if( !m_forms.Contains( form ) )
        return;

      m_forms.Remove( form );
      form.TextChanged -= new EventHandler( this.Form_TextChanged );
      form.Resize -= new EventHandler( this.Form_Resize );
    }

    public void StopListening()
    {
      foreach( Form form in new ArrayList( m_forms.Keys ) )
        this.StopListening( form );
    }

    private void Form_TextChanged( object sender, EventArgs e )
    {
      Form form = (Form)sender;
      MdiChildTab tab = m_manager.GetTabAtForm( form );
      if( tab != null )
        tab.Text = form.Text;
    }

    private void Form_Resize( object sender, EventArgs e )
    {
      Form form = (Form)sender;
      if( form.WindowState != FormWindowState.Normal )
        form.WindowState = FormWindowState.Normal;
    }

    private TabbedMdiManager m_manager;
    private Hashtable m_forms = new Hashtable();
  }
}
