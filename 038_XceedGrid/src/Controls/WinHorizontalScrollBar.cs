using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using Xceed.UI;

namespace Xceed.Grid.Controls
{
  /// <summary>
  /// Horizontal scroll bar that lays out and paints its parts through the theme and tracks thumb
  /// dragging with clamping and a snap-back zone.
  /// </summary>
  [ToolboxItem( false )]
  internal class WinHorizontalScrollBar : WinScrollBar, System.ICloneable
  {
    public WinHorizontalScrollBar()
    {
      this.AccessibleName = "Horizontal";
      this.AccessibleDescription = "Used to change the horizontal viewing area";

      // Width is set before ResetSize, which then overrides it with the default size.
      this.Width = 2 * SystemInformation.HorizontalScrollBarArrowWidth;

      ResetSize();
    }

    // This constructor is used by the Clone method
    // to properly clone this scrollbar
    protected WinHorizontalScrollBar( WinHorizontalScrollBar template )
      : base( template )
    {
    }

    private bool ShouldSerializeSize()
    {
      return ( this.Size != this.DefaultSize );
    }

    protected override Size DefaultSize
    {
      get
      {
        // Height follows the system scroll bar height, so the default changes with system
        // settings.
        return new Size( 100, SystemInformation.HorizontalScrollBarHeight );
      }
    }

    public void ResetSize()
    {
      this.Size = this.DefaultSize;
    }

