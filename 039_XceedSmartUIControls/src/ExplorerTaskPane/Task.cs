/*
 * A hyperlink-style item for an Explorer task pane. It can be selected only while it sits in an
 * expanded, selectable Group. It repaints on every mouse transition so that the hover color and
 * underline stay current, and it turns arrow, Space and Enter keys into navigation or clicks.
 * Painting picks a theme color from the parent Group's special flag and the hover state.
 * CalculateSize uses the same 16-pixel fallback image width that painting uses. Accessibility
 * tools see the item as a list item.
 */
namespace Xceed.SmartUI.Controls.ExplorerTaskPane
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  using Xceed.SmartUI.UIStyle;

  [Description( "Represents a SmartControl designed to be used as an Explorer taskpane." )]
  public class Task : SmartItem
  {
    public Task()
      : base()
    {
    }

    public Task( string text )
      : base( text )
    {
    }

    public Task( int imageIndex )
      : base( imageIndex )
    {
    }

    public Task( string text, int imageIndex )
      : base( text, imageIndex )
    {
    }

    /// <summary>
    /// A Task with no parent item uses the base rule. Otherwise the parent must be a Group that is
    /// expanded and selectable, so Tasks inside a collapsed group drop out of selection.
    /// </summary>
    public override bool CanBeSelected
    {
      get
      {
        SmartItem parentItem = this.ParentItem;

        if( parentItem == null )
          return base.CanBeSelected;

        // Only grouped Tasks can be selected.
        return base.CanBeSelected && parentItem is Group && ( ( Group )parentItem ).Expanded && parentItem.CanBeSelected;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    protected override SmartItemAccessibleObject CreateAccessibilityInstance()
    {
      return new TaskAccessibleObject( this );
    }

    /// <summary>
    /// Going forward, focus stops here only when the selected item is this Task's own parent. Going
    /// backward, it stops only when this is the last tab-stop item in its containing collection.
    /// </summary>
    protected override bool AllowTabStop( SmartItem selectedSmartItem, bool forward )
    {
      return ( forward && ( this.ParentItem == selectedSmartItem ) )
          || ( !forward && ( this == this.ContainingCollection.GetLastItem( SmartItemState.TabStop ) ) );
    }

    protected override Cursor DefaultCursor
    {
      get
      {
        return Cursors.Hand;
      }
    }

    /// <summary>
    /// Each mouse handler invalidates first, so the item is redrawn with the new hover or pressed
    /// look that PaintForeground reads from HasMouseOver.
    /// </summary>
    protected override void OnMouseEnter( EventArgs e )
    {
      this.Invalidate();
      base.OnMouseEnter( e );
    }

    protected override void OnMouseLeave( EventArgs e )
    {
      this.Invalidate();
      base.OnMouseLeave( e );
    }

    protected override void OnMouseDown( MouseEventArgs e )
    {
      this.Invalidate();
      base.OnMouseDown( e );
    }

    protected override void OnMouseUp( MouseEventArgs e )
    {
      this.Invalidate();
      base.OnMouseUp( e );
    }

    protected override void OnKeyDown( KeyEventArgs e )
    {
      base.OnKeyDown( e );

      // A key already handled by the base class gets no Task-specific handling.
      if( e.Handled )
        return;

      switch( e.KeyData )
      {
        case Keys.Right:
        {
          // Do nothing, Tasks behave like Hyperlinks under IE Explorer.
          break;
        }
        case Keys.Up:
        {
          this.ParentSmartControl.SelectPreviousItem();
          break;
        }
        case Keys.Down:
        {
          this.ParentSmartControl.SelectNextItem();
          break;
        }
        // Space and Enter both raise a click marked as coming from code, not from the mouse.
        case Keys.Space:
        {
          this.DoClick( ClickSource.Code );
          break;
        }
        case Keys.Enter:
        {
          this.DoClick( ClickSource.Code );
          break;
        }
      }
    }

    protected override void PaintForeground( SmartItemPaintEventArgs e )
    {
      if( this.Enabled )
      {
        // If we are using the simple theme, make the color blue/dark blue.
        if( e.SmartPaint.UIStyle == UIStyle.TwoTone || e.SmartPaint.UIStyle == UIStyle.Office2003 )
          e.SmartPaint.ForeColor = SystemColors.Highlight;
      }

      // Use the ThemeColor provided by the paint.
      if( ( this.ParentItem is Group ) && ( ( ( Group )this.ParentItem ).SpecialGroup == true ) )
      {
        if( this.HasMouseOver == true )
        {
          e.SmartPaint.ForeColor = e.SmartPaint.GetColorFromTheme( Xceed.SmartUI.UIStyle.ThemeColor.GroupSpecialTextHover );
        }
        else
        {
          e.SmartPaint.ForeColor = e.SmartPaint.GetColorFromTheme( Xceed.SmartUI.UIStyle.ThemeColor.GroupSpecialText );
        }
      }
      else if( this.HasMouseOver == true )
      {
        e.SmartPaint.ForeColor = e.SmartPaint.GetColorFromTheme( Xceed.SmartUI.UIStyle.ThemeColor.TaskHover );
      }
      else
      {
        e.SmartPaint.ForeColor = e.SmartPaint.GetColorFromTheme( Xceed.SmartUI.UIStyle.ThemeColor.Task );
      }

      // The underlined font exists only while hovering. The finally block puts back the caller's
      // font and disposes this one, even if drawing throws.
      Font hyperlinkFont = null;
      Font oldFont = e.SmartPaint.Font;
      try
      {
        if( this.HasMouseOver == true )
        {
          hyperlinkFont = new Font( e.SmartPaint.Font, e.SmartPaint.Font.Style | FontStyle.Underline );
          e.SmartPaint.Font = hyperlinkFont;
        }

        Rectangle imageBounds = e.Bounds;
        // Shrinks the image area by 2 pixels on the left and on the right, leaving the height as
        // it is.
        imageBounds.Inflate( -2, 0 );
        e.SmartPaint.DrawImage( imageBounds, ContentAlignment.TopLeft );

        int imageWidth = this.ImageSize.Width;
        // An item without an image still reserves 16 pixels. With that fallback, the text box
        // starts at x = 22 and is imageBounds.Width - 18 wide.
        if( imageWidth == 0 )
          imageWidth = 16;

        e.SmartPaint.DrawString( this.Text, new Rectangle( imageWidth + 6, 1, imageBounds.Width - imageWidth - 2, imageBounds.Height - 2 ), ContentAlignment.MiddleLeft );

        if( e.SmartPaint.ShowFocusCues == true )
          e.SmartPaint.DrawDottedRectangle( Color.Transparent, SystemColors.ControlText, e.Bounds );
      }
      finally
      {
        if( hyperlinkFont != null )
        {
          e.SmartPaint.Font = oldFont;
          hyperlinkFont.Dispose();
        }
      }
    }

    protected override Size CalculateSize( Graphics graphics, Font font, StringFormat format )
    {
      Size size = Size.Empty;

      Size imageSize = this.ImageSize;
      if( imageSize.Width == 0 )
        imageSize.Width = 16;

      if( imageSize.Height == 0 )
        imageSize.Height = 16;

      SizeF textSize = graphics.MeasureString( this.Text, font, 0, format );

      // Width is the text width rounded up, plus the image width, plus 8 pixels of padding, capped
      // at the container width. For example, text 50.3 wide with a 16-pixel image gives 75. Height
      // then re-measures the text wrapped to max(10, 75 - 16 - 5) = 54 pixels, takes the larger of
      // that and the image height, and adds 2.
      size.Width = Math.Min( ( int )Math.Ceiling( textSize.Width ) + imageSize.Width + 8, this.ContainerSize.Width );
      size.Height = Math.Max( imageSize.Height,
        ( int )Math.Ceiling( graphics.MeasureString( this.Text, font, Math.Max( 10, size.Width - imageSize.Width - 5 ) ).Height ) ) + 2;

      return size;
    }
  }

  internal class TaskAccessibleObject : SmartItemAccessibleObject
  {
    public TaskAccessibleObject( Task owner )
      : base( owner )
    {
    }

    protected override AccessibleRole GetRoleCore()
    {
      // Assistive tools report each Task as an entry in a list.
      return AccessibleRole.ListItem;
    }
  }
}
