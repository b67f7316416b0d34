/*
 * Lets the user drag a thin bar with the left mouse button and reports the result once, as an
 * offset along one axis clamped to MinOffset and MaxOffset. OnMouseDown starts the drag and
 * captures the mouse, OnMouseMove draws a frame at the candidate position over the parent, and a
 * left release computes the offset and raises SplitterMoved; pressing another button or receiving
 * WM_CANCELMODE cancels instead. BeginMoving sets the move fields these handlers share, and
 * CleanupAfterMoving resets them on every path that ends a drag.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using Xceed.Utils.Drawing;

namespace Xceed.DockingWindows
{
  internal delegate void SplitterMovedEventHandler( object sender, SplitterMovedEventArgs e );

  [ToolboxItem( false )]
  internal class Splitter : Control
  {
    /// <summary>
    /// Used both as the default width and height and as the thickness of the frame drawn while
    /// dragging.
    /// </summary>
    internal const int Thickness = 4;

    public Splitter()
    {
      this.Size = new Size( Splitter.Thickness, Splitter.Thickness );
    }

    public System.Windows.Forms.Orientation Orientation
    {
      get
      {
        return m_orientation;
      }
      set
      {
        m_orientation = value;
        // Vertical, the default, moves along X with the VSplit cursor; Horizontal moves along Y
        // with the HSplit cursor.
        this.Cursor = ( m_orientation == System.Windows.Forms.Orientation.Horizontal ) ? Cursors.HSplit : Cursors.VSplit;
      }
    }

    public int MinOffset
    {
      get
      {
        return m_minOffset;
      }
      set
      {
        m_minOffset = value;
        // Keeps MinOffset no greater than MaxOffset: with Min -50 and Max 20, setting MinOffset to
        // 30 also makes MaxOffset 30.
        if( m_minOffset > m_maxOffset )
          m_maxOffset = m_minOffset;
      }
    }

    public int MaxOffset
    {
      get
      {
        return m_maxOffset;
      }
      set
      {
        m_maxOffset = value;
        if( m_maxOffset < m_minOffset )
          m_minOffset = m_maxOffset;
      }
    }

    private Orientation m_orientation = Orientation.Vertical;

    private int m_minOffset = int.MinValue;
    private int m_maxOffset = int.MaxValue;

    public event SplitterMovedEventHandler SplitterMoved;
    public event EventHandler SplitterMoving;

    protected override void OnMouseDown( MouseEventArgs e )
    {
      base.OnMouseDown( e );

      if( e.Button != MouseButtons.Left )
      {
        // Pressing another button during a drag abandons it without raising SplitterMoved.
        if( m_moving )
        {
          this.Capture = false;
          CancelMoving();
        }
      }
      else
      {
        this.BeginMoving( new Point( e.X, e.Y ) );
        // Capture is taken only after BeginMoving succeeds, so a SplitterMoving handler that
        // throws leaves the mouse uncaptured.
        this.Capture = true;
      }
    }

    protected override void OnMouseMove( MouseEventArgs e )
    {
      base.OnMouseMove( e );

      if( m_moving )
        Move( new Point( e.X, e.Y ) );
    }

    protected override void OnMouseUp( MouseEventArgs e )
    {
      base.OnMouseUp( e );

      if( e.Button != MouseButtons.Left )
        return;

      if( m_moving )
      {
        this.Capture = false;
        EndMoving( new Point( e.X, e.Y ) );
      }
    }

    protected override void WndProc( ref Message m )
    {
      const int WM_CANCELMODE = 0x001F;

      switch( m.Msg )
      {
        // Windows sends this message to cancel modes such as mouse capture, so an active drag is
        // dropped and its frame removed before normal processing.
        case WM_CANCELMODE:
          if( m_moving )
          {
            this.Capture = false;
            CancelMoving();
          }
          break;
      }

      base.WndProc( ref m );
    }

    #region Moving Management

    private bool m_moving = false;
    private Point m_initialMousePos = Point.Empty;
    private Rectangle m_initialBounds = Rectangle.Empty;
    private Rectangle m_currentMoveRectangle = Rectangle.Empty;
    private bool m_hasMoved = false;

    private void BeginMoving( Point mousePosition )
    {
      if( m_moving )
        throw new InvalidOperationException( "BeginMoving was called on a Splitter that is already moving." );

      try
      {
        m_moving = true;

        m_initialMousePos = mousePosition;
        m_initialBounds = this.Bounds;

        m_hasMoved = false;

        // Raised after the start state is recorded; if a handler throws, CleanupAfterMoving resets
        // the state and the exception propagates.
        if( this.SplitterMoving != null )
          this.SplitterMoving( this, EventArgs.Empty );
      }
      catch
      {
        CleanupAfterMoving();
        throw;
      }
    }

    private void Move( Point mousePosition )
    {
      if( !m_moving )
        throw new InvalidOperationException( "Move was called on a Splitter that is not moving." );

      try
      {
        // If we haven't even moved the mouse, we can simply stop here.
        if( mousePosition != m_initialMousePos )
        {
          DisplayMoveRectangle( this.CalculateMoveRectangle( mousePosition ) );
          m_hasMoved = true;
        }
      }
      catch
      {
        CleanupAfterMoving();
        throw;
      }
    }

    private void EndMoving( Point mousePosition )
    {
      if( !m_moving )
        throw new InvalidOperationException( "EndMoving was called on a Splitter that is not moving." );

      // A click without movement, or a splitter with no parent, ends without SplitterMoved.
      if( !m_hasMoved || this.Parent == null )
      {
        CleanupAfterMoving();
        return;
      }

      try
      {
        Rectangle moveRectangle = this.CalculateMoveRectangle( mousePosition );

        int offset;

        // Example: vertical, start X 100, pressed at x 2, released at x 42, MaxOffset 30: the
        // delta 40 clamps to 30, the rectangle lands at X 130, and Offset is 30.
        if( this.Orientation == Orientation.Vertical )
          offset = moveRectangle.X - m_initialBounds.X;
        else
          offset = moveRectangle.Y - m_initialBounds.Y;

        // Cleanup runs before the event, so the frame is gone and the splitter is no longer moving
        // when handlers run.
        this.CleanupAfterMoving();

        if( this.SplitterMoved != null )
          this.SplitterMoved( this, new SplitterMovedEventArgs( offset ) );
      }
      catch
      {
        CleanupAfterMoving();
        throw;
      }
    }

    private void CancelMoving()
    {
      if( !m_moving )
        throw new InvalidOperationException( "CancelMoving was called on a Splitter that is not moving." );

      CleanupAfterMoving();
    }

    private Rectangle CalculateMoveRectangle( Point mousePosition )
    {
      // Always starts from the bounds saved at the press, so each call applies the whole clamped
      // delta once instead of adding to the previous result.
      Rectangle moveRectangle = m_initialBounds;

      if( this.Orientation == Orientation.Vertical )
      {
        int xOffset = mousePosition.X - m_initialMousePos.X;

        // Apply min & max offsets.
        if( xOffset < m_minOffset )
          xOffset = m_minOffset;
        else if( xOffset > m_maxOffset )
          xOffset = m_maxOffset;

        moveRectangle.Offset( xOffset, 0 );
      }
      else
      {
        int yOffset = mousePosition.Y - m_initialMousePos.Y;

        // Apply min & max offsets.
        if( yOffset < m_minOffset )
          yOffset = m_minOffset;
        else if( yOffset > m_maxOffset )
          yOffset = m_maxOffset;

        moveRectangle.Offset( 0, yOffset );
      }

      return moveRectangle;
    }

    private void DisplayMoveRectangle( Rectangle rectangle )
    {
      // The frame at the previous rectangle is drawn again before the new one, and that is how the
      // old frame is cleared; CleanupAfterMoving uses this with an empty rectangle, so skipping an
      // unchanged rectangle avoids clearing and redrawing the same frame.
      if( m_currentMoveRectangle == rectangle )
        return;

      Control parent = this.Parent;

      if( parent != null )
      {
        // Rectangles are in the parent's client coordinates and are converted to screen
        // coordinates for drawing; empty ones are skipped, so the first frame and the final clear
        // each draw only once.
        if( !m_currentMoveRectangle.IsEmpty )
          DrawTool.DrawWindowMoveFrame( parent.RectangleToScreen( m_currentMoveRectangle ), Thickness );

        if( !rectangle.IsEmpty )
          DrawTool.DrawWindowMoveFrame( parent.RectangleToScreen( rectangle ), Thickness );
      }

      m_currentMoveRectangle = rectangle;
    }

    private void CleanupAfterMoving()
    {
      try
      {
        // Clear the move rectangle.
        DisplayMoveRectangle( Rectangle.Empty );

        m_initialMousePos = Point.Empty;
        m_initialBounds = Rectangle.Empty;
        m_hasMoved = false;
      }
      finally
      {
        // Done in finally so the splitter leaves the moving state even if clearing the frame
        // throws.
        m_moving = false;
      }
    }

    #endregion
  }

  internal class SplitterMovedEventArgs : EventArgs
  {
    private int m_offset;

    public SplitterMovedEventArgs( int offset )
    {
      m_offset = offset;
    }

    /// <summary>
    /// Signed distance in pixels along the moving axis: negative means left or up, positive means
    /// right or down.
    /// </summary>
    public int Offset
    {
      get
      {
        return m_offset;
      }
    }
  }
}
