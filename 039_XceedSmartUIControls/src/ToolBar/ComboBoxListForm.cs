using System;
using System.Windows.Forms;
using System.Drawing;
using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.ToolBar
{
  internal class ComboBoxListForm : DropDownForm
  {
    public ComboBoxListForm( Form owner, SmartItem parentItem )
      : base( owner, parentItem )
    {
      // To be accessible, we set the accessible role to list
      this.AccessibleRole = AccessibleRole.List;

      SmartControl smartControl = this.SmartControl;
      SmartItemCollection items = smartControl.Items;
      UIStyle.UIStyle style = smartControl.UIStyle;

      // Office 2007, 2010 and 2013 styles get a single themed outline. Other styles get a two-tone
      // system-color border.
      if( ( style == Xceed.SmartUI.UIStyle.UIStyle.Office2007 )
        || ( style == Xceed.SmartUI.UIStyle.UIStyle.Office2010 )
        || ( style == Xceed.SmartUI.UIStyle.UIStyle.Office2013 ) )
      {
        SingleLineBorders slBorder = new SingleLineBorders();
        slBorder.Color = SmartPaint.GetColorFromTheme( ThemeColor.MenuOutline, smartControl );
        items.Borders = slBorder;

      }
      else
      {
        DoubleLineBorders dlBorder = new DoubleLineBorders();
        dlBorder.OuterLineColor = SystemColors.ControlDark;
        dlBorder.InnerLineColor = SystemColors.Window;
        items.Borders = dlBorder;
      }

      items.BackColor = SystemColors.Window;
      items.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
    }

    protected override void DroppingDown()
    {
      // The size is recomputed on every opening, so item or setting changes since the last
      // drop-down take effect.
      this.UpdateSize();

      // Set the SelectedItem to Selected
      ComboBoxTool comboBoxTool = this.SmartControl.ParentItem as ComboBoxTool;

      if( comboBoxTool != null && comboBoxTool.SelectedItem != null )
        comboBoxTool.SelectedItem.Selected = true;

      base.DroppingDown();
    }

    protected override void OnSettingLocation( SettingLocationEventArgs e )
    {
      Point location = e.Location;
      // This assumes the parent item is a ComboBoxTool. The cast throws otherwise.
      Rectangle rectText = ( (ComboBoxTool)( this.SmartControl.ParentItem ) ).ComboBoxBounds;

      location.X += rectText.X;

      Screen screen = Screen.FromPoint( location );

      // Keeps the right edge on screen. With a screen right of 1920 and a width of 300, X is at
      // most 1620.
      location.X = Math.Min( location.X, screen.Bounds.Right - e.Size.Width );

      // If the list would pass the screen bottom, it opens above the anchor instead, but never
      // above the screen top.
      if( location.Y + e.Size.Height > screen.Bounds.Bottom )
      {
        Rectangle anchorRectangle = e.AnchorRectangle;
        location.Y = Math.Max( anchorRectangle.Top - e.Size.Height, screen.Bounds.Top );
        location.Y += rectText.Y;
      }
      else
      {
        location.Y -= ( e.AnchorRectangle.Height - rectText.Bottom );
      }

      e.Location = location;
      base.OnSettingLocation( e );
    }

    private void UpdateSize()
    {
      int counter = 1;
      // This default of 8 applies only when the parent is not a ComboBoxTool.
      int maxDropDownItems = 8;
      bool fitWidth = false;

      SmartControl smartControl = this.SmartControl;
      UIStyle.Margins margins = smartControl.Items.Margins;

      if( this.ParentItem is ComboBoxTool )
      {
        maxDropDownItems = ( (ComboBoxTool)( this.ParentItem ) ).MaxDropDownItems;
        fitWidth = ( (ComboBoxTool)( this.ParentItem ) ).FitDropDownWidthToItems;
      }

      // Height starts from the top and bottom margins, so an empty list is only the margins tall.
      int totalHeight = margins.Top + margins.Bottom;
      int widthOptimal = 0;

      Screen screen = Screen.FromPoint( this.Location );

      // With fitWidth, every visible item is visited so the widest one counts. Height still stops
      // growing at the count or screen limit.
      foreach( SmartItem item in smartControl.VisibleItems )
      {
        if( counter < maxDropDownItems )
        {
          if( totalHeight + item.IdealSize.Height <= screen.Bounds.Height )
          {
            totalHeight += item.IdealSize.Height;

            // Item is visible
          }
          else if( fitWidth == false )
          {
            break; // The item does not fit on the screen, so we break out of the foreach
                   // because that means we've reached the last visible item.
          }
        }
        else if( fitWidth == false )
        {
          // The max number of drop-down items has been reached
          break;
        }

        if( fitWidth )
        {
          Size idealSize = item.IdealSize;

          // If the ideal width is bigger than our calculated one, we use that as our new width
          if( idealSize.Width > widthOptimal )
            widthOptimal = item.IdealSize.Width;
        }

        counter++;
      }

      // The fitted width never exceeds the screen width.
      if( widthOptimal > screen.Bounds.Width )
        widthOptimal = screen.Bounds.Width;

      // Compare the ComboboxBounds width, to the 
      // calculated width of the widest item. If the
      // combobox width is bigger than the widest item
      // we should use that for the width.
      Rectangle comboBoxBounds = ( (ComboBoxTool)( smartControl.ParentItem ) ).ComboBoxBounds;

      Size newSize = new Size( Math.Max( comboBoxBounds.Width, widthOptimal ), totalHeight );

      if( this.SmartControl.Size != newSize )
        this.SmartControl.Size = newSize;

    }
  }
}
