/*
 * Runs a mouse drag of a dockable window from start to drop or cancel. BeginDrag records the
 * starting cursor and bounds, sets up the style-specific visuals and registers the object as an
 * application message filter; Drag is then called for each move; EndDrag applies the drop;
 * CancelDrag abandons it. The layout manager's Style picks the path: VS2003 shows a move frame (or
 * a framed DockForm on Vista) and docks or floats only on drop, while VS2005 moves the
 * FloatingWindow live and uses DockDragHelperVS2005 hint glyphs plus a DockedHelperForm preview.
 * Every path, including any exception, ends in CleanupAfterDragging, which resets all shared
 * fields and clears m_dragging.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Xceed.DockingWindows.DragHelper;
using Xceed.Utils.Environment;

namespace Xceed.DockingWindows
{
  /// <summary>
  /// Acts as a keyboard filter only between BeginDrag and CleanupAfterDragging, which add and
  /// remove it from the application's message filters.
  /// </summary>
  internal class DockDragManager : IMessageFilter
  {
    public DockDragManager ()
    {
    }

    #region public void BeginDrag( Point mousePosition, IDockable draggedDockable )
    public void BeginDrag( Point mousePosition, IDockable draggedDockable )
    {
      if( draggedDockable == null )
        throw new ArgumentNullException( "draggedDockable" );

      // Only one drag at a time: the fields below hold the state of a single drag, so a second
      // BeginDrag is rejected rather than overwriting it.
      if( m_dragging )
        throw new InvalidOperationException( "BeginDrag was called on a DockDragManager that is already dragging." );

      try
      {
        // Only a FloatingWindow gets a layout manager and a VS2005 helper; any other IDockable
        // leaves m_mainDockManager null, which makes Style report VS2003.
        m_draggedWindow = draggedDockable as FloatingWindow;

        if( m_draggedWindow != null && m_draggedWindow.DockLayoutManager != null )
        {
          m_mainDockManager = m_draggedWindow.DockLayoutManager.MainDockManager;
          m_mainDockManager.DraggedWindow = m_draggedWindow;
        }
        m_draggedDockable = draggedDockable;
        m_dragging = true;
        m_hasMoved = false;
        m_initialMousePos = mousePosition;
        // Starting bounds and cursor are the reference for every later offset computed by
        // CalculateDragRectangle and DragFloatingWindow.
        m_initialBounds = m_draggedDockable.FloatingWindowBounds;

        // For a dockable that is not already floating, the start rectangle is moved so its
        // top-left sits at the cursor, so the dragged frame hangs from the pointer.
        if( !( m_draggedDockable is FloatingWindow ) )
          m_initialBounds.Location = mousePosition;

        m_draggedDockable.DragBegan();

        // Style is read only after m_mainDockManager has been set above, so it already reflects
        // the dragged window's layout manager.
        if( this.Style == RenderStyle.VS2005 )
        {
          if( m_mainDockManager != null )
          {
            this.InitDragHelper();

            Form hostForm = m_mainDockManager.DockHost.FindForm();
            // Helper drag area is the host form's client area converted to screen coordinates.
            Rectangle dragRectangle = hostForm.RectangleToScreen( hostForm.ClientRectangle );

            m_dragHelper.BeginDrag( dragRectangle );

            // Hints are set once at the start so the glyphs match the cursor before the first Drag
            // call.
            this.SetOuterDockHintsVisibility( mousePosition );
            this.SetInnerDockHintsVisibility( mousePosition );
          }
        }

        // Registered last, after all setup has succeeded; the catch below still removes it through
        // CleanupAfterDragging if anything fails.
        Application.AddMessageFilter( this );
      }
      catch
      {
        // Any failure ends the drag, resetting state and m_dragging before the exception is passed
        // on to the caller.
        this.CleanupAfterDragging();
        throw;
      }
    }
    #endregion

    #region public void Drag( Point mousePosition )
    public void Drag( Point mousePosition )
    {
      if( !m_dragging )
        throw new InvalidOperationException( "Drag was called on a DockDragManager that is not dragging." );

      try
      {
        // Cursor is clamped to the working area of its screen, so a pointer beyond the screen edge
        // still yields a reachable target.
        AdjustMousePosition( ref mousePosition );

        // Once the threshold is crossed m_hasMoved stays true until cleanup. If DragSize is 4 by 4
        // and the drag began at (100,100), a move to (103,100) is ignored and one to (104,100)
        // starts the real drag.
        if( !m_hasMoved )
          m_hasMoved = ( ( Math.Abs( mousePosition.X - m_initialMousePos.X ) >= SystemInformation.DragSize.Width ) ||
                         ( Math.Abs( mousePosition.Y - m_initialMousePos.Y ) >= SystemInformation.DragSize.Height ) );

        if( m_hasMoved )
        {
          bool dropAllowed;
          // Drop permission is computed here only for its side effect on the cursor; the value
          // itself is used on drop in FinishDragging2003.
          DockLayoutDragInfo dragInfo = this.GetDragInfo( mousePosition, out dropAllowed );
          // When the layout reports a docked target, the frame shows the bounds the window would
          // take; otherwise it follows the cursor offset from the start bounds.
          Rectangle dragRectangle = ( dragInfo.Docked ) ? dragInfo.ScreenBounds : this.CalculateDragRectangle( mousePosition );

          if( this.Style == RenderStyle.VS2003 )
          {
            if( !Xceed.Utils.Environment.XceedSystemInformation.IsVista )
            {
              this.DisplayDragRectangle( dragRectangle );
            }
            else
            {
              this.ProcessDraggingVista( dragInfo );
            }
          }
          else
          {
            // VS2005 path reads the live cursor position rather than the clamped parameter.
            Point mousePos = Control.MousePosition;
            this.ProcessDraggingVS2005( mousePos );
          }
        }
      }
      catch
      {
        this.CleanupAfterDragging();
        throw;
      }
    }
    #endregion

    #region public void EndDrag( Point mousePosition )
    public void EndDrag( Point mousePosition )
    {
      if( !m_dragging )
        throw new InvalidOperationException( "EndDrag was called on a DockDragManager that is not dragging." );

      // A press and release without passing the drag threshold changes nothing in the layout; it
      // only tears down the drag state.
      if( !m_hasMoved )
      {
        this.CleanupAfterDragging();
        return;
      }

      try
      {
        AdjustMousePosition( ref mousePosition );

        // Only the two known styles finish a drop; any other value falls through and the caller is
        // left dragging.
        switch( this.Style )
        {
          case RenderStyle.VS2003:
          {
            this.FinishDragging2003( mousePosition );
            break;
          }
          case RenderStyle.VS2005:
          {
            this.FinishDragging2005( mousePosition );
            break;
          }
        }
      }
      catch
      {
        // Both finish methods clean up themselves; this only covers exceptions thrown before they
        // reach that point.
        this.CleanupAfterDragging();
        throw;
      }
    }
    #endregion

    #region public void CancelDrag()
    public void CancelDrag()
    {
      if( !m_dragging )
        throw new InvalidOperationException( "CancelDrag was called on a DockDragManager that is not dragging." );

      this.CleanupAfterDragging();
    }
    #endregion

    #region public bool Dragging
    public bool Dragging
    {
      get
      {
        return m_dragging;
      }
    }
    #endregion

    #region protected RenderStyle Style
    /// <summary>
    /// Without a layout manager (a non-floating dockable, or after cleanup nulls it) the drag
    /// always uses the VS2003 behaviour.
    /// </summary>
    protected RenderStyle Style
    {
      get
      {
        if( m_mainDockManager != null )
          return m_mainDockManager.Style;
        else
          return RenderStyle.VS2003;
      }
    }
    #endregion

    #region private void InitDragHelper()
    private void InitDragHelper()
    {
      // Created lazily and only for a FloatingWindow, since the VS2005 helper is built around that
      // window.
      if( ( m_dragHelper == null ) && ( m_draggedWindow != null ) )
      {
        m_dragHelper = new Xceed.DockingWindows.DragHelper.DockDragHelperVS2005( m_draggedWindow );
        m_dragHelper.DockEnter += new Xceed.DockingWindows.DragHelper.DockEnterEventHandler( this.OnDockEnter );
        m_dragHelper.DockLeave += new EventHandler( this.OnDockLeave );
      }
    }
    #endregion

    #region private void UnInitDragHelper()
    private void UnInitDragHelper()
    {
      // Event handlers are removed before Dispose so the disposed helper holds no references back
      // to this manager.
      if( m_dragHelper != null )
      {
        m_dragHelper.DockEnter -= new Xceed.DockingWindows.DragHelper.DockEnterEventHandler( this.OnDockEnter );
        m_dragHelper.DockLeave -= new EventHandler( this.OnDockLeave );
        m_dragHelper.Dispose();
        m_dragHelper = null;
      }

      // Any preview form still shown is closed here as well, because the dock-leave event may
      // never fire when a drag ends.
      if( m_dockHelperForm != null )
      {
        m_dockHelperForm.Close();
        m_dockHelperForm = null;
      }
    }
    #endregion

    #region private void OnDockLeave( object sender, EventArgs e )
    /// <summary>
    /// Cursor left a hint glyph, so the preview of where the window would dock is removed.
    /// </summary>
    private void OnDockLeave( object sender, EventArgs e )
    {
      if( m_dockHelperForm != null )
      {
        m_dockHelperForm.Close();
        m_dockHelperForm = null;
      }
    }
    #endregion

    #region private void OnDockEnter( object sender, DockEnterEventArgs args )
    private void OnDockEnter( object sender, DockEnterEventArgs args )
    {
      if( m_mainDockManager == null || args == null )
        return;

      // GetDockBounds returns Empty when no preview applies (for example Center over the client
      // host), and then no preview form is shown.
      Rectangle dockBounds = this.GetDockBounds( args.PrimitiveType );
      if( dockBounds != Rectangle.Empty )
      {
        // A single preview form is reused while moving between hints; only its bounds and centre
        // flag change.
        if( m_dockHelperForm == null )
          m_dockHelperForm = new DockedHelperForm();

        m_dockHelperForm.SetDockBounds( dockBounds, ( args.PrimitiveType == DockPrimitiveTypes.Center ) );
        m_dockHelperForm.Show();
      }
    }
    #endregion

    #region private void FinishDragging2005( Point mousePosition )
    private void FinishDragging2005( Point mousePosition )
    {
      if( m_draggedDockable != null )
      {
        // The hint under the cursor is read before hiding the glyphs, so the drop is decided by
        // what was shown on release.
        DockPrimitiveTypes dockType = m_dragHelper.CurrentPrimitiveType;

        m_dragHelper.ShowInnerHints = false;
        m_dragHelper.ShowOuterHints = false;

        switch( dockType )
        {
          // Outer hints (Left, Right, Top, Bottom) dock to an edge of the main dock host.
          case DockPrimitiveTypes.Left:
            m_draggedWindow.DockTo( DockTargetHost.DockHost, DockPosition.Left );
            break;
          case DockPrimitiveTypes.Right:
            m_draggedWindow.DockTo( DockTargetHost.DockHost, DockPosition.Right );
            break;
          case DockPrimitiveTypes.Top:
            m_draggedWindow.DockTo( DockTargetHost.DockHost, DockPosition.Top );
            break;
          case DockPrimitiveTypes.Bottom:
            m_draggedWindow.DockTo( DockTargetHost.DockHost, DockPosition.Bottom );
            break;
          // Inner hints and Center dock relative to the control under the cursor, resolved by
          // ProcessCentralWindowDocking.
          case DockPrimitiveTypes.InnerLeft:
            this.ProcessCentralWindowDocking( DockPosition.Left, mousePosition );
            break;
          case DockPrimitiveTypes.InnerRight:
            this.ProcessCentralWindowDocking( DockPosition.Right, mousePosition );
            break;
          case DockPrimitiveTypes.InnerBottom:
            this.ProcessCentralWindowDocking( DockPosition.Bottom, mousePosition );
            break;
          case DockPrimitiveTypes.InnerTop:
            this.ProcessCentralWindowDocking( DockPosition.Top, mousePosition );
            break;
          case DockPrimitiveTypes.Center:
            this.ProcessCentralWindowDocking( DockPosition.Group, mousePosition );
            break;
          // No hint under the cursor: the window stays where it was dragged, unless it was
          // released on a tab group caption, which docks it into that group because shouldDock is
          // true.
          case DockPrimitiveTypes.None:
          {
            Rectangle dockBounds = Rectangle.Empty;

            this.IsDockingToGroupCaption( mousePosition, ref dockBounds, true );
            break;
          }
          default:
            break;
        }
      }

      // Runs after the docking call whatever the hint type, so the drag state is reset even when
      // nothing was docked.
      this.CleanupAfterDragging();
    }
    #endregion

    #region private void FinishDragging2003( Point mousePosition )
    private void FinishDragging2003( Point mousePosition )
    {
      bool dropAllowed;
      // Recomputed at the release point, so the Ctrl key and the DragCanDock/DragCanFloat rules
      // apply to the drop itself.
      DockLayoutDragInfo dragInfo = this.GetDragInfo( mousePosition, out dropAllowed );

      if( dropAllowed )
      {
        // Rectangle and dockable are captured before cleanup, because cleanup resets
        // m_initialBounds and nulls m_draggedDockable, and both are needed below.
        Rectangle dragRect = this.CalculateDragRectangle( mousePosition );
        IDockable draggedDockable = m_draggedDockable;
        // Cleanup runs before docking or floating, so the move frame is erased and DragEnded is
        // called before the layout changes.
        this.CleanupAfterDragging();

        if( dragInfo.Docked )
        {
          //Docking - the rectangle is saved
          DockedWindow targetTabGroup = dragInfo.TargetControl as DockedWindow;

          // Target selection: a tab group takes the window beside or into its selected tool
          // window, no target control means an edge of the dock host, and any other control means
          // the client host.
          if( targetTabGroup == null )
          {
            if( dragInfo.TargetControl == null )
            {
              draggedDockable.DockTo( DockTargetHost.DockHost, dragInfo.DockPosition );
            }
            else
            {
              draggedDockable.DockTo( DockTargetHost.ClientHost, dragInfo.DockPosition );
            }
          }
          else
          {
            draggedDockable.DockTo( targetTabGroup.SelectedToolWindow, dragInfo.DockPosition );
          }
        }
        else
        {
          // Not docked: the window floats at the start bounds shifted by the total cursor
          // movement.
          draggedDockable.Float( dragRect );
        }
      }
      else
      {
        // Drop not allowed (floating is forbidden here): nothing changes apart from ending the
        // drag.
        this.CleanupAfterDragging();
      }
    }
    #endregion

    #region private void ProcessDraggingVS2005( Point mousePos )
    private void ProcessDraggingVS2005( Point mousePos )
    {
      if( m_draggedWindow != null )
      {
        Rectangle dockBounds = Rectangle.Empty;
        bool isDockingToGroupCaption = this.IsDockingToGroupCaption( mousePos, ref dockBounds, false );

        // Caption preview is shown once on entering a caption; the flag and null check keep it
        // from being recreated on every move over the same caption.
        if( isDockingToGroupCaption )
        {
          if( !m_bIsDockingToCaption && m_dockHelperForm == null )
          {
            m_dragHelper.ShowInnerHints = false;
            m_dragHelper.ShowOuterHints = false;

            m_bIsDockingToCaption = true;
            m_dockHelperForm = new DockedHelperForm();
            m_dockHelperForm.SetDockBounds( dockBounds, true );
            m_dockHelperForm.Show();
          }
        }
        else
        {
          // Only a preview opened for a caption is closed here; a preview opened by a hint glyph
          // belongs to OnDockEnter/OnDockLeave.
          if( ( m_dockHelperForm != null ) && ( m_dockHelperForm.Visible ) && ( m_bIsDockingToCaption ) )
          {
            m_dockHelperForm.Close();
            m_dockHelperForm = null;
          }
          m_bIsDockingToCaption = false;

          this.SetOuterDockHintsVisibility( mousePos );
          this.SetInnerDockHintsVisibility( mousePos );

          // When no hint is under the cursor the floating window itself follows the mouse; over a
          // hint it stays put while the preview shows.
          if( m_dragHelper.CurrentPrimitiveType == DockPrimitiveTypes.None && !m_bIsDockingToCaption )
          {
            this.DragFloatingWindow( mousePos );
          }
        }
        // Helper is updated on every call, including while over a caption, so the hit-tested
        // primitive type stays current.
        m_dragHelper.Drag();
      }
    }
    #endregion

    #region private System.Drawing.Region GetDockFormRegion( Rectangle bounds )
    /// <summary>
    /// Builds a frame-shaped region: the full rectangle minus the rectangle shrunk by the frame
    /// border size. For bounds (0,0,200,100) and a 4 by 4 border, (4,4,192,92) is cut out, leaving
    /// a 4-pixel outline.
    /// </summary>
    private System.Drawing.Region GetDockFormRegion( Rectangle bounds )
    {
      Region dragRegion = new Region( bounds );
      Size borderSize = SystemInformation.FrameBorderSize;

      bounds.Inflate( new Size( -borderSize.Width, -SystemInformation.FrameBorderSize.Height ) );
      dragRegion.Exclude( bounds );
      return dragRegion;
    }
    #endregion

    #region private void DisplayDragRectangleVista( Rectangle bounds )
    /// <summary>
    /// Empty hides and discards the outline form; any other rectangle creates it if needed, moves
    /// it there and shows it.
    /// </summary>
    private void DisplayDragRectangleVista( Rectangle bounds )
    {
      if( bounds != Rectangle.Empty )
      {
        if( m_dockForm == null )
          m_dockForm = new DragHelper.DockForm();

        m_dockForm.Bounds = bounds;
        // Region is taken from the client rectangle so it is in the form's own coordinates, making
        // only the border visible.
        m_dockForm.Region = GetDockFormRegion( m_dockForm.ClientRectangle );

        if( !m_dockForm.Visible )
          m_dockForm.Show();
      }
      else
      {
        if( m_dockForm != null )
        {
          m_dockForm.Close();
          m_dockForm = null;
        }
      }
    }
    #endregion

    #region private void ProcessDraggingVista( DockLayoutDragInfo dragInfo )
    /// <summary>
    /// Vista variant of the VS2003 drag: docked targets get an outline form, and otherwise the real
    /// window floats under the cursor.
    /// </summary>
    private void ProcessDraggingVista( DockLayoutDragInfo dragInfo )
    {
      if( m_draggedWindow != null )
      {
        Rectangle dragRectangle = ( dragInfo.Docked ) ? dragInfo.ScreenBounds :
                       CalculateDragRectangle( Control.MousePosition );

        // Outline is redrawn only when first shown, or when the target bounds changed and the
        // window has already been drawn once, which avoids resizing the form on every mouse move.
        if( dragInfo.Docked )
        {
          //If the window is docked and visible, do some dragging stuff
          if( m_draggedWindow.Visible && ( !m_bIsDragRectangleDisplayed || ( m_bIsDragRectangleDisplayed && m_prevBounds != dragRectangle && m_draggedWindow.IsDrawnFirstTime ) ) )
          {
            this.DisplayDragRectangleVista( dragRectangle );
            m_bIsDragRectangleDisplayed = true;
            m_prevBounds = dragRectangle;
          }
        }
        else
        {
          // Leaving a docked target removes the outline once and resets the tracking fields, so
          // re-entering a target draws it again.
          if( m_bIsDragRectangleDisplayed )
          {
            if( m_prevBounds != Rectangle.Empty )
              this.DisplayDragRectangleVista( Rectangle.Empty );

            m_bIsDragRectangleDisplayed = false;
            m_prevBounds = Rectangle.Empty;
          }
          // Floating window is moved every call while no docked target is under the cursor.
          m_draggedWindow.Float( dragRectangle );
        }
      }
    }
    #endregion

    #region private void ProcessCentralWindowDocking(DockPosition position, Point mousePosition)
    private void ProcessCentralWindowDocking( DockPosition position, Point mousePos )
    {
      if( m_mainDockManager == null )
        return;

      // A tab group under the cursor takes priority; the window docks beside or into its selected
      // tool window.
      Control target = DockLayoutManager.GetControlFromPoint( m_draggedWindow.Handle, mousePos, typeof( DockedWindow ) );
      DockedWindow targetTabGroup = target as DockedWindow;

      if( targetTabGroup != null )
      {
        m_draggedWindow.DockTo( targetTabGroup.SelectedToolWindow, position );
      }
      else
      {
        // Otherwise looks for a control of the client host's own type at the cursor; with no
        // client host there is no target.
        target = ( m_mainDockManager.ClientHost == null ) ? null : DockLayoutManager.GetControlFromPoint( m_draggedWindow.Handle, mousePos,
                              m_mainDockManager.ClientHost.GetType() );

        // Side hints over the client host dock to that host's edge; Center over it, or no target
        // at all, turns the windows into MDI children.
        if( ( position != DockPosition.Group ) && ( m_mainDockManager != null ) && ( m_mainDockManager.ClientHost == target ) )
        {
          m_draggedWindow.DockTo( DockTargetHost.ClientHost, position );
        }
        else
        {
          m_draggedWindow.MakeMdiChildren();
        }
      }


    }
    #endregion

    #region private bool IsDockingToGroupCaption( Point mousePos, ref Rectangle dockBounds, bool shouldDock )
    /// <summary>
    /// Given a mouse position, determines if we're located on top of a TabGroup's caption bounds.
    /// </summary>
    private bool IsDockingToGroupCaption( Point mousePos, ref Rectangle dockBounds, bool shouldDock )
    {
      bool ret = false;

      if( m_draggedWindow != null )
      {
        // dockBounds is written only when the cursor is inside a caption; otherwise the caller's
        // value is left as it was.
        Control target = DockLayoutManager.GetControlFromPoint( m_draggedWindow.Handle, mousePos, typeof( DockedWindow ) );
        DockedWindow targetTabGroup = target as DockedWindow;

        if( targetTabGroup != null )
        {
          Rectangle captionBounds = targetTabGroup.CaptionBounds;
          // Caption bounds are in the tab group's client coordinates and must be converted to
          // screen coordinates to compare with the cursor.
          captionBounds = targetTabGroup.RectangleToScreen( captionBounds );

          if( captionBounds.Contains( mousePos ) )
          {
            dockBounds = this.GetDockBounds( DockPrimitiveTypes.Center );
            // Reports a hit only when a Center preview exists; with shouldDock true the dock into
            // the group happens even if the preview bounds are empty.
            ret = ( dockBounds != Rectangle.Empty );

            if( shouldDock )
            {
              m_draggedDockable.DockTo( targetTabGroup.SelectedToolWindow, DockPosition.Group );
            }
          }
        }
      }
      return ret;
    }
    #endregion

    #region private Rectangle GetDockBounds( DockPrimitiveTypes dockType )
    private Rectangle GetDockBounds( DockPrimitiveTypes dockType )
    {
      Rectangle dockBounds = Rectangle.Empty;
      // Uses the current cursor position, not the position passed to the caller.
      Point mousePosition = Control.MousePosition;
      Xceed.DockingWindows.DragHelper.DragInfo dragInfo = null;
      DockLayoutDragInfo layoutDragInfo = DockLayoutDragInfo.Empty;

      if( m_mainDockManager != null )
      {
        switch( dockType )
        {
          // Outer edges ask the main manager for the bounds the window would take when docked to
          // that edge of the dock host.
          case DockPrimitiveTypes.Left:
            dockBounds = m_mainDockManager.GetDragDockedBounds( m_mainDockManager.DockHost, DockPosition.Left );
            break;
          case DockPrimitiveTypes.Right:
            dockBounds = m_mainDockManager.GetDragDockedBounds( m_mainDockManager.DockHost, DockPosition.Right );
            break;
          case DockPrimitiveTypes.Top:
            dockBounds = m_mainDockManager.GetDragDockedBounds( m_mainDockManager.DockHost, DockPosition.Top );
            break;
          case DockPrimitiveTypes.Bottom:
            dockBounds = m_mainDockManager.GetDragDockedBounds( m_mainDockManager.DockHost, DockPosition.Bottom );
            break;
          // Inner sides build a DragInfo for the dragged window and ask the layout where it would
          // land at the cursor.
          case DockPrimitiveTypes.InnerLeft:
            dragInfo = new Xceed.DockingWindows.DragHelper.DragInfo( m_draggedWindow, DockPosition.Left, mousePosition );
            layoutDragInfo = DockLayoutManager.DraggingDockableWindow( dragInfo );
            dockBounds = layoutDragInfo.ScreenBounds;
            break;
          case DockPrimitiveTypes.InnerRight:
            dragInfo = new Xceed.DockingWindows.DragHelper.DragInfo( m_draggedWindow, DockPosition.Right, mousePosition );
            layoutDragInfo = DockLayoutManager.DraggingDockableWindow( dragInfo );
            dockBounds = layoutDragInfo.ScreenBounds;
            break;
          case DockPrimitiveTypes.InnerTop:
            dragInfo = new Xceed.DockingWindows.DragHelper.DragInfo( m_draggedWindow, DockPosition.Top, mousePosition );
            layoutDragInfo = DockLayoutManager.DraggingDockableWindow( dragInfo );
            dockBounds = layoutDragInfo.ScreenBounds;
            break;
          case DockPrimitiveTypes.InnerBottom:
            dragInfo = new Xceed.DockingWindows.DragHelper.DragInfo( m_draggedWindow, DockPosition.Bottom, mousePosition );
            layoutDragInfo = DockLayoutManager.DraggingDockableWindow( dragInfo );
            dockBounds = layoutDragInfo.ScreenBounds;
            break;
          case DockPrimitiveTypes.Center:
            // Center also passes the client host's type, so the layout can report that host as the
            // target.
            System.Type controlTypeUnderPoint = m_mainDockManager.ClientHost == null ? null : m_mainDockManager.ClientHost.GetType();
            dragInfo = new Xceed.DockingWindows.DragHelper.DragInfo( m_draggedWindow, DockPosition.Group, mousePosition, controlTypeUnderPoint );
            layoutDragInfo = DockLayoutManager.DraggingDockableWindow( dragInfo );

            dockBounds = Rectangle.Empty;
            // Center over the client host itself gets no preview bounds; that drop path makes MDI
            // children instead of grouping into a tab group.
            if( ( m_mainDockManager.ClientHost == null ) || ( layoutDragInfo.TargetControl != m_mainDockManager.ClientHost ) )
              dockBounds = layoutDragInfo.ScreenBounds;
            break;
        }
      }
      return dockBounds;
    }
    #endregion

    #region private void SetInnerDockHintsVisibility( Point mousePos )
    private void SetInnerDockHintsVisibility( Point mousePos )
    {
      // Inner hints are centred on a tab group or on the MDI client area under the cursor and
      // hidden elsewhere.
      if( m_draggedDockable != null )
      {
        Control target = DockLayoutManager.GetControlFromPoint( m_draggedWindow.Handle, mousePos, typeof( DockedWindow ) );
        DockedWindow targetTabGroup = target as DockedWindow;

        if( targetTabGroup == null )
          target = ( m_mainDockManager.ClientHost == null ) ? null : DockLayoutManager.GetControlFromPoint( m_draggedWindow.Handle, mousePos,
                            m_mainDockManager.ClientHost.GetType() );

        if( ( targetTabGroup != null ) || ( target is System.Windows.Forms.MdiClient ) )
        {
          Point location = target.PointToScreen( Point.Empty );
          // Centre point is the target's screen top-left plus half its size: a target at screen
          // (300,200) sized 400 by 300 puts the hints at (500,350).
          location.Offset( target.Width / 2, target.Height / 2 );

          m_dragHelper.SetCenterLocation( location );
          m_dragHelper.ShowInnerHints = true;
        }
        else
        {
          m_dragHelper.ShowInnerHints = false;
        }
      }
    }
    #endregion

    #region private void SetOuterDockHintsVisibility( Point mousePos )
    private void SetOuterDockHintsVisibility( Point mousePos )
    {
      if( m_draggedDockable != null )
      {
        // Passing null as the type takes whatever control lies under the cursor.
        Control target = DockLayoutManager.GetControlFromPoint( m_draggedWindow.Handle, mousePos, null );

        if( target != null )
        {
          // Ensure the outer docking hints are visible only when not
          // dragging the form outside the bounds of the docking host.
          if( m_mainDockManager != null )
          {
            Form hostForm = m_mainDockManager.DockHost.FindForm();

            // Outer hints appear only while the cursor is inside the host form's client area,
            // tested in that form's client coordinates.
            m_dragHelper.ShowOuterHints = ( hostForm != null &&
                            ( hostForm.ClientRectangle.Contains( hostForm.PointToClient( mousePos ) ) ) );
          }
          else
          {
            m_dragHelper.ShowOuterHints = false;
          }
        }
        else
        {
          m_dragHelper.ShowOuterHints = false;
        }
      }
    }
    #endregion

    #region private void DragFloatingWindow( Point mousePosition )
    private void DragFloatingWindow( Point mousePosition )
    {
      // Offsets are measured from the drag start, not from the previous move, so errors do not
      // accumulate.
      int deltaX = mousePosition.X - m_initialMousePos.X;
      int deltaY = mousePosition.Y - m_initialMousePos.Y;

      // Current size is kept, so a window resized during the drag keeps its new size while its
      // location follows the start point plus offset. From (50,60) with the cursor moving from
      // (100,100) to (130,90), the window goes to (80,50).
      Rectangle bounds = m_draggedWindow.Bounds;

      bounds.Location = m_initialBounds.Location; // in order to "grow" from the left corner more than from the coords
      // that would result from a transformation with only deltaX and deltaY
      bounds.Offset( deltaX, deltaY );

      m_draggedWindow.Float( bounds );
    }
    #endregion

    #region private DockLayoutDragInfo GetDragInfo( Point mousePosition, out bool dropAllowed )
    private DockLayoutDragInfo GetDragInfo( Point mousePosition, out bool dropAllowed )
    {
      // Ctrl forces a floating drop: a docked result is replaced by the empty layout, which
      // reports not docked.
      DockLayoutDragInfo dragInfo = DockLayoutManager.DraggingDockableWindow( m_draggedDockable, mousePosition );

      // Return an empty dock layout if it is docked and the control key
      // is pressed.
      if( dragInfo.Docked && ( ( Control.ModifierKeys & Keys.Control ) != 0 ) )
      {
        dragInfo = DockLayoutDragInfo.Empty;
      }

      // Dropping is refused only when the result is floating and the dockable cannot float; a
      // forbidden dock is turned into a float instead. With Ctrl held and floating forbidden,
      // dropping is refused.
      dropAllowed = true;

      if( dragInfo.Docked && !m_draggedDockable.DragCanDock )
      {
        dragInfo = DockLayoutDragInfo.Empty;
      }
      else if( !dragInfo.Docked && !m_draggedDockable.DragCanFloat )
      {
        dropAllowed = false;
      }

      // Cursor is set on each call, so it switches back to the default as soon as a valid target
      // is under the pointer.
      if( dropAllowed )
        System.Windows.Forms.Cursor.Current = Cursors.Default;
      else
        System.Windows.Forms.Cursor.Current = Cursors.No;

      return dragInfo;
    }
    #endregion

    #region private static void AdjustMousePosition( ref Point mousePosition )
    private static void AdjustMousePosition( ref Point mousePosition )
    {
      // Points already inside the working area are returned unchanged; others are clamped to the
      // work area that Screen.FromPoint picks. For a work area (0,0,1920,1040), (2000,1100)
      // becomes (1919,1039).
      Screen screen = Screen.FromPoint( mousePosition );
      Rectangle screenBounds = screen.WorkingArea;

      if( screenBounds.Contains( mousePosition ) )
        return;

      if( mousePosition.X < screenBounds.X )
        mousePosition.X = screenBounds.X;

      if( mousePosition.Y < screenBounds.Y )
        mousePosition.Y = screenBounds.Y;

      // Right and Bottom are exclusive edges, hence the minus one.
      if( mousePosition.X >= screenBounds.Right )
        mousePosition.X = screenBounds.Right - 1;

      if( mousePosition.Y >= screenBounds.Bottom )
        mousePosition.Y = screenBounds.Bottom - 1;
    }
    #endregion

    #region CalculateDragRectangle()
    /// <summary>
    /// Start rectangle shifted by the total cursor movement: start (10,20,300,200) with the cursor
    /// going from (15,25) to (65,45) gives (60,40,300,200).
    /// </summary>
    private Rectangle CalculateDragRectangle( Point mousePosition )
    {
      Rectangle dragRect = m_initialBounds;

      dragRect.Offset( mousePosition.X - m_initialMousePos.X,
                mousePosition.Y - m_initialMousePos.Y );

      return dragRect;
    }
    #endregion

    #region private void DisplayDragRectangle( Rectangle rectangle )
    private void DisplayDragRectangle( Rectangle rectangle )
    {
      // Frame is redrawn only when it changes. The previous frame is drawn again before the new
      // one, and cleanup relies on this by passing Empty to remove the last frame.
      if( m_currentDragRectangle == rectangle )
        return;

      if( !m_currentDragRectangle.IsEmpty )
      {
        Xceed.Utils.Drawing.DrawTool.DrawWindowMoveFrame( m_currentDragRectangle );
      }

      if( !rectangle.IsEmpty )
      {
        Xceed.Utils.Drawing.DrawTool.DrawWindowMoveFrame( rectangle );
      }
      m_currentDragRectangle = rectangle;
    }
    #endregion

    #region CleanupAfterDragging()
    private void CleanupAfterDragging()
    {
      try
      {
        // Visuals are removed first, while Style can still be read from m_mainDockManager, which
        // is nulled further down.
        if( this.Style == RenderStyle.VS2003 )
        {
          // Both the move frame and the Vista outline are cleared, since either may be in use for
          // VS2003.
          this.DisplayDragRectangle( Rectangle.Empty );
          this.DisplayDragRectangleVista( Rectangle.Empty );
        }
        else
        {
          this.UnInitDragHelper();
        }

        // Dockable is told the drag ended before the references to it are dropped.
        m_draggedDockable.DragEnded();

        m_bIsDragRectangleDisplayed = false;
        m_bIsDockingToCaption = false;
        m_prevBounds = Rectangle.Empty;
        m_initialMousePos = Point.Empty;
        m_initialBounds = Rectangle.Empty;
        m_hasMoved = false;
        m_draggedDockable = null;
        m_draggedWindow = null;
        m_mainDockManager = null;

        Application.RemoveMessageFilter( this );
      }
      finally
      {
        // In finally so the manager always leaves the dragging state, even if DragEnded or the
        // visual teardown throws.
        m_dragging = false;
      }
    }
    #endregion

    #region IMessageFilter Members

    /// <summary>
    /// While dragging, the keyboard messages handled here are consumed so the application does not
    /// act on them; outside a drag every message passes through.
    /// </summary>
    bool IMessageFilter.PreFilterMessage( ref Message m )
    {
      switch( m.Msg )
      {
        case 0x0100:	// WM_KEYDOWN
        {
          Keys systemMessage = ( Keys )m.WParam.ToInt32();

          switch( systemMessage )
          {
            // Pressing or releasing Ctrl re-runs Drag at the current cursor, because GetDragInfo
            // reads the Ctrl state to switch between docking and floating.
            case Keys.ControlKey:
              if( this.Dragging )
                this.Drag( Control.MousePosition );
              break;
            // Escape aborts the drag; Dragging is then false, so the Escape message is passed on
            // rather than consumed.
            case Keys.Escape:
              if( this.Dragging )
                this.CancelDrag();
              break;
          }

          if( !this.Dragging )
            return false;

          return true;
        }

        case 0x0101:	// WM_KEYUP
        {
          Keys systemMessage = ( Keys )m.WParam.ToInt32();

          switch( systemMessage )
          {
            case Keys.ControlKey:
              if( this.Dragging )
                this.Drag( Control.MousePosition );
              break;
          }

          if( !this.Dragging )
            return false;

          return true;
        }

        case 0x0104:	// WM_SYSKEYDOWN
          if( !this.Dragging )
            return false;

          return true;

        // Context menu requests are swallowed while dragging.
        case 0x0007B:	// WM_CONTEXTMENU
          if( !this.Dragging )
            return false;
          return true;// should also disable/ignore context menu events (mouse right click)

        default:
          return false;
      }
    }

    #endregion

    #region fields

    /// <summary>
    /// Vista outline form, created on demand by DisplayDragRectangleVista.
    /// </summary>
    private DockForm m_dockForm;

    /// <summary>
    /// Bounds of the Vista outline last shown; compared to skip redraws of the same target.
    /// </summary>
    private Rectangle m_prevBounds = Rectangle.Empty;
    /// <summary>
    /// True while the caption preview opened by ProcessDraggingVS2005 is showing.
    /// </summary>
    private bool m_bIsDockingToCaption = false;

    private bool m_bIsDragRectangleDisplayed = false;
    private Point m_initialMousePos = Point.Empty;
    private Rectangle m_initialBounds = Rectangle.Empty;
    private Rectangle m_currentDragRectangle = Rectangle.Empty;

    /// <summary>
    /// Exists only during a VS2005 drag of a FloatingWindow; created by InitDragHelper and disposed
    /// by UnInitDragHelper.
    /// </summary>
    private Xceed.DockingWindows.DragHelper.DockDragHelperVS2005 m_dragHelper;
    /// <summary>
    /// Docking preview form, shared by the hint events and the caption preview.
    /// </summary>
    private Xceed.DockingWindows.DragHelper.DockedHelperForm m_dockHelperForm;
    /// <summary>
    /// Same object as m_draggedDockable when that is a FloatingWindow, otherwise null.
    /// </summary>
    private FloatingWindow m_draggedWindow;
    private DockLayoutManager m_mainDockManager;

    private bool m_dragging;
    private IDockable m_draggedDockable;
    /// <summary>
    /// Set once the cursor has passed the system drag threshold; until then EndDrag changes
    /// nothing.
    /// </summary>
    private bool m_hasMoved;

    #endregion
  }
}
