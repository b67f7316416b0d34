/*
 * Hosts a user control and moves it between four layouts under a DockLayoutManager: floating,
 * docked, auto-hide and MDI child. Moves go through the State property and the private
 * SetState/ClearState pair. ClearState detaches the window from the host of its current state, and
 * SetState creates or reuses the matching host, adds the window to it and raises StateChanged.
 * Until SetDockLayoutManager has parented the control and set m_stateInitialized, SetState only
 * records the state. SuspendSizeChanged/ResumeSizeChanged and
 * SuspendVisibleChangedRising/ResumeVisibleChangedRising are nesting counters that batch
 * notifications and must be called in pairs. Optional property values and event handlers live in
 * lazily created hashtables keyed by static objects.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using Xceed.Utils.Collections;
using System.Xml;
using System.Security.Permissions;
using Xceed.Utils.Win32;
using System.ComponentModel.Design.Serialization;

namespace Xceed.DockingWindows
{
  /// <summary>
  /// Kept out of the toolbox, and implements IDockable so the drag-and-dock code can ask it whether
  /// and how it may dock or float.
  /// </summary>
  [ToolboxItem( false )]
  public class ToolWindow : UserControl, IDockable
  {
    [EditorBrowsable( EditorBrowsableState.Never ) ]
    public ToolWindow()
    {
      // The license check runs only outside design time, so the designer can create instances
      // without it.
      if( LicenseManager.UsageMode != LicenseUsageMode.Designtime )
      {
        Licenser.VerifyLicense();
      }

      // The logical visibility starts equal to Visible, so the first OnVisibleChanged only reports
      // a real change.
      m_bToolWindowVisible = this.Visible;
    }

    public ToolWindow( string key )
      : this()
    {
      // A key is required. The parameterless constructor leaves m_key as an empty string until a
      // key is assigned.
      if( key == null )
        throw new ArgumentNullException( "key" );

      if( key.Length == 0 )
        throw new ArgumentException( "A key must be provided.", "key" );

      m_key = key;
    }

    public ToolWindow( string key, Image image )
      : this( key )
    {
      this.Image = image;
    }

    /// <summary>
    /// Chains through the (control, key) constructor, so the key and the control are validated and
    /// the control is hosted before the image is set.
    /// </summary>
    public ToolWindow( Control control, string key, Image image )
      : this( control, key )
    {
      this.Image = image;
    }

    public ToolWindow( Control control, string key )
      : this( key )
    {
      if( control == null )
        throw new ArgumentNullException( "control" );

      // A ToolWindow cannot be hosted as the content of another ToolWindow.
      if( control is ToolWindow )
        throw new ArgumentException( "The specified control to be hosted in the ToolWindow cannot be a ToolWindow.", "control" );

      // Fill makes the hosted control take the whole client area of the tool window.
      control.Dock = DockStyle.Fill;
      this.Controls.Add( control );
    }

    protected override void Dispose( bool disposing )
    {
      // When disposing managed resources, the window takes itself out of its manager's collection
      // so the manager no longer holds a disposed control.
      if( disposing && this.DockLayoutManager != null )
      {
        this.DockLayoutManager.ToolWindows.Remove( this );
      }

      base.Dispose( disposing );
    }


    #region Closed Event

    [Description( "Raised when a ToolWindow is closed." )]
    public event EventHandler Closed;

    /// <summary>
    /// This is protected internal, so host classes in the same assembly can raise Closed when they
    /// close the window.
    /// </summary>
    protected internal virtual void OnClosed( EventArgs e )
    {
      if( this.Closed != null )
      {
        this.Closed( this, e );
      }
    }

    #endregion

    #region ToolWindowSizeChanged Event

    [Description( "Raised when the size of the tool window is changed." )]
    public event EventHandler ToolWindowSizeChanged;

    /// <summary>
    /// This is a nesting counter. The first suspend stores the current Size, and while the count is
    /// above zero OnSizeChanged stays silent. Example: suspend twice, resize from 200x100 to
    /// 250x100 and back to 200x100, then resume twice. The final size equals the stored one, so no
    /// event is raised.
    /// </summary>
    protected internal void SuspendSizeChanged()
    {
      if( m_suspendSizeChagedRisingCount == 0 )
      {
        m_storedWindowSize = this.Size;
      }

      m_suspendSizeChagedRisingCount++;
    }

    /// <summary>
    /// An extra resume at count zero is ignored, so the count never goes negative. Only the last
    /// resume compares sizes, and it raises at most one event.
    /// </summary>
    protected internal void ResumeSizeChanged()
    {
      if( m_suspendSizeChagedRisingCount > 0 )
      {
        m_suspendSizeChagedRisingCount--;

        if( ( m_suspendSizeChagedRisingCount == 0 ) && ( m_storedWindowSize != this.Size ) )
        {
          OnToolWindowSizeChanged();
        }
      }
    }

    /// <summary>
    /// The base runs first, so SizeChanged subscribers are notified before ToolWindowSizeChanged.
    /// </summary>
    protected override void OnSizeChanged( EventArgs e )
    {
      base.OnSizeChanged( e );

      if( m_suspendSizeChagedRisingCount == 0 )
      {
        OnToolWindowSizeChanged();
      }
    }

    protected virtual void OnToolWindowSizeChanged()
    {
      if( this.ToolWindowSizeChanged != null )
      {
        this.ToolWindowSizeChanged( this, EventArgs.Empty );
      }
    }

    #endregion

    #region ToolWindowVisible Property

    /// <summary>
    /// This is the logical visibility, which is kept in step with Visible in both directions.
    /// Setting the same value does nothing and raises no event.
    /// </summary>
    [Category( "Appearance" )]
    [Description( "Indicates if the tool window is visible." )]
    public bool ToolWindowVisible
    {
      get
      {
        return m_bToolWindowVisible;
      }
      set
      {
        if( value != m_bToolWindowVisible )
        {
          m_bToolWindowVisible = value;
          this.OnToolWindowVisibleChanged();
        }
      }
    }

    protected virtual void OnToolWindowVisibleChanged()
    {
      // The flag tells OnVisibleChanged that this method is changing Visible, so that method does
      // not write the value back. If the change came from Visible in the first place, Visible is
      // not assigned again, which breaks the loop between the two properties.
      m_bIsToolWindowVisibleChanging = true;
      if( !m_bIsVisibleChaning )
      {
        this.Visible = m_bToolWindowVisible;
      }
      m_bIsToolWindowVisibleChanging = false;

      // The event is raised after the flag is cleared, so a handler that changes Visible is
      // mirrored normally.
      this.RaiseToolWindowVisibleChanged();
    }

    /// <summary>
    /// Changes to Visible are copied into ToolWindowVisible, except while visibility syncing is
    /// suspended or while OnToolWindowVisibleChanged is the one setting Visible.
    /// </summary>
    protected override void OnVisibleChanged( EventArgs e )
    {
      base.OnVisibleChanged( e );

      m_bIsVisibleChaning = true;
      if( !this.IsVisibleChangedSuspended && !m_bIsToolWindowVisibleChanging )
      {
        this.ToolWindowVisible = this.Visible;
      }
      m_bIsVisibleChaning = false;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ToolWindowVisible property is changed." )]
    public event EventHandler ToolWindowVisibleChanged;
    private void RaiseToolWindowVisibleChanged()
    {
      if( this.ToolWindowVisibleChanged != null )
      {
        this.ToolWindowVisibleChanged( this, EventArgs.Empty );
      }
    }
    private bool m_bToolWindowVisible;
    /// <summary>
    /// True only while OnToolWindowVisibleChanged assigns Visible.
    /// </summary>
    private bool m_bIsToolWindowVisibleChanging;
    /// <summary>
    /// True while a Visible value is being copied into ToolWindowVisible. It stops that copy from
    /// being pushed back into Visible.
    /// </summary>
    private bool m_bIsVisibleChaning;
    #endregion

    #region IsVisibleChangedSuspended Property
    internal bool IsVisibleChangedSuspended
    {
      get
      {
        return m_suspendedVisibleChangedCount > 0;
      }
    }

    /// <summary>
    /// Nesting counter. While it is above zero, changes to Visible are not copied into
    /// ToolWindowVisible.
    /// </summary>
    internal void SuspendVisibleChangedRising()
    {
      m_suspendedVisibleChangedCount++;
    }

    /// <summary>
    /// Only the last resume copies Visible into ToolWindowVisible, once, using whatever value
    /// Visible ended with. The guard flag stops the setter from assigning Visible again during that
    /// copy. An unmatched resume does nothing.
    /// </summary>
    internal void ResumeVisibleChangedRising()
    {
      if( m_suspendedVisibleChangedCount > 0 )
      {
        m_bIsVisibleChaning = true;
        m_suspendedVisibleChangedCount--;

        if( m_suspendedVisibleChangedCount == 0 )
        {
          this.ToolWindowVisible = this.Visible;
        }
        m_bIsVisibleChaning = false;
      }
    }
    #endregion

    #region Dock Property

    /// <summary>
    /// Hidden from the property grid and from code completion, because SetDockLayoutManager sets
    /// Dock to Fill itself.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    new public DockStyle Dock
    {
      get
      {
        return base.Dock;
      }
      set
      {
        base.Dock = value;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    new public event EventHandler DockChanged
    {
      add
      {
        base.DockChanged += value;
      }
      remove
      {
        base.DockChanged -= value;
      }
    }
    #endregion

    #region Text Property

    /// <summary>
    /// The attributes make Text show in the property grid, be serialized by the designer and accept
    /// data binding. Changes reach the host captions through OnTextChanged.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    [Browsable( true )]
    [EditorBrowsable( EditorBrowsableState.Always )]
    [Bindable( true )]
    public override string Text
    {
      get
      {
        return base.Text;
      }
      set
      {
        base.Text = value;
      }
    }

    #endregion

    #region State Property

    /// <summary>
    /// Assigning the current state does nothing. Any other value goes through SetState without
    /// preventClearState, so the window is first detached from the host of its old state.
    /// </summary>
    [Category( "Appearance" )]
    [Description( "The state of the ToolWindow." )]
    public ToolWindowState State
    {
      get
      {
        return m_currentState;
      }
      set
      {
        if( m_currentState == value )
          return;

        this.SetState( value, false );
      }
    }

    /// <summary>
    /// ResetState and ShouldSerializeState compare against this value, and a subclass may override
    /// it.
    /// </summary>
    protected virtual ToolWindowState DefaultState
    {
      get
      {
        return ToolWindowState.Floating;
      }
    }

    public void ResetState()
    {
      this.State = this.DefaultState;
    }

    /// <summary>
    /// The designer finds this method and ResetState through the ShouldSerialize/Reset naming
    /// convention.
    /// </summary>
    private bool ShouldSerializeState()
    {
      return ( m_currentState != this.DefaultState );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the State property is changed." )]
    public event EventHandler StateChanged;

    protected virtual void OnStateChanged( EventArgs e )
    {
      if( this.StateChanged != null )
      {
        this.StateChanged( this, e );
      }
    }
    #endregion

    #region BorderColor Property

    /// <summary>
    /// A border color is stored in the sparse property table only after it has been set. When no
    /// entry exists, DefaultBorderColor is used.
    /// </summary>
    private static readonly object BorderColorPropertyKey = new object();

    [Category( "Appearance" )]
    [Description( "The color of the ToolWindow's border." )]
    public Color BorderColor
    {
      get
      {
        object value = this.GetPropertyValue( ToolWindow.BorderColorPropertyKey );

        if( value != null )
          return ( Color )value;
        else
          return this.DefaultBorderColor;
      }
      set
      {
        // When nothing is stored, GetPropertyValue returns null and Equals is false. The first
        // assignment is therefore always stored, even when it equals the default, and after that
        // ShouldSerializeBorderColor reports true.
        if( value.Equals( this.GetPropertyValue( ToolWindow.BorderColorPropertyKey ) ) )
          return;

        this.SetPropertyValue( ToolWindow.BorderColorPropertyKey, value );
        // UpdateStyles rebuilds the window styles from CreateParams, so WS_BORDER follows the new
        // color before the event is raised.
        this.UpdateStyles();

        this.OnBorderColorChanged( EventArgs.Empty );
      }
    }

    protected virtual Color DefaultBorderColor
    {
      get
      {
        return SystemColors.ControlDark;
      }
    }

    /// <summary>
    /// Acts only when a color was stored. It then removes the entry, restyles and raises
    /// BorderColorChanged.
    /// </summary>
    public void ResetBorderColor()
    {
      if( this.IsPropertyDefined( ToolWindow.BorderColorPropertyKey ) )
      {
        this.RemovePropertyValue( ToolWindow.BorderColorPropertyKey );
        this.UpdateStyles();

        this.OnBorderColorChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeBorderColor()
    {
      return this.IsPropertyDefined( ToolWindow.BorderColorPropertyKey );
    }

    /// <summary>
    /// Handlers for this event are kept in m_events under this key rather than in a field, so the
    /// table is only allocated when a handler is added.
    /// </summary>
    private static readonly object BorderColorChangedEventKey = new object();

    [Description( "Raised when the value of the BorderColor property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler BorderColorChanged
    {
      add
      {
        this.AddEventHandler( ToolWindow.BorderColorChangedEventKey, value );
      }
      remove
      {
        this.RemoveEventHandler( ToolWindow.BorderColorChangedEventKey, value );
      }
    }

    protected virtual void OnBorderColorChanged( EventArgs e )
    {
      this.RaiseEvent( ToolWindow.BorderColorChangedEventKey, e );
    }
    #endregion

    #region Image Property

    /// <summary>
    /// Same sparse storage as BorderColor. The getter falls back to DefaultImage, which is null
    /// here.
    /// </summary>
    private static readonly object ImagePropertyKey = new object();

    [Description( "The image displayed in the ToolWindow's tab." )]
    [Category( "Appearance" )]
    public Image Image
    {
      get
      {
        object value = this.GetPropertyValue( ToolWindow.ImagePropertyKey );

        if( value != null )
          return ( Image )value;
        else
          return this.DefaultImage;
      }
      set
      {
        // Assigning null means reset, so null is never stored.
        if( value == null )
        {
          this.ResetImage();
          return;
        }

        if( value.Equals( this.GetPropertyValue( ToolWindow.ImagePropertyKey ) ) )
          return;

        this.SetPropertyValue( ToolWindow.ImagePropertyKey, value );

        this.OnImageChanged( EventArgs.Empty );

        // The tab is updated after the event and receives the resolved Image, which can be the
        // default.
        if( this.Tab != null )
        {
          this.Tab.Image = this.Image;
        }
      }
    }

    protected virtual Image DefaultImage
    {
      get
      {
        return null;
      }
    }

    public void ResetImage()
    {
      if( this.IsPropertyDefined( ToolWindow.ImagePropertyKey ) )
      {
        this.RemovePropertyValue( ToolWindow.ImagePropertyKey );

        this.OnImageChanged( EventArgs.Empty );

        if( this.Tab != null )
        {
          this.Tab.Image = this.Image;
        }
      }
    }

    private bool ShouldSerializeImage()
    {
      return this.IsPropertyDefined( ToolWindow.ImagePropertyKey );
    }

    private static readonly object ImageChangedEventKey = new object();

    [Description( "Raised when the value of the Image property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ImageChanged
    {
      add
      {
        this.AddEventHandler( ToolWindow.ImageChangedEventKey, value );
      }
      remove
      {
        this.RemoveEventHandler( ToolWindow.ImageChangedEventKey, value );
      }
    }

    protected virtual void OnImageChanged( EventArgs e )
    {
      this.RaiseEvent( ToolWindow.ImageChangedEventKey, e );
    }
    #endregion

    #region ParentGroup Property

    /// <summary>
    /// SetParentGroupHost creates a new group on every state change. The value is null while the
    /// window sits in no host or is an MDI child.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public ToolWindowGroup ParentGroup
    {
      get
      {
        if( m_parentGroup == null )
        {
          return null;
        }

        return m_parentGroup;
      }
    }

    internal bool IsValidParentGroup
    {
      get
      {
        return ( m_parentGroup != null );
      }
    }
    #endregion

    #region Key Property

    /// <summary>
    /// Renaming is refused while the window is in its manager's ToolWindows collection. It has to
    /// leave that collection to be renamed.
    /// </summary>
    [Description( "The ToolWindow's unique key." )]
    [Category( "Data" )]
    public string Key
    {
      get
      {
        return m_key;
      }
      set
      {
        if( value == null )
          throw new ArgumentNullException( "Key" );

        if( value.Length == 0 )
          throw new ArgumentException( "Key cannot be an empty string", "Key" );

        if( this.DockLayoutManager != null && this.DockLayoutManager.ToolWindows.Contains( this ) )
          throw new InvalidOperationException( "An attempt was made to change a ToolWindow's Key while the ToolWindow is being managed by a DockLayoutManager." );

        m_key = value;
      }
    }

    #endregion

    #region DockLayoutManager Property

    [Description( "The ToolWindow's associated DockLayoutManager." )]
    [Category( "Host" )]
    public DockLayoutManager DockLayoutManager
    {
      get
      {
        return m_mainDockManager;
      }
    }
    #endregion

    #region FloatingWindowBounds Property

    /// <summary>
    /// The getter refreshes the cached bounds from the live floating window, so user moves and
    /// resizes are reflected. The setter updates the cache and any live window. When no floating
    /// window exists, SetState uses the cached bounds for the next one it creates.
    /// </summary>
    [Description( "The bounds of a ToolWindow when it is in a floating state." )]
    [Category( "Appearance" )]
    public Rectangle FloatingWindowBounds
    {
      get
      {
        if( this.FloatingWindow != null )
        {
          m_floatingWindowBounds = this.FloatingWindow.Bounds;
        }
        return m_floatingWindowBounds;
      }
      set
      {
        if( m_floatingWindowBounds == value )
          return;

        m_floatingWindowBounds = value;

        if( this.FloatingWindow != null )
        {
          this.FloatingWindow.Bounds = m_floatingWindowBounds;
        }
      }
    }
    #endregion

    #region Activate method

    /// <summary>
    /// m_activating stays true for the whole call, and finally clears it even if an exception is
    /// thrown. Setting Visible can pass through SetVisibleCore into SetState. The flag keeps that
    /// AutoHide branch from collapsing the auto-hide window that this method is about to expand.
    /// </summary>
    public void Activate()
    {
      try
      {
        m_activating = true;
        // can change the ToolWindowVisible property...
        this.Visible = true;

        // A tabbed host selects the window's tab. An MDI window without a tab activates its child
        // form instead.
        if( this.Tab != null )
        {
          this.Tab.Selected = true;
        }
        else if( ( this.State == Xceed.DockingWindows.ToolWindowState.Mdi )
          && ( m_mdiChildWindow != null ) )
        {
          m_mdiChildWindow.Activate();
        }
        // Expand is called when the state is AutoHide and an auto-hide window exists for that
        // state.
        if( ( this.State == ToolWindowState.AutoHide ) && ( m_autoHideWindow != null ) )
        {
          m_autoHideWindow.Expand();
        }

        // Focus comes last, after the host is shown. OnEnter then marks this window as the
        // manager's active window.
        this.Focus();
      }
      finally
      {
        m_activating = false;
      }

    }
    #endregion

    #region DockTo method

    /// <summary>
    /// With DockPosition.Group the window joins the target's existing docked or floating host. With
    /// any other position the current host is dropped, and the target's host is passed to SetState,
    /// which builds a new host placed relative to it. AutoHide always joins the target's auto-hide
    /// window. Mdi ignores the position. The window takes the target's state.
    /// </summary>
    public void DockTo( ToolWindow targetWindow, DockPosition position )
    {
      if( targetWindow == null )
        throw new ArgumentNullException( "targetWindow" );

      if( this.DockLayoutManager == null )
        throw new InvalidOperationException( "An attempt was made to perform an operation on a ToolWindow that has not yet been added to a DockLayoutManager's ToolWindows collection." );

      // Since the window will not keep the same group node, we have to clear it.
      this.ClearState();

      Control targetHost = null;
      FloatingWindow targetFloatingWindow = null;

      // Set the appropriate docking window for the target ToolWindow state
      switch( targetWindow.State )
      {
        case ToolWindowState.Docked:
          if( position == DockPosition.Group )
          {
            this.SetDockedWindow( targetWindow.m_dockedWindow );
          }
          else
          {
            targetHost = targetWindow.m_dockedWindow;
            this.SetDockedWindow( null );
          }
          break;

        case ToolWindowState.Floating:
          if( position == DockPosition.Group )
          {
            this.SetFloatingDockedWindow( targetWindow.m_floatingDockedWindow );
          }
          else
          {
            targetHost = targetWindow.m_floatingDockedWindow;
            // A floating target also passes its FloatingWindow, so the new floating host goes into
            // that form instead of a new one.
            targetFloatingWindow = targetWindow.FloatingWindow;
            this.SetFloatingDockedWindow( null );
          }
          break;

        case ToolWindowState.AutoHide:
          this.SetAutoHideWindow( targetWindow.m_autoHideWindow );
          break;

        case ToolWindowState.Mdi:
          // The window is moved to Mdi through the State setter before the shared SetState call
          // below, which reuses the MdiChildWindow if one was created here.
          this.State = ToolWindowState.Mdi;
          break;

        default:
          throw new DockingWindowsInternalException( "An unexpected ToolWindowState value was encountered." );
      }

      // preventClearState is true because ClearState already ran at the top of this method.
      this.SetState( targetWindow.State, true, targetHost, position, targetFloatingWindow );
    }

    /// <summary>
    /// Docks into a new DockedWindow placed against the manager's ClientHost, or against no target
    /// for any other DockTargetHost value. Group is refused because there is no existing host to
    /// join. Both suspensions wrap the move, so the intermediate hides and resizes raise at most
    /// one event of each kind. They are resumed in reverse order.
    /// </summary>
    public void DockTo( Xceed.DockingWindows.DockTargetHost targetHost, DockPosition position )
    {
      if( position == DockPosition.Group )
        throw new ArgumentOutOfRangeException( "position", position, "DockPosition.Group is not allowed by DockToClientHost." );

      if( this.DockLayoutManager == null )
        throw new InvalidOperationException( "An attempt was made to perform an operation on a ToolWindow that has not yet been added to a DockLayoutManager's ToolWindows collection." );

      this.SuspendVisibleChangedRising();
      this.SuspendSizeChanged();
      this.ClearState();

      // Dropping the current docked host makes SetState create a new one at the requested
      // position.
      this.SetDockedWindow( null );
      this.SetState(
        ToolWindowState.Docked
        , true
        , (targetHost == DockTargetHost.ClientHost) ? this.DockLayoutManager.ClientHost : null
        , position
        , null );

      this.ResumeSizeChanged();
      this.ResumeVisibleChangedRising();
    }
    #endregion

    #region IDockable implementation

    /// <summary>
    /// The only refusal is docking onto itself.
    /// </summary>
    bool IDockable.CanDockTo( Control target )
    {
      // Cannot dock to itself!!!
      return ( this != target );
    }

    /// <summary>
    /// When the window already has a docked host (HasBeenDocked), it returns to it. Otherwise
    /// SetState builds a new DockedWindow with no target at DockPosition.Left. If the window is
    /// already docked, nothing happens.
    /// </summary>
    void IDockable.DockDefault()
    {
      this.SuspendSizeChanged();
      this.SuspendVisibleChangedRising();

      this.State = ToolWindowState.Docked;

      this.ResumeVisibleChangedRising();
      this.ResumeSizeChanged();
    }

    /// <summary>
    /// Empty bounds go through State, which reuses the previous floating host if there is one.
    /// Non-empty bounds always get a new floating window with those bounds.
    /// </summary>
    void IDockable.Float( Rectangle screenBounds )
    {
      this.SuspendVisibleChangedRising();
      if( screenBounds.IsEmpty )
      {
        this.State = ToolWindowState.Floating;
      }
      else
      {
        // To have the correct size when inserted into a floating window.
        this.FloatToNewWindow( screenBounds );
      }
      this.ResumeVisibleChangedRising();
    }

    /// <summary>
    /// The window is detached and its floating host dropped, so SetState has to build a new
    /// FloatingWindow.
    /// </summary>
    private void FloatToNewWindow( Rectangle screenBounds )
    {
      // Since the window will not keep the same group node, we have to clear it.
      this.ClearState();
      this.SetFloatingDockedWindow( null );

      if( !screenBounds.IsEmpty )
      {
        // SetState copies m_floatingWindowBounds into the new FloatingWindow. A non-empty location
        // also switches it to manual positioning.
        this.FloatingWindowBounds = screenBounds;
      }

      this.SetState( ToolWindowState.Floating, true );
    }

    /// <summary>
    /// Both drag properties read the manager, so they expect the window to be attached to one.
    /// </summary>
    bool IDockable.DragCanDock
    {
      get
      {
        return this.DockLayoutManager.AllowDocking;
      }
    }

    bool IDockable.DragCanFloat
    {
      get
      {
        return this.DockLayoutManager.AllowFloating;
      }
    }

    Rectangle IDockable.FloatingWindowBounds
    {
      get
      {
        return this.FloatingWindowBounds;
      }
    }



    /// <summary>
    /// Dragging needs no preparation or cleanup here.
    /// </summary>
    void IDockable.DragBegan()
    {
    }

    void IDockable.DragEnded()
    {
    }
    #endregion

    /// <summary>
    /// WS_BORDER is added or removed according to HasBorder. UpdateStyles calls this again when the
    /// border color changes.
    /// </summary>
    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams Result = base.CreateParams;

        if( this.HasBorder )
        {
          Result.Style |= 0x00800000; // WS_BORDER
        }
        else
        {
          Result.Style &= ~0x00800000; // WS_BORDER
        }

        return Result;
      }
    }

    /// <summary>
    /// An empty or Transparent color means no border. For example, setting BorderColor to
    /// Color.Transparent removes the frame and the custom painting.
    /// </summary>
    private bool HasBorder
    {
      get
      {
        Color borderColor = this.BorderColor;

        return ( !borderColor.IsEmpty && ( borderColor != Color.Transparent ) );
      }
    }

    /// <summary>
    /// For WM_NCPAINT with a border, default painting runs first, and then a one-pixel rectangle in
    /// BorderColor is drawn over the frame through the window DC. The window DC's origin is the
    /// window's top-left corner, so X and Y are zeroed. DrawRectangle includes the right and bottom
    /// edges, so a 200x100 window gets the rectangle 0,0,199,99. The early return skips the second
    /// base call, and finally releases the DC. If no DC is obtained, the message is handled by the
    /// base only.
    /// </summary>
    [SecurityPermission( SecurityAction.LinkDemand, UnmanagedCode = true )]
    [SecurityPermission( SecurityAction.InheritanceDemand, UnmanagedCode = true )]
    protected override void WndProc( ref Message m )
    {
      if( ( m.Msg == Constants.WM_NCPAINT ) && this.HasBorder )
      {
        IntPtr dc = User32.GetWindowDC( m.HWnd );

        if( dc != IntPtr.Zero )
        {
          try
          {
            // Processes the message as usual
            base.WndProc( ref m );

            using( Graphics gr = Graphics.FromHdc( dc ) )
            {
              User32.RECT windowRectangle = new Xceed.Utils.Win32.User32.RECT();
              User32.GetWindowRect( m.HWnd, out windowRectangle );
              Rectangle bounds = windowRectangle.ToRectangle();

              bounds.X = 0;
              bounds.Y = 0;
              bounds.Width -= 1;
              bounds.Height -= 1;

              using( Pen pen = new Pen( this.BorderColor ) )
              {
                gr.DrawRectangle( pen, bounds );
              }
            }

            return;
          }
          finally
          {
            User32.ReleaseDC( m.HWnd, dc );
          }
        }
      }

      base.WndProc( ref m );
    }

    /// <summary>
    /// Tab moves between the hosted controls that are tab stops, including nested ones, and wraps
    /// around at the ends. Focus therefore stays inside the tool window.
    /// </summary>
    protected override bool ProcessTabKey( bool forward )
    {
      return this.SelectNextControl( this.ActiveControl, forward, true, true, true );
    }

    /// <summary>
    /// The manager is told this window is active before the base raises Enter.
    /// </summary>
    protected override void OnEnter( EventArgs e )
    {
      if( m_mainDockManager != null )
      {
        m_mainDockManager.SetActiveToolWindow( this );
      }
      base.OnEnter( e );
    }

    /// <summary>
    /// The manager's active window is cleared only when this window is logically visible, so hiding
    /// a focused window does not clear it here.
    /// </summary>
    protected override void OnLeave( EventArgs e )
    {
      if( this.ToolWindowVisible && m_mainDockManager != null )
      {
        m_mainDockManager.SetActiveToolWindow( null );
      }
      base.OnLeave( e );
    }

    /// <summary>
    /// Each docked, floating or auto-hide host takes the text as its caption only when this window
    /// is that host's selected window. A grouped host therefore shows the title of its selected
    /// tab. The MDI child and the tab always follow.
    /// </summary>
    protected override void OnTextChanged( EventArgs e )
    {
      if( ( m_floatingDockedWindow != null ) && ( m_floatingDockedWindow.SelectedToolWindow == this ) )
      {
        m_floatingDockedWindow.Text = this.Text;
      }

      if( ( m_dockedWindow != null ) && ( m_dockedWindow.SelectedToolWindow == this ) )
      {
        m_dockedWindow.Text = this.Text;
      }

      if( ( m_autoHideWindow != null ) && ( m_autoHideWindow.SelectedToolWindow == this ) )
      {
        m_autoHideWindow.Text = this.Text;
      }

      if( m_mdiChildWindow != null )
      {
        m_mdiChildWindow.Text = this.Text;
      }

      if( this.Tab != null )
      {
        this.Tab.Text = this.Text;
      }

      base.OnTextChanged( e );
    }

    /// <summary>
    /// m_selfVisible records the requested visibility, independent of parent controls, and SaveXml
    /// writes it.
    /// </summary>
    protected override void SetVisibleCore( bool value )
    {
      m_selfVisible = value;

      base.SetVisibleCore( value );

      // The initial value of m_currentState, ToolWindowState.Floating, is already the default.
      // We don't want to manifest UI elements prematurely.
      // Not initializing the state here, we cause the ToolWindow to become hidden until the real docked size is allocated by the host when it first materializes
      // otherwise, ToolWindow is sometimes visible early (Ex when loading a Layout file, causing Flicker, etc)

      if( !m_stateInitialized )
        return;

      // When the tool window is hidden by the winForms engine, we clear its state.
      // Ex: User clicks on the close button in the corner of the DockedWindow. 
      // We also need to do this in order for the model to work below.
      try
      {
        m_settingVisibility = true;

        // Hiding detaches the window from its host but keeps m_currentState. Showing again runs
        // SetState with that state, which rebuilds or reuses the host. SettingVisibility exposes
        // this window of time to other classes.
        if( !value )
        {
          this.ClearState();
        }
        else
        {
          this.SetState( m_currentState, false );
        }
      }
      finally
      {
        m_settingVisibility = false;
      }
    }

    /// <summary>
    /// After the first layout, size changes are forwarded through SetSize so the host is resized to
    /// fit. Masking with Size leaves None for calls that only move the window, so those are not
    /// forwarded.
    /// </summary>
    protected override void SetBoundsCore( int x, int y, int width, int height, BoundsSpecified specified )
    {
      base.SetBoundsCore( x,
        y,
        width,
        height,
        specified );

      // when the DockLayouManager initializes the ToolWindow with FloatingWindowBounds, it is set to empty.
      // we only want to call SetSize once the ToolWindow has been properly layed out at least once,
      // and not with arbitrary, intermediate values while it was added to a container, which the user doesn't control.
      if( m_layoutedOnce )
      {
        switch( specified & BoundsSpecified.Size )
        {
          case BoundsSpecified.Width:
          case BoundsSpecified.Height:
          case BoundsSpecified.Size:
            this.SetSize( width, height );
            break;
        }
      }
    }

    /// <summary>
    /// Marks that a real layout has happened. From then on, SetBoundsCore forwards size changes.
    /// </summary>
    protected override void OnLayout( LayoutEventArgs e )
    {
      base.OnLayout( e );

      m_layoutedOnce = true;
    }

    internal bool SettingVisibility
    {
      get
      {
        return m_settingVisibility;
      }
    }

    /// <summary>
    /// The getter refreshes the cache from the live auto-hide window while in AutoHide. The setter
    /// pushes the size to that window and asks the manager to lay out again, so it needs an
    /// attached manager.
    /// </summary>
    internal Size AutoHideSize
    {
      get
      {
        // Always keep the most updated size in m_autoHideSize.
        if( ( this.State == ToolWindowState.AutoHide )
           && ( m_autoHideWindow != null ) )
        {
          m_autoHideSize = m_autoHideWindow.Size;
        }

        return m_autoHideSize;
      }
      set
      {
        if( m_autoHideSize == value )
          return;

        m_autoHideSize = value;

        if( ( this.State == ToolWindowState.AutoHide )
          && ( m_autoHideWindow != null ) )
        {
          m_autoHideWindow.Size = m_autoHideSize;
        }

        this.DockLayoutManager.UpdateLayout();
      }
    }

    /// <summary>
    /// ClearState leaves docked and floating hosts referenced, so these properties report whether
    /// returning to that state would reuse an earlier host.
    /// </summary>
    internal bool HasBeenDocked
    {
      get
      {
        return ( m_dockedWindow != null );
      }
    }

    internal bool HasBeenFloating
    {
      get
      {
        return ( m_floatingDockedWindow != null );
      }
    }

    /// <summary>
    /// A floating window is reached only through the floating host. Without one, the result is
    /// null.
    /// </summary>
    internal FloatingWindow FloatingWindow
    {
      get
      {
        if( m_floatingDockedWindow != null )
          return m_floatingDockedWindow.FloatingWindow;

        return null;
      }
    }

    internal ToolWindowTab Tab
    {
      get
      {
        return m_tab;
      }
      set
      {
        m_tab = value;
      }
    }

    /// <summary>
    /// Left and Right count as horizontal here. When the orientation flips, the dimension that
    /// applies is capped at half the manager's dock rectangle. Example: a dock rectangle of
    /// 1000x600 and an auto-hide size of 800x250 moving from Top to Left gives a width of
    /// Math.Min(800, 500) = 500, so the size becomes 500x250.
    /// </summary>
    internal AutoHidePosition AutoHidePosition
    {
      get
      {
        return m_autoHidePosition;
      }
      set
      {
        if( m_autoHidePosition == value )
          return;

        bool wasHorizontal = (
          ( m_autoHidePosition == AutoHidePosition.Left )
          || ( m_autoHidePosition == Xceed.DockingWindows.AutoHidePosition.Right ) );

        bool isHorizontal = (
          ( value == AutoHidePosition.Left )
          || ( value == Xceed.DockingWindows.AutoHidePosition.Right ) );

        m_autoHidePosition = value;

        if( wasHorizontal != isHorizontal )
        {
          Size size = this.AutoHideSize;
          Size maxSize = this.DockLayoutManager.DockRectangle.Size;
          if( isHorizontal )
          {
            size.Width = Math.Min( size.Width, maxSize.Width / 2 );
          }
          else
          {
            size.Height = Math.Min( size.Height, maxSize.Height / 2 );
          }
          this.AutoHideSize = size;
        }
      }
    }

    /// <summary>
    /// Detaches the window and drops all three host references. m_currentState is unchanged, so a
    /// later SetState rebuilds from scratch.
    /// </summary>
    internal void Reset()
    {
      ClearState();

      SetDockedWindow( null );
      SetFloatingDockedWindow( null );
      SetAutoHideWindow( null );
    }

    /// <summary>
    /// The order matters. The old manager's hosts are released and the window is unparented before
    /// the swap. For a new manager, the window is filled into its DockHost, then m_stateInitialized
    /// is set, and only then is the recorded state replayed. A state assigned before attachment
    /// takes effect here. Passing null only detaches the window.
    /// </summary>
    internal void SetDockLayoutManager( DockLayoutManager dockManager )
    {
      if( m_mainDockManager == dockManager )
        return;

      if( ( dockManager != null ) && ( dockManager.DockHost == null ) )
      {
        throw new DockingWindowsInternalException( "A ToolWindow is being added to a DockLayoutManager that has a null DockHost." );
      }

      if( m_mainDockManager != null )
      {
        this.Reset();
        m_stateInitialized = false;
        this.Parent = null;
      }

      m_mainDockManager = dockManager;

      if( m_mainDockManager != null )
      {
        // This state must be set in advance so it is kept across DockLayoutManager changes.
        this.Dock = DockStyle.Fill;

        this.Parent = m_mainDockManager.DockHost;

        m_stateInitialized = true;
        this.SetState( m_currentState, false );
      }
    }

    /// <summary>
    /// Writes one ToolWindow element with the key, width and height only for a non-empty size, and
    /// state and visibility unless nameOnly is set. Visibility comes from m_selfVisible, so a
    /// window hidden only because its parent is hidden is saved as True. Example: &lt;ToolWindow
    /// key="k" state="Docked" visible="True" /&gt;.
    /// </summary>
    internal void SaveXml( XmlWriter writer, bool nameOnly, Size sizeToSave )
    {
      writer.WriteStartElement( "ToolWindow" );

      writer.WriteAttributeString( "key", this.Key );

      if( !sizeToSave.IsEmpty )
      {
        writer.WriteAttributeString( "width", sizeToSave.Width.ToString() );
        writer.WriteAttributeString( "height", sizeToSave.Height.ToString() );
      }

      if( !nameOnly )
      {
        writer.WriteAttributeString( "state", this.State.ToString() );
        writer.WriteAttributeString( "visible", m_selfVisible.ToString() );
      }

      writer.WriteEndElement();
    }

    /// <summary>
    /// Hosts are reference counted. The old host loses this window from its list and is released
    /// before the new host is AddRef'd. Passing the current host does nothing, so counts are not
    /// taken twice.
    /// </summary>
    internal void SetDockedWindow( DockedWindow dockedWindow )
    {
      if( m_dockedWindow == dockedWindow )
        return;

      if( m_dockedWindow != null )
      {
        if( m_dockedWindow.ToolWindows.Contains( this ) )
        {
          m_dockedWindow.ToolWindows.Remove( this );
        }
        m_dockedWindow.Release( this );
      }

      m_dockedWindow = dockedWindow;

      if( m_dockedWindow != null )
      {
        m_dockedWindow.AddRef( this );
      }
    }

    /// <summary>
    /// Also keeps the manager's ToolWindows collection in step: the window leaves the old host's
    /// manager and is added to the new host's manager. A new host must have a manager.
    /// </summary>
    internal void SetFloatingDockedWindow( DockedWindowFloating floatingDockedWindow )
    {
      if( m_floatingDockedWindow == floatingDockedWindow )
        return;

      if( m_floatingDockedWindow != null )
      {
        if( ( m_floatingDockedWindow.DockLayoutManager != null ) && ( m_floatingDockedWindow.DockLayoutManager.ToolWindows.Contains( this ) ) )
        {
          m_floatingDockedWindow.DockLayoutManager.ToolWindows.Remove( this );
        }

        if( m_floatingDockedWindow.ToolWindows.Contains( this ) )
        {
          m_floatingDockedWindow.ToolWindows.Remove( this );
        }
        m_floatingDockedWindow.Release( this );
      }

      m_floatingDockedWindow = floatingDockedWindow;

      if( m_floatingDockedWindow != null )
      {
        m_floatingDockedWindow.AddRef( this );

        if( !m_floatingDockedWindow.DockLayoutManager.ToolWindows.Contains( this ) )
        {
          m_floatingDockedWindow.DockLayoutManager.ToolWindows.Add( this );
        }
      }
    }

    /// <summary>
    /// True when the auto-hide host is collapsed or shows a different window. False when there is
    /// no auto-hide host.
    /// </summary>
    public bool Collapsed
    {
      get
      {
        bool collapsed = ( ( m_autoHideWindow != null ) && ( m_autoHideWindow.Collapsed ) );
        if( !collapsed && ( m_autoHideWindow != null ) )
          collapsed = ( this != m_autoHideWindow.SelectedToolWindow );
        return collapsed;
      }
    }

    /// <summary>
    /// Same release-then-AddRef pattern as SetDockedWindow. Auto-hide hosts are counted without
    /// passing the window.
    /// </summary>
    internal void SetAutoHideWindow( AutoHideWindow autoHideWindow )
    {
      if( m_autoHideWindow == autoHideWindow )
        return;

      if( m_autoHideWindow != null )
      {
        if( m_autoHideWindow.ToolWindows.Contains( this ) )
        {
          m_autoHideWindow.ToolWindows.Remove( this );
        }

        m_autoHideWindow.Release();
      }

      m_autoHideWindow = autoHideWindow;

      if( m_autoHideWindow != null )
      {
        m_autoHideWindow.AddRef();
      }
    }

    /// <summary>
    /// Defaults are no dock target, DockPosition.Left and no existing floating window.
    /// </summary>
    internal void SetState( ToolWindowState state, bool preventClearState )
    {
      this.SetState( state, preventClearState, null, DockPosition.Left, null );
    }

    /// <summary>
    /// Before initialization, only the state is recorded and StateChanged is raised. After it, size
    /// events are held back while the old host is detached (unless the state is unchanged or
    /// detaching is prevented), the host for the new state is created or reused, the parent group
    /// is rebuilt and the window is added to the host's list. StateChanged is raised only when the
    /// state really changed.
    /// </summary>
    private void SetState( ToolWindowState state, bool preventClearState, Control dockTarget, DockPosition dockPosition, FloatingWindow floatingWindow )
    {
      if( m_stateInitialized )
      {
        this.SuspendSizeChanged();

        if( m_mainDockManager == null )
          throw new DockingWindowsInternalException( "An attempt was made to activate the state of a ToolWindow that has not been associated with a DockLayoutManager." );

        if( !preventClearState && ( m_currentState != state ) )
        {
          this.ClearState();
        }

        // If the state is the same. 
        // We have nothing to clear, just the content to adapt to the new state.
        switch( state )
        {
          case ToolWindowState.Floating:
            if( m_floatingDockedWindow == null )
            {
              if( floatingWindow == null )
              {
                // The new form is owned by the form containing DockHost and uses the cached
                // bounds. An empty location leaves the default start position, so the default
                // bounds give the startup size at the system-chosen place.
                floatingWindow = new Xceed.DockingWindows.FloatingWindow( m_mainDockManager.DockHost.FindForm(), this.DockLayoutManager );
                floatingWindow.Bounds = m_floatingWindowBounds;

                if( !m_floatingWindowBounds.Location.IsEmpty )
                {
                  floatingWindow.StartPosition = FormStartPosition.Manual;
                }
              }
              this.SetFloatingDockedWindow( new DockedWindowFloating( floatingWindow, dockTarget, dockPosition ) );
            }

            this.SetParentGroupHost( this.m_floatingDockedWindow );

            if( !m_floatingDockedWindow.ToolWindows.Contains( this ) )
            {
              m_floatingDockedWindow.ToolWindows.Add( this );
            }
            break;

          case ToolWindowState.Docked:
            if( m_dockedWindow == null )
            {
              this.SetDockedWindow( new DockedWindow( this.DockLayoutManager, dockTarget, dockPosition ) );
            }

            this.SetParentGroupHost( this.m_dockedWindow );

            if( !m_dockedWindow.ToolWindows.Contains( this ) )
            {
              m_dockedWindow.ToolWindows.Add( this );
            }
            break;

          case ToolWindowState.AutoHide:
            if( m_autoHideWindow == null )
            {
              // Uses the remembered AutoHideSize, 300x300 by default. A zero width or height is
              // replaced by 300.
              AutoHideWindow autoHideWindow = new AutoHideWindow( this.DockLayoutManager, this.AutoHidePosition );
              autoHideWindow.Size = this.AutoHideSize;
              if( autoHideWindow.Width == 0 )
              {
                autoHideWindow.Width = 300;
              }
              if( autoHideWindow.Height == 0 )
              {
                autoHideWindow.Height = 300;
              }
              this.SetAutoHideWindow( autoHideWindow );
            }

            this.SetParentGroupHost( m_autoHideWindow );

            if( !m_autoHideWindow.ToolWindows.Contains( this ) )
            {
              m_autoHideWindow.ToolWindows.Add( this );
            }

            // Hide the auto-hide window if it was not visible
            if( !m_activating && !m_autoHideWindow.ContainsFocus )
            {
              this.DockLayoutManager.SetCurrentVisibleAutoHideWindow( null, true );
            }
            break;

          case ToolWindowState.Mdi:
            // Find the MdiHost
            Form mdiHost = null;
            // The MDI parent is the form containing the main manager's ClientHost. If none is
            // found, no child is shown, but the state is still recorded as Mdi.
            if( ( this.DockLayoutManager != null ) && ( this.DockLayoutManager.MainDockManager != null ) )
            {
              Control clientHost = this.DockLayoutManager.MainDockManager.ClientHost;
              if( clientHost != null )
              {
                // the MdiHost is the ClientHost's FindForm.
                mdiHost = clientHost.FindForm();
              }
            }
            if( mdiHost != null )
            {
              if( !mdiHost.IsMdiContainer )
                throw new ArgumentException( "Hosted form should be MdiContainer for Mdi scenario" );

              if( m_mdiChildWindow == null )
              {
                m_mdiChildWindow = new MdiChildWindow( this );
              }

              m_mdiChildWindow.Text = this.Text;
              m_mdiChildWindow.MdiParent = mdiHost;
              m_mdiChildWindow.Show();
            }
            break;

          default:
            throw new ArgumentOutOfRangeException( "state", state, "The state parameter is not a valid ToolWindowState enum value." );

        }

        // Resumed only after the host is built, so the rebuild raises at most one size event.
        this.ResumeSizeChanged();
      }

      bool bStateChanged = ( m_currentState != state );
      m_currentState = state;

      if( bStateChanged )
      {
        this.OnStateChanged( EventArgs.Empty );
      }

    }

    /// <summary>
    /// The window leaves only the host of its current state. Docked and floating hosts stay
    /// referenced for reuse. The auto-hide host is released. The MDI child is closed with
    /// IsClosingInternally set around Close and then dropped. m_currentState is not changed here.
    /// </summary>
    private void ClearState()
    {
      this.SetParentGroupHost( null );

      switch( m_currentState )
      {
        case ToolWindowState.Floating:
          if( m_floatingDockedWindow != null )
          {
            m_floatingDockedWindow.ToolWindows.Remove( this );
          }
          break;

        case ToolWindowState.Docked:
          if( m_dockedWindow != null )
          {
            m_dockedWindow.ToolWindows.Remove( this );
          }
          break;

        case ToolWindowState.AutoHide:
          if( m_autoHideWindow != null )
          {
            m_autoHideWindow.ToolWindows.Remove( this );
            this.SetAutoHideWindow( null );
          }
          break;

        case ToolWindowState.Mdi:
          if( ( m_mdiChildWindow != null ) && !m_mdiChildWindow.IsDisposed )
          {
            m_mdiChildWindow.Controls.Remove( this );
            m_mdiChildWindow.IsClosingInternally = true;
            m_mdiChildWindow.Close();
            m_mdiChildWindow.IsClosingInternally = false;
            m_mdiChildWindow = null;
          }
          break;

        default:
          throw new DockingWindowsInternalException( "m_currentState is currently assigned an invalid ToolWindowState enum value." );
      }
    }

    /// <summary>
    /// The old group is invalidated before it is dropped, and a new group wraps the new host.
    /// Passing null leaves the window without a group.
    /// </summary>
    private void SetParentGroupHost( IToolWindowHost parentGroupHost )
    {
      if( m_parentGroup != null )
      {
        m_parentGroup.Invalidate();
        m_parentGroup = null;
      }

      if( parentGroupHost != null )
      {
        m_parentGroup = new ToolWindowGroup( parentGroupHost );
      }
    }

    private void SetSize( int width, int height )
    {
      this.SetSize( new Size( width, height ) );
    }

    /// <summary>
    /// Converts the tool window size into a host size with GetSizeFromToolWindowSize and applies it
    /// through the manager for docked and floating hosts, or through AutoHideSize. The MDI child
    /// gets the size directly. When the host for the current state is missing, nothing happens.
    /// </summary>
    private void SetSize( Size size )
    {
      switch( m_currentState )
      {
        case ToolWindowState.Floating:
          {
            FloatingWindow floatingWindow = this.FloatingWindow;
            if( floatingWindow == null )
              return;

            floatingWindow.DockLayoutManager.SetDockedWindowSize(
              m_floatingDockedWindow
              , m_floatingDockedWindow.GetSizeFromToolWindowSize( size ) );
          }
          break;

        case ToolWindowState.Docked:
          {
            if( m_dockedWindow == null )
              return;

            this.DockLayoutManager.SetDockedWindowSize(
              m_dockedWindow
              , m_dockedWindow.GetSizeFromToolWindowSize( size ) );
          }
          break;

        case ToolWindowState.AutoHide:
          {
            if( m_autoHideWindow == null )
              return;

            this.AutoHideSize = m_autoHideWindow.GetSizeFromToolWindowSize( size );
          }
          break;

        case ToolWindowState.Mdi:
          {
            if( m_mdiChildWindow == null )
              return;

            m_mdiChildWindow.Size = size;
          }
          break;

        default:
          throw new DockingWindowsInternalException( "m_currentState is currently assigned an invalid ToolWindowState enum value." );
      }
    }

    #region Properties


    /// <summary>
    /// Forwards to every host the window still references, whatever the current state.
    /// </summary>
    internal void UpdateFocusVisuals()
    {
      if( m_floatingDockedWindow != null )
      {
        m_floatingDockedWindow.UpdateFocusVisuals();
      }

      if( m_dockedWindow != null )
      {
        m_dockedWindow.UpdateFocusVisuals();
      }

      if( m_autoHideWindow != null )
      {
        m_autoHideWindow.UpdateFocusVisuals();
      }
    }
    #endregion

    #region Attributes

    /// <summary>
    /// The size captured by the first SuspendSizeChanged, compared on the last resume.
    /// </summary>
    private Size m_storedWindowSize = Size.Empty;
    private int m_suspendSizeChagedRisingCount;

    private ToolWindowState m_currentState;

    private bool m_settingVisibility;

    private string m_key = string.Empty;
    private AutoHidePosition m_autoHidePosition;
    /// <summary>
    /// Created on the first SetPropertyValue and set back to null when its last entry is removed.
    /// </summary>
    private Xceed.Utils.Collections.LightHashtable m_properties;
    private Xceed.Utils.Collections.LightHashtable m_events;

    /// <summary>
    /// Set only while the window is attached to a manager. Until then SetState builds nothing.
    /// </summary>
    private bool m_stateInitialized;
    private DockLayoutManager m_mainDockManager;
    private DockedWindow m_dockedWindow;
    private DockedWindowFloating m_floatingDockedWindow;
    private MdiChildWindow m_mdiChildWindow;
    private AutoHideWindow m_autoHideWindow;

    /// <summary>
    /// An empty location means the first floating window uses the default start position.
    /// </summary>
    private Rectangle m_floatingWindowBounds = new Rectangle( Point.Empty, Xceed.DockingWindows.FloatingWindow.StartupSize );
    private Size m_autoHideSize = new Size( 300, 300 );
    private ToolWindowGroup m_parentGroup;
    private ToolWindowTab m_tab;
    /// <summary>
    /// The last value passed to SetVisibleCore, unaffected by parent visibility.
    /// </summary>
    private bool m_selfVisible = true;
    private int m_suspendedVisibleChangedCount;
    private bool m_layoutedOnce;
    private bool m_activating;
    #endregion Attributes

    /// <summary>
    /// A missing table or entry gives null, so callers use IsPropertyDefined to tell an absent
    /// entry from a stored value.
    /// </summary>
    protected object GetPropertyValue( object key )
    {
      if( m_properties == null )
        return null;

      return m_properties[ key ];
    }
    protected void SetPropertyValue( object key, object value )
    {
      if( m_properties == null )
      {
        m_properties = new LightHashtable();
      }
      m_properties[ key ] = value;
    }
    /// <summary>
    /// Drops the whole table once it is empty, so IsPropertyDefined and GetPropertyValue take their
    /// null shortcuts again.
    /// </summary>
    protected void RemovePropertyValue( object key )
    {
      if( m_properties == null )
        return;

      m_properties.Remove( key );
      if( m_properties.Count == 0 )
      {
        m_properties = null;
      }
    }

    /// <summary>
    /// An index of -1 means the key has no entry.
    /// </summary>
    protected bool IsPropertyDefined( object key )
    {
      if( m_properties == null )
        return false;

      return ( m_properties.IndexOf( key ) != -1 );
    }



    /// <summary>
    /// Delegate.Combine with a null existing entry returns the handler itself, so the first
    /// subscription needs no special case.
    /// </summary>
    protected void AddEventHandler( object eventKey, System.Delegate handler )
    {
      if( m_events == null )
      {
        m_events = new Xceed.Utils.Collections.LightHashtable();
      }

      m_events[ eventKey ] =
        System.Delegate.Combine( (System.Delegate)m_events[ eventKey ], handler );
    }

    protected void RemoveEventHandler( object eventKey, System.Delegate handler )
    {
      if( m_events == null )
        return;

      // Delegate.Remove returns null when the last handler is removed. The key stays in the table
      // with a null value, and RaiseEvent skips it.
      m_events[ eventKey ] =
        System.Delegate.Remove( (System.Delegate)m_events[ eventKey ], handler );
    }

    protected void RaiseEvent( object eventKey, System.EventArgs e )
    {
      if( m_events == null )
        return;

      System.Delegate eventHandlers =
        (System.Delegate)m_events[ eventKey ];

      if( eventHandlers != null )
      {
        // DynamicInvoke calls every handler with (this, e) through reflection. An exception thrown
        // by a handler arrives wrapped in TargetInvocationException.
        eventHandlers.DynamicInvoke( new object[] { this, e } );
      }
    }
  }
}