    public virtual object Clone()
    {
      WinHorizontalScrollBar clone = new WinHorizontalScrollBar( this );

      return clone;
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    public override void AdjustToSystemColors()
    {
      // Height is refreshed before the base call so the colour refresh works with the current
      // system height.
      this.Height = SystemInformation.HorizontalScrollBarHeight;
      base.AdjustToSystemColors();
    }

    protected override void OnMouseUp( MouseEventArgs e )
    {
      // If we were scrolling by holding the thumb, and we are slightly outside of the scrolling shaft
      // when releasing the mouse, we want to make sure that the position is the proper one.
      if( ( this.State == WinScrollBar.ScrollingState.MouseMovingThumb ) || ( this.State == WinScrollBar.ScrollingState.MouseMovingThumbReallyTooFar ) || ( this.State == ScrollingState.MouseMovingThumbTooFar ) )
        this.UpdateRectangleAndValueFromPosition( this.Thumb.X - this.PreviousButton.Right );

      base.OnMouseUp( e );
    }

    protected override void OnMouseMove( MouseEventArgs e )
    {
      Rectangle thumbRectangle = this.Thumb;
      Rectangle previousButtonRectangle = this.PreviousButton;
      Rectangle nextButtonRectangle = this.NextButton;

      if( e.Button == MouseButtons.Left )
      {
        if( ( this.State == WinScrollBar.ScrollingState.MouseMovingThumb ) || ( this.State == WinScrollBar.ScrollingState.MouseMovingThumbReallyTooFar ) || ( this.State == WinScrollBar.ScrollingState.MouseMovingThumbTooFar ) )
        {
          Point cursorPosition = new Point( e.X, e.Y );
          // ThumbHoldingPoint is the offset inside the thumb where it was grabbed, so the thumb
          // keeps that offset under the cursor.
          int newThumbXPosition = cursorPosition.X - ThumbHoldingPoint.X;

          // Largest thumb offset measured from the end of the previous button, e.g. next button at
          // 180, previous button ending at 16, thumb 40 wide gives 124.
          int maxThumbXPosition = nextButtonRectangle.Left - previousButtonRectangle.Right - thumbRectangle.Width;
          // minThumbX and maxThumbX are cursor limits in client coordinates; past them the thumb
          // is pinned to an end of the shaft.
          int minThumbX = ThumbHoldingPoint.X + previousButtonRectangle.Width;
          int maxThumbX = this.Width - nextButtonRectangle.Width - thumbRectangle.Width + ThumbHoldingPoint.X;

          // Outside of this "binding" zone, we consider the scroll bar is really out of bounds
          Rectangle binding = Rectangle.Inflate( this.ClientRectangle, 35, 110 );

          // Inside the inflated zone the drag continues; outside it the drag is cancelled and the
          // value restored.
          if( binding.Contains( cursorPosition ) )
          {
            // After the thumb was pinned or the drag cancelled, dragging resumes only once the
            // cursor comes back between the limits.
            if( ( this.State == WinScrollBar.ScrollingState.MouseMovingThumbTooFar ) || ( this.State == WinScrollBar.ScrollingState.MouseMovingThumbReallyTooFar ) )
            {
              // If the cursor is now in the scrolling shaft, let the scrolling continue
              // as long as we are not yet on the limits of the scrolling.
              if( ( cursorPosition.X >= minThumbX ) && ( cursorPosition.X <= maxThumbX ) )
              {
                this.State = WinScrollBar.ScrollingState.MouseMovingThumb;
                newThumbXPosition = cursorPosition.X - ThumbHoldingPoint.X;
              }
              else
              {
                // If the thumb is too far to the right, put it at the end
                // of the scrolling shaft
                if( cursorPosition.X > maxThumbX )
                {
                  // Pin the thumb at the far end and stay in the too-far state until the cursor
                  // returns.
                  this.UpdateRectangleAndValueFromPosition( maxThumbXPosition );
                  this.State = WinScrollBar.ScrollingState.MouseMovingThumbTooFar;
                  return;
                }
                // If the thumb is too far to the left, put it at the beginning of the scrolling shaft
                else if( cursorPosition.X < minThumbX )
                {
                  this.UpdateRectangleAndValueFromPosition( 0 );
                  this.State = WinScrollBar.ScrollingState.MouseMovingThumbTooFar;
                }

                return;
              }
            }

            if( this.State == WinScrollBar.ScrollingState.MouseMovingThumb )
            {
              // If the thumb is too far to the right, put it at the end of the scrolling shaft
              if( cursorPosition.X > maxThumbX )
              {
                this.UpdateRectangleAndValueFromPosition( maxThumbXPosition );
                this.State = WinScrollBar.ScrollingState.MouseMovingThumbTooFar;
              }
              // If the thumb is too far to the left, put it at the beginning of the scrolling shaft
              else if( cursorPosition.X < minThumbX )
              {
                this.UpdateRectangleAndValueFromPosition( 0 );
                this.State = WinScrollBar.ScrollingState.MouseMovingThumbTooFar;
              }
              else
              {
                // Positions passed on are relative to the end of the previous button, hence the
                // subtraction.
                this.UpdateRectangleAndValueFromPosition( newThumbXPosition - previousButtonRectangle.Right );
              }
            }
          }
          else
          {
            // The cursor is really too far from the scroll bar,
            // return back to where we started from.

            this.State = WinScrollBar.ScrollingState.MouseMovingThumbReallyTooFar;
            // Restores the value from the start of the drag and raises a ThumbTrack scroll so
            // listeners follow the jump back.
            this.Value = this.SavedValue;
            this.OnScroll( new ScrollEventArgs( ScrollEventType.ThumbTrack, this.Value ) );
            // Repaints at once so the restored thumb shows while the mouse is still held.
            this.Update();
          }
        }
      }

      base.OnMouseMove( e );
    }

    protected ScrollBarUIState UIState
    {
      get
      {
        // Exactly one flag besides Disabled is set, chosen by the current scrolling state; a
        // disabled bar shows no hot or pressed parts.
        int state = 0;

        if( !this.Enabled )
          state |= ScrollBarUIState.Disabled;
        else
          switch( this.State )
          {
            case WinScrollBar.ScrollingState.MouseHoldingNextButton:
              state |= ScrollBarUIState.NextButtonDown;
              break;
            case WinScrollBar.ScrollingState.MouseHoldingNextShaft:
              state |= ScrollBarUIState.NextShaftDown;
              break;
            case WinScrollBar.ScrollingState.MouseHoldingPreviousButton:
              state |= ScrollBarUIState.PreviousButtonDown;
              break;
            case WinScrollBar.ScrollingState.MouseHoldingPreviousShaft:
              state |= ScrollBarUIState.PreviousShaftDown;
              break;
            case WinScrollBar.ScrollingState.MouseMovingThumb:
            case WinScrollBar.ScrollingState.MouseMovingThumbTooFar:
            case WinScrollBar.ScrollingState.MouseMovingThumbReallyTooFar:
              // All three dragging states draw the thumb as pressed, including while the drag is
              // cancelled.
              state |= ScrollBarUIState.ThumbDown;
              break;
            case WinScrollBar.ScrollingState.MouseOverNextButton:
              state |= ScrollBarUIState.NextButtonHot;
              break;
            case WinScrollBar.ScrollingState.MouseOverPreviousButton:
              state |= ScrollBarUIState.PreviousButtonHot;
              break;
            case WinScrollBar.ScrollingState.MouseOverThumb:
              state |= ScrollBarUIState.ThumbHot;
              break;
            case WinScrollBar.ScrollingState.MouseOverPreviousShaft:
              state |= ScrollBarUIState.PreviousShaftHot;
              break;
            case WinScrollBar.ScrollingState.MouseOverNextShaft:
              state |= ScrollBarUIState.NextShaftHot;
              break;
          }

        return new ScrollBarUIState( state );
      }
    }

    protected override void OnPaint( PaintEventArgs e )
    {
      Graphics g = e.Graphics;

      // The part rectangles must already be computed by UpdateRectanglesWithValue; the theme only
      // draws them.
      Theme.PaintHorizontalScrollBar( g,
          this.ClientRectangle,
          this.UIState,
          this.ForeColor,
          this.BackColor,
          1.0,
          this.PreviousButton,
          this.PreviousShaft,
          this.Thumb,
          this.NextShaft,
          this.NextButton );

      base.OnPaint( e );
    }

    protected override AccessibleObject CreateAccessibilityInstance()
    {
      return new HorizontalScrollBarAccessibleObject( this );
    }

    internal override void LargeScrollNextUpToMouse()
    {
      Point cursorPoint = this.PointToClient( System.Windows.Forms.Cursor.Position );
      Rectangle bounds = this.ClientRectangle;
      Rectangle thumb = this.Thumb;

      // Repeated page scrolling while the shaft is held stops once the thumb reaches the cursor or
      // the cursor leaves the bar.
      if( bounds.Contains( cursorPoint ) )
      {
        // Verify that the module did not do a scroll which has set the mouse under the thumb.
        if( cursorPoint.X >= ( thumb.X + thumb.Width ) )
        {
          if( cursorPoint.X <= thumb.X )
            return;

          // If the right to left drawing layout is specified, we will be scrolling down (and not up)
          if( this.RightToLeft == System.Windows.Forms.RightToLeft.Yes )
          {
            // We need to be sure that the proper button is drawn as invalidated region
            this.Invalidate( this.PreviousShaft );
            this.LargeScrollPrevious();
          }
          else
          {
            // We need to be sure that the proper button is drawn as invalidated region
            this.Invalidate( this.NextShaft );
            this.LargeScrollNext();
          }
        }
      }
    }

    internal override void LargeScrollPreviousUpToMouse()
    {
      Point cursorPoint = this.PointToClient( System.Windows.Forms.Cursor.Position );
      Rectangle bounds = this.ClientRectangle;
      Rectangle thumb = this.Thumb;

      if( bounds.Contains( cursorPoint ) )
      {
        // Verify that the module did not do a scroll which has set the mouse under the thumb.
        if( cursorPoint.X < ( thumb.X + thumb.Width ) )
        {
          if( cursorPoint.X > thumb.X )
            return;

          // If the right to left drawing layout is specified, we will be scrolling up (and not down)
          if( this.RightToLeft == System.Windows.Forms.RightToLeft.Yes )
          {
            // We need to be sure that the proper button is drawn as invalidated region
            this.Invalidate( this.NextShaft );
            this.LargeScrollNext();
          }
          else
          {
            // We need to be sure that the proper button is drawn as invalidated region
            this.Invalidate( this.PreviousShaft );
            this.LargeScrollPrevious();
          }
        }
      }
    }

    internal override void UpdateRectanglesWithValue()
    {
      Rectangle previousButton = Rectangle.Empty;
      Rectangle previousShaft = Rectangle.Empty;
      Rectangle thumb = Rectangle.Empty;
      Rectangle nextShaft = Rectangle.Empty;
      Rectangle nextButton = Rectangle.Empty;
      Rectangle clientRectangle = this.ClientRectangle;

      // Update the rectangles with the value
      Theme.CalculateHorizontalScrollBarRectangles(
          clientRectangle,
          this.UIState,
          ( this.RightToLeft == RightToLeft.Yes ),
          this.Minimum,
          ( this.Maximum - this.LargeChange + 1 ),
          this.Value,
          this.LargeChange,
          out previousButton,
          out previousShaft,
          out thumb,
          out nextShaft,
          out nextButton );

      // Set the new values for the rectangles
      this.PreviousButton = previousButton;
      this.PreviousShaft = previousShaft;
      this.Thumb = thumb;
      this.NextShaft = nextShaft;
      this.NextButton = nextButton;
    }

    /// <summary>
    /// Computes the value and part rectangles for a thumb offset measured from the end of the
    /// previous button; newValue is always assigned.
    /// </summary>
    internal override void UpdateFromThumbPosition( int position, out int newValue )
    {
      newValue = 0;

      Rectangle previousButton = Rectangle.Empty;
      Rectangle previousShaft = Rectangle.Empty;
      Rectangle thumb = Rectangle.Empty;
      Rectangle nextShaft = Rectangle.Empty;
      Rectangle nextButton = Rectangle.Empty;
      Rectangle clientRectangle = this.ClientRectangle;

      // Update the rectangles with the new position
      Theme.CalculateHorizontalScrollBarRectangles(
          clientRectangle,
          this.UIState,
          this.Minimum,
          ( this.Maximum - this.LargeChange + 1 ),
          position,
          this.LargeChange,
          ( this.RightToLeft == RightToLeft.Yes ),
          out newValue,
          out previousButton,
          out previousShaft,
          out thumb,
          out nextShaft,
          out nextButton );

      // Set the new values for the rectangles
      this.PreviousButton = previousButton;
      this.PreviousShaft = previousShaft;
      this.Thumb = thumb;
      this.NextShaft = nextShaft;
      this.NextButton = nextButton;
    }
  }
}
