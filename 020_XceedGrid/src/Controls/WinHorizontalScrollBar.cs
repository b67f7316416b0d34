using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using Xceed.UI;

namespace Xceed.Grid.Controls
{
  /// <summary>
  /// Horizontal bar for the grid; thumb dragging, auto-scroll while the pointer strays, and paging
  /// toward the pointer are handled here, painting goes through the theme.
  /// </summary>
  [ ToolboxItem( false ) ]
  internal class WinHorizontalScrollBar : WinScrollBar, ICloneable
  {
    #region CONSTRUCTORS

    public WinHorizontalScrollBar()
    {
      AccessibleName = "Horizontal";
      AccessibleDescription = "Used to change the horizontal viewing area";

      // The width is set to hold both arrow buttons before ResetSize, which then applies
      // DefaultSize of 100 by the system scroll bar height.
      this.Width = 2 * SystemInformation.HorizontalScrollBarArrowWidth;
      this.ResetSize();
    }

    protected WinHorizontalScrollBar( WinHorizontalScrollBar template )
      : base( template )
    {
    }

    /// <summary>
    /// Size is serialized only when it differs from DefaultSize, so a default-sized bar keeps
    /// following system metrics.
    /// </summary>
    private bool ShouldSerializeSize()
    {
      return ( this.Size != this.DefaultSize );
    }

    protected override Size DefaultSize
    {
      get
      {
        return new Size( 100, SystemInformation.HorizontalScrollBarHeight );
      }
    }

    public void ResetSize()
    {
      this.Size = this.DefaultSize;
    }

    #endregion CONSTRUCTORS

    #region Clone Members

    public virtual object Clone()
    {
      return new WinHorizontalScrollBar( this );
    }

    #endregion

    #region BaseMembers

