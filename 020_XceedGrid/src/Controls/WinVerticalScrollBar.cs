/*
 * A vertical scroll bar that sizes itself from system metrics, turns drags of the thumb into
 * scroll values, and hands both layout and painting to the Theme. Each layout pass asks the Theme
 * for five rectangles (previous button, previous shaft, thumb, next shaft, next button) and stores
 * them, and the mouse, paging and paint handlers read those stored rectangles back. While the
 * thumb is dragged, State moves among three thumb-moving states depending on whether the pointer
 * is within the track, beyond its ends, or far outside the control. UIState turns State and
 * Enabled into the flags the Theme uses for both layout and painting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using Xceed.UI;

namespace Xceed.Grid.Controls
{
  [ ToolboxItem( false ) ]
  internal class WinVerticalScrollBar : WinScrollBar, ICloneable
  {
    #region CONSTRUCTORS

    /// <summary>
    /// The Height set here is replaced by ResetSize on the next line, which assigns the whole Size
    /// from DefaultSize, so a new bar ends up at the system width by 100 pixels tall.
    /// </summary>
    public WinVerticalScrollBar()
    {
      AccessibleName = "Vertical";
      AccessibleDescription = "Used to change the vertical viewing area";

      this.Height = 2 * SystemInformation.VerticalScrollBarArrowHeight;
      this.ResetSize();
    }

    /// <summary>
    /// Used by Clone; all copying of state is left to the base template constructor.
    /// </summary>
    protected WinVerticalScrollBar( WinVerticalScrollBar template )
      : base( template )
    {
    }

    /// <summary>
    /// WinForms designer hook found by its name: Size is written out only when it differs from
    /// DefaultSize, and ResetSize below restores it.
    /// </summary>
    private bool ShouldSerializeSize()
    {
      return ( this.Size != this.DefaultSize );
    }

    protected override Size DefaultSize
    {
      get
      {
        // The width follows the system vertical scroll bar width so the bar matches native ones;
        // 100 is only a starting length.
        return new Size( SystemInformation.VerticalScrollBarWidth, 100 );
      }
    }

    public void ResetSize()
    {
      this.Size = this.DefaultSize;
    }

    #endregion CONSTRUCTORS

    #region Clone Members

    /// <summary>
    /// Builds the copy through the protected template constructor, so a derived type must override
    /// this to clone as its own type.
    /// </summary>
    public virtual object Clone()
    {
      return new WinVerticalScrollBar( this );
    }

    #endregion

    #region BaseMembers

    /// <summary>
    /// The width is read again from system metrics before the base applies colors, so a system
    /// metrics change is picked up along with a color change. The permission attributes limit which
    /// assemblies may override or link to this member.
    /// </summary>
    [ EditorBrowsable( EditorBrowsableState.Never ) ]
    [ StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" ) ]
    [ StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" ) ]
    public override void AdjustToSystemColors()
    {
      this.Width = SystemInformation.VerticalScrollBarWidth;
      base.AdjustToSystemColors();
    }

    /// <summary>
    /// On release after any of the three thumb-dragging states, the final value is committed from
    /// the thumb's offset in the track, measured from the bottom of the previous button; for
    /// example a thumb at Y 60 under a button ending at 17 gives position 43.
    /// </summary>
    protected override void OnMouseUp( MouseEventArgs e )
    {
      if( ( this.State == ScrollingState.MouseMovingThumb )
      ||  ( this.State == ScrollingState.MouseMovingThumbReallyTooFar )
      ||  ( this.State == ScrollingState.MouseMovingThumbTooFar ) )
      {
        this.UpdateRectangleAndValueFromPosition( this.Thumb.Y - this.PreviousButton.Bottom );
      }

      // The base runs after the value is committed, so it sees the final value.
      base.OnMouseUp( e );
    }

    /// <summary>
    /// Disabled takes precedence over every State; otherwise one flag is chosen from State, and a
    /// State not listed in the switch yields no flags at all.
    /// </summary>
    protected ScrollBarUIState UIState
    {
      get
      {
        int state = 0;

        if( !this.Enabled )
          state |= ScrollBarUIState.Disabled;
        else
        {
          switch( this.State )
          {
            case ScrollingState.MouseHoldingNextButton:
              state |= ScrollBarUIState.NextButtonDown;
              break;

            case ScrollingState.MouseHoldingNextShaft:
              state |= ScrollBarUIState.NextShaftDown;
              break;

            case ScrollingState.MouseHoldingPreviousButton:
              state |= ScrollBarUIState.PreviousButtonDown;
              break;

            case ScrollingState.MouseHoldingPreviousShaft:
              state |= ScrollBarUIState.PreviousShaftDown;
              break;

            // All three dragging states draw the thumb as pressed, so it stays pressed while the
            // pointer is past the track or outside the control.
            case ScrollingState.MouseMovingThumb:
            case ScrollingState.MouseMovingThumbTooFar:
            case ScrollingState.MouseMovingThumbReallyTooFar:
              state |= ScrollBarUIState.ThumbDown;
              break;

            case ScrollingState.MouseOverNextButton:
              state |= ScrollBarUIState.NextButtonHot;
              break;

            case ScrollingState.MouseOverPreviousButton:
              state |= ScrollBarUIState.PreviousButtonHot;
              break;

            case ScrollingState.MouseOverThumb:
              state |= ScrollBarUIState.ThumbHot;
              break;

            case ScrollingState.MouseOverPreviousShaft:
              state |= ScrollBarUIState.PreviousShaftHot;
              break;

            case ScrollingState.MouseOverNextShaft:
              state |= ScrollBarUIState.NextShaftHot;
              break;
          }
        }

        return new ScrollBarUIState( state );
      }
    }

    /// <summary>
    /// Acts only while the left button is held during a thumb drag; the rectangles are captured
    /// first, so every limit below comes from the layout before this move.
    /// </summary>
    protected override void OnMouseMove( MouseEventArgs e )
    {
      Rectangle t = this.Thumb;
      Rectangle p = this.PreviousButton;
      Rectangle n = this.NextButton;

      if( e.Button == MouseButtons.Left )
      {
        if( ( this.State == ScrollingState.MouseMovingThumb )
        ||  ( this.State == ScrollingState.MouseMovingThumbReallyTooFar )
        ||  ( this.State == ScrollingState.MouseMovingThumbTooFar ) )
        {
          Point mousePoint = new Point( e.X, e.Y );
          // ThumbHoldingPoint.Y is the pointer's offset inside the thumb where it was grabbed, so
          // subtracting it gives the thumb's top in client coordinates; the track position is this
          // minus the previous button's bottom.
          int thumbY = ( mousePoint.Y - this.ThumbHoldingPoint.Y );
          // Largest track position: with the next button at 283, the previous button ending at 17
          // and a 40 pixel thumb, the thumb can go to 226.
          int maxThumbY = ( n.Top - p.Bottom - t.Height );
          int minThumbY;
          int maxMouseY;
          Rectangle controlClientRectangle;
          {
            Point point = this.ThumbHoldingPoint;
            // Pointer limits: above minThumbY the thumb would pass the start of the track, below
            // maxMouseY it would pass the end. With Height 300, 17 pixel buttons, a 40 pixel thumb
            // and a grab offset of 10, the limits are 27 and 253; at 253 the thumb sits at 243,
            // position 226, which matches maxThumbY.
            minThumbY = ( point.Y + p.Height );
            maxMouseY = ( this.Height - n.Height - t.Height + this.ThumbHoldingPoint.Y );

            // Tolerance zone: the client area grown by 110 pixels on each side horizontally and 35
            // vertically; while the pointer stays inside it the drag keeps moving the thumb.
            controlClientRectangle = Rectangle.Inflate( this.ClientRectangle, 110, 35 );

            if( controlClientRectangle.Contains( mousePoint ) )
            {
              //Automatic scroll check
              if( ( this.State == ScrollingState.MouseMovingThumbTooFar )
              || ( this.State == ScrollingState.MouseMovingThumbReallyTooFar ) )
              {
                // The pointer is back within the track limits after an overshoot, so normal
                // dragging resumes and the regular branch below places the thumb in this same
                // call.
                if( ( mousePoint.Y >= minThumbY ) && ( mousePoint.Y <= maxMouseY ) )
                {
                  this.State = ScrollingState.MouseMovingThumb;
                  thumbY = ( mousePoint.Y - this.ThumbHoldingPoint.Y );
                }
                else if( mousePoint.Y > maxMouseY )
                {
                  // Still past the end: the thumb stays pinned at the last position, and the early
                  // return keeps the regular branch from moving it again.
                  this.UpdateRectangleAndValueFromPosition( maxThumbY );
                  this.State = ScrollingState.MouseMovingThumbTooFar;
                  return;
                }
                else if( mousePoint.Y < minThumbY )
                {
                  // Still before the start: the thumb stays pinned at position 0.
                  this.UpdateRectangleAndValueFromPosition( 0 );
                  this.State = ScrollingState.MouseMovingThumbTooFar;
                  return;
                }
              }

              //Regular scrolling check:
              if( this.State == ScrollingState.MouseMovingThumb )
              {
                //enable automatic scroll down if mouse pointer is beyond its maximum
                //range while scrolling regularly
                if( mousePoint.Y > maxMouseY )
                {
                  // Pointer crossed the end during a normal drag: pin the thumb and switch to
                  // TooFar so the next move goes through the overshoot check above.
                  this.UpdateRectangleAndValueFromPosition( maxThumbY );
                  this.State = ScrollingState.MouseMovingThumbTooFar;
                }
                  //enable automatic scroll up if mouse pointer is beyond its
                  //minimum range while scrolling regularly.
                else if( mousePoint.Y < minThumbY )
                {
                  // Same as above for the start of the track, pinning at position 0.
                  this.UpdateRectangleAndValueFromPosition( 0 );
                  this.State = ScrollingState.MouseMovingThumbTooFar;
                }
                else
                {
                  //If the mouse point is in regular range then it will allow
                  //manually regular moving of the thumb.
                  this.UpdateRectangleAndValueFromPosition( thumbY - p.Bottom );
                }
              }
            }
              //Container must not have the mouse point.
            else
            {
              //sets the thumb back to abnormal or maximum/minimum in case
              //it was not the grid which released the mouse.
              this.State = ScrollingState.MouseMovingThumbReallyTooFar;
              // The pointer left the tolerance zone: the value goes back to SavedValue and a
              // ThumbTrack scroll event reports it. State stays in a dragging state, so moving
              // back into the zone resumes the drag.
              this.Value = this.SavedValue;
              this.OnScroll( new ScrollEventArgs( ScrollEventType.ThumbTrack, this.Value ) );
              // Repaints the invalidated areas at once instead of waiting for the message queue.
              this.Update();
            }
          }
        }
      }

      // The base always runs, including outside a drag, so hover states keep being tracked.
      base.OnMouseMove( e );
    }

    protected override void OnPaint( PaintEventArgs e )
    {
      Graphics graphics = e.Graphics;
      Rectangle bounds = this.ClientRectangle;

      // Painting is left wholly to the Theme, using the rectangles stored by the last layout pass.
      this.Theme.PaintVerticalScrollBar( graphics, bounds, this.UIState, this.ForeColor, this.BackColor, 1.0D, this.PreviousButton, this.PreviousShaft, this.Thumb, this.NextShaft, this.NextButton );

      base.OnPaint( e );
    }

    protected override AccessibleObject CreateAccessibilityInstance()
    {
      return new VerticalScrollBarAccessibleObject( this );
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Lays out the bar for the current Value. The highest reachable value passed on is Maximum
    /// minus LargeChange plus one, so the thumb reaches the end of the track when the last page is
    /// in view; for example Maximum 100 and LargeChange 10 give 91.
    /// </summary>
    internal override void UpdateRectanglesWithValue()
    {
      Rectangle newPreviousButtonRect;
      Rectangle newPreviousShaftRect;
      Rectangle newThumbRect;
      Rectangle newNextShaftRect;
      Rectangle newNextButtonRect;

      Rectangle boundsRect = this.ClientRectangle;

      this.Theme.CalculateVerticalScrollBarRectangles( boundsRect, this.UIState, this.Minimum, this.Maximum - this.LargeChange + 1, this.Value, this.LargeChange, out newPreviousButtonRect, out newPreviousShaftRect, out newThumbRect, out newNextShaftRect, out newNextButtonRect );

      this.PreviousButton = newPreviousButtonRect;
      this.PreviousShaft = newPreviousShaftRect;
      this.Thumb = newThumbRect;
      this.NextShaft = newNextShaftRect;
      this.NextButton = newNextButtonRect;
    }

    /// <summary>
    /// Reverse of the method above: given a track position in pixels, the Theme returns the
    /// matching value through newValue and the rectangles for that thumb position, which are stored
    /// the same way.
    /// </summary>
    internal override void UpdateFromThumbPosition( int position, out int newValue )
    {
      newValue = 0;

      Rectangle newPreviousButtonRect = Rectangle.Empty;
      Rectangle newPreviousShaftRect = Rectangle.Empty;
      Rectangle newThumbRect = Rectangle.Empty;
      Rectangle newNextShaftRect = Rectangle.Empty;
      Rectangle newNextButtonRect = Rectangle.Empty;

      Rectangle boundsRect = this.ClientRectangle;

      this.Theme.CalculateVerticalScrollBarRectangles( boundsRect, this.UIState, this.Minimum, this.Maximum - this.LargeChange + 1, position, this.LargeChange, out newValue, out newPreviousButtonRect, out newPreviousShaftRect, out newThumbRect, out newNextShaftRect, out newNextButtonRect );

      this.PreviousButton = newPreviousButtonRect;
      this.PreviousShaft = newPreviousShaftRect;
      this.Thumb = newThumbRect;
      this.NextShaft = newNextShaftRect;
      this.NextButton = newNextButtonRect;
    }

    /// <summary>
    /// Called repeatedly while a shaft is held: it pages down only while the pointer is inside the
    /// control and at or below the thumb's bottom edge, so paging stops once the thumb reaches the
    /// pointer.
    /// </summary>
    internal override void LargeScrollNextUpToMouse()
    {
      //after a delay see if we should extend the paging until the thumb is under the mouse
      Point pointInControl = this.PointToClient( Cursor.Position );
      Rectangle bounds = this.ClientRectangle;
      Rectangle thumb = this.Thumb;

      // For example, a thumb at Y 50 with height 40 keeps paging only while the pointer's Y is 90
      // or more.
      if( ( bounds.Contains( pointInControl ) ) && ( pointInControl.Y >= ( thumb.Y + thumb.Height ) ) && ( pointInControl.Y > thumb.Y ) )
      {
        //Draw the hot state for the element which will be scrolled
        this.Invalidate( this.NextShaft );
        // The shaft is invalidated before scrolling so its hot state is redrawn for the area being
        // paged.
        this.LargeScrollNext();
      }
    }

    /// <summary>
    /// Mirror of the method above: pages up only while the pointer is inside the control and at or
    /// above the thumb's top edge.
    /// </summary>
    internal override void LargeScrollPreviousUpToMouse()
    {
      //after a delay see if we should extend the paging until the thumb is under the mouse
      Point pointInControl = this.PointToClient( Cursor.Position );
      Rectangle bounds = this.ClientRectangle;
      Rectangle thumb = this.Thumb;

      if( ( bounds.Contains( pointInControl ) ) && ( pointInControl.Y < ( thumb.Y + thumb.Height ) ) && ( pointInControl.Y <= thumb.Y ) )
      {
        //Draw the hot state for the element which will be scrolled
        this.Invalidate( this.PreviousShaft );
        this.LargeScrollPrevious();
      }
    }

    #endregion
  }
}