      [ EditorBrowsable( EditorBrowsableState.Never ) ]
      [ StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" ) ]
      [ StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" ) ]
      public override void AdjustToSystemColors()
      {
          // Height is refreshed from system metrics before the base call, so the base works with
          // the current system height.
          Height = SystemInformation.HorizontalScrollBarHeight;
          base.AdjustToSystemColors();
      }

    protected override void OnMouseUp( MouseEventArgs e )
    {
      if( ( this.State == ScrollingState.MouseMovingThumb )
      ||  ( this.State == ScrollingState.MouseMovingThumbReallyTooFar )
      ||  ( this.State == ScrollingState.MouseMovingThumbTooFar ) )
      {
        // When a drag ends in any of the three thumb-moving states, the value is committed from
        // the thumb's final place, measured from the right edge of the previous button.
        this.UpdateRectangleAndValueFromPosition( this.Thumb.X - this.PreviousButton.Right );
      }

      base.OnMouseUp( e );
    }

    /// <summary>
    /// Drag handling runs only with the left button held in a thumb-moving state. Past either end
    /// of the track the thumb is pinned there and the state becomes TooFar; leaving the inflated
    /// area entirely restores SavedValue and sets ReallyTooFar.
    /// </summary>
    protected override void OnMouseMove( MouseEventArgs e )
    {
      //Save all rectangles for use in condition statements 
      Rectangle t = this.Thumb;
      Rectangle p = this.PreviousButton;
      Rectangle n = this.NextButton;

      //validates that the user is pressing the leftbutton down
      //and that the state is either MouseMovingThumb, MouseMovingThumbReallyTooFar,
      //or MouseMovingThumbTooFar
      if (e.Button == MouseButtons.Left)
      {
        if ((this.State == ScrollingState.MouseMovingThumb) ||
            (this.State == ScrollingState.MouseMovingThumbReallyTooFar) ||
            (this.State == ScrollingState.MouseMovingThumbTooFar))
        {
          //Create the point i.e. (x and y) of the location of the mouse pointer
          Point mousePoint = new Point(e.X, e.Y);
          // Create the variable containing the actual x value that the thumb should be set to.
          int thumbX = mousePoint.X - this.ThumbHoldingPoint.X;
          // Create the variable containing the maximum X value that the thumb can be set to without
          // being too far
          int maxThumbX = n.Left - p.Right - t.Width;
          int minThumbX;
          int maxMouseY;
          Rectangle controlClientRectangle;
          {
            //Hold the X value of the mouse point when it was originally clicked
            //i.e. (At mouse down, you clicked the thumb and it kept it's X value
            //at the X value where you clicked it)
            Point point = ThumbHoldingPoint;
            // The lowest and highest mouse X that still keep the thumb in the track, allowing for
            // where inside the thumb it was grabbed.
            minThumbX = point.X + p.Width;
            maxMouseY = this.Width - n.Width - t.Width + ThumbHoldingPoint.X;

            //Create a rectangle which will contain the area in which the grid is
            //"reactive"
            controlClientRectangle = Rectangle.Inflate(this.ClientRectangle, 35, 110);

            // Check to see if the thumb is over the scroll bar. If it is then the
            // mouse will be able to move the scroll bar.
            if (controlClientRectangle.Contains(mousePoint))
            {

              //Automatic scroll check
              if ((this.State == ScrollingState.MouseMovingThumbTooFar) ||
                  (this.State == ScrollingState.MouseMovingThumbReallyTooFar))
              {
                //Once the mouse pointer is within range of the control
                //revert back to normal scrolling state
                if ((mousePoint.X >= minThumbX) && (mousePoint.X <= maxMouseY))
                {
                  // Back in range, normal dragging resumes at once from the current mouse X within
                  // this same move.
                  this.State = ScrollingState.MouseMovingThumb;
                  thumbX = mousePoint.X - this.ThumbHoldingPoint.X;
                }
                  //Enable automatic to the right.
                  //Maintain autoscroll if while scrolling the user moves the mouse
                  //beyond the horizontalscrollbar to the right
                //"revert" the value or the thumb's X to the maximum X that it can
                //be until the mouse returns in the horizontalscrollbar's range
                else if (mousePoint.X > maxMouseY)
                {
                  this.UpdateRectangleAndValueFromPosition(maxThumbX);
                  this.State = ScrollingState.MouseMovingThumbTooFar;
                  // Returning skips the regular check below, which would otherwise re-evaluate the
                  // same point.
                  return;
                }
                //Enable automatic scrolling to the left.
                //This will allow the user to scroll left or right with the mouse
                //outside of the scroll bar.
                //The value of the X for the Thumb will be set to the minimum
                //value.
                else if (mousePoint.X < minThumbX)
                {
                  this.UpdateRectangleAndValueFromPosition(0);
                  this.State = ScrollingState.MouseMovingThumbTooFar;
                  return;
                }
              }

              //Regular scrolling check:
              //This validates that the state is in regular
              //thumb moving, move the thumb manually and if the mouse p1oints within the
              //scrollbar but after automatic scrolling (the mouse was beyond the control)
              //as well as over it's description which the grid checks
              if (this.State == ScrollingState.MouseMovingThumb)
              {
                //Position thumb after preceeding
                //code checks for automatic scrolling

                //enable automatic scroll to right if mouse pointer is beyond its minimum
                //range while scrolling regularly
                if (mousePoint.X > maxMouseY)
                {
                  this.UpdateRectangleAndValueFromPosition(maxThumbX);
                  this.State = ScrollingState.MouseMovingThumbTooFar;
                }
                  //enable automatic scroll to left if mouse pointer is beyond its
                  //maximum range while scrolling regularly.
                else if (mousePoint.X < minThumbX)
                {
                  this.UpdateRectangleAndValueFromPosition(0);
                  this.State = ScrollingState.MouseMovingThumbTooFar;
                }
                else
                {
                  //If the mouse point is in regular range then it will allow
                  //manually regular moving of the thumb.
                  this.UpdateRectangleAndValueFromPosition(thumbX - p.Right);
                }
              }
            }
            //Container must not have the mouse point.
            else
            {
              //sets the thumb back to abnormal or maximum/minimum in case
              //it was not the grid which released the mouse.
              this.State = ScrollingState.MouseMovingThumbReallyTooFar;
              // The value saved earlier is restored and reported as ThumbTrack, and Update
              // repaints at once while the button is still held.
              this.Value = this.SavedValue;
              this.OnScroll( new ScrollEventArgs( ScrollEventType.ThumbTrack, this.Value ) );
              this.Update();
            }
          }
        }
      }
      base.OnMouseMove( e );
    }

    /// <summary>
    /// Maps the scrolling state to a single theme flag; Disabled takes priority over every state,
    /// and the three thumb-moving states all paint as ThumbDown.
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

    protected override void OnPaint( PaintEventArgs e )
    {
      Graphics graphics = e.Graphics;

      this.Theme.PaintHorizontalScrollBar( graphics, this.ClientRectangle, this.UIState, this.ForeColor, this.BackColor, 1.0D, this.PreviousButton, this.PreviousShaft, this.Thumb, this.NextShaft, this.NextButton );

      base.OnPaint( e );
    }

    protected override AccessibleObject CreateAccessibilityInstance()
    {
      return new HorizontalScrollBarAccessibleObject( this );
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Paging toward the pointer: pages only while the pointer is inside the bar and to the right
    /// of the thumb. In right-to-left layout the right side means the previous direction.
    /// </summary>
    internal override void LargeScrollNextUpToMouse()
    {
      //after a delay see if we should extend the paging until the thumb is under the mouse
      Point pointInControl = this.PointToClient( Cursor.Position );
      Rectangle bounds = this.ClientRectangle;
      Rectangle thumb = this.Thumb;

      if( ( bounds.Contains( pointInControl ) ) && ( pointInControl.X >= ( thumb.X + thumb.Width ) ) && ( pointInControl.X > thumb.X ) )
      {
        if( this.RightToLeft == RightToLeft.Yes )
        {
          //Draw the hot state for the element which will be scrolled
          this.Invalidate( this.PreviousShaft );
          this.LargeScrollPrevious();
        }
        else
        {
          //Draw the hot state for the element which will be scrolled
          this.Invalidate( this.NextShaft );
          this.LargeScrollNext();
        }
      }
    }

    /// <summary>
    /// Pages only while the pointer is inside the bar and at or left of the thumb's left edge; the
    /// direction is mirrored in right-to-left layout.
    /// </summary>
    internal override void LargeScrollPreviousUpToMouse()
    {
      //after a delay see if we should extend the paging until the thumb is under the mouse
      Point pointInControl = this.PointToClient( Cursor.Position );
      Rectangle bounds = this.ClientRectangle;
      Rectangle thumb = this.Thumb;

      if( ( bounds.Contains( pointInControl ) ) && ( pointInControl.X < ( thumb.X + thumb.Width ) ) && ( pointInControl.X <= thumb.X ) )
      {
        if( this.RightToLeft == RightToLeft.Yes )
        {
          //Draw the hot state for the element which will be scrolled
          this.Invalidate( this.NextShaft );
          this.LargeScrollNext();
        }
        else
        {
          //Draw the hot state for the element which will be scrolled
          this.Invalidate( this.PreviousShaft );
          this.LargeScrollPrevious();
        }
      }
    }

    internal override void UpdateRectanglesWithValue()
    {
      Rectangle newPreviousButtonRect = Rectangle.Empty;
      Rectangle newPreviousShaftRect = Rectangle.Empty;
      Rectangle newThumbRect = Rectangle.Empty;
      Rectangle newNextShaftRect = Rectangle.Empty;
      Rectangle newNextButtonRect = Rectangle.Empty;

      Rectangle boundsRect = this.ClientRectangle;

      // The theme gets Maximum - LargeChange + 1 as the top value. Example: Maximum 100 and
      // LargeChange 10 give 91, the largest value that still shows a full page.
      this.Theme.CalculateHorizontalScrollBarRectangles( boundsRect, this.UIState, this.RightToLeft == System.Windows.Forms.RightToLeft.Yes, this.Minimum, this.Maximum - this.LargeChange + 1, this.Value, this.LargeChange, out newPreviousButtonRect, out newPreviousShaftRect, out newThumbRect, out newNextShaftRect, out newNextButtonRect );

      this.PreviousButton = newPreviousButtonRect;
      this.PreviousShaft = newPreviousShaftRect;
      this.Thumb = newThumbRect;
      this.NextShaft = newNextShaftRect;
      this.NextButton = newNextButtonRect;
    }

    internal override void UpdateFromThumbPosition( int position, out int newValue )
    {
      newValue = 0;

      Rectangle newPreviousButtonRect = Rectangle.Empty;
      Rectangle newPreviousShaftRect = Rectangle.Empty;
      Rectangle newThumbRect = Rectangle.Empty;
      Rectangle newNextShaftRect = Rectangle.Empty;
      Rectangle newNextButtonRect = Rectangle.Empty;

      Rectangle boundsRect = this.ClientRectangle;

      // Reverse of UpdateRectanglesWithValue: a thumb offset in pixels goes in, and the matching
      // value and new rectangles come back.
      this.Theme.CalculateHorizontalScrollBarRectangles( boundsRect, this.UIState, this.Minimum, this.Maximum - this.LargeChange + 1, position, this.LargeChange, this.RightToLeft == System.Windows.Forms.RightToLeft.Yes, out newValue, out newPreviousButtonRect, out newPreviousShaftRect, out newThumbRect, out newNextShaftRect, out newNextButtonRect );

      this.PreviousButton = newPreviousButtonRect;
      this.PreviousShaft = newPreviousShaftRect;
      this.Thumb = newThumbRect;
      this.NextShaft = newNextShaftRect;
      this.NextButton = newNextButtonRect;
    }

    #endregion
  }
}
