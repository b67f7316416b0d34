using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xunit;

namespace Xceed.Tests
{
  /// <summary>A SmartUI menu as the client builds it: a menu bar, a top item and a popup item with a Click handler.</summary>
  public class SmartMenuTests
  {
    [Fact]
    public void ClickingAPopupMenuItemRaisesItsClick()
    {
      using( Form form = new Form() )
      {
        SmartMenuBar menuBar = new SmartMenuBar();
        MainMenuItem fileItem = new MainMenuItem( "File" );
        PopupMenuItem openItem = new PopupMenuItem( "Open" );
        fileItem.Items.Add( openItem );
        menuBar.Items.Add( fileItem );
        form.Controls.Add( menuBar );

        SmartItem clicked = null;
        ClickSource source = ClickSource.Code;
        openItem.Click += delegate( object sender, SmartItemClickEventArgs e )
        {
          clicked = e.Item;
          source = e.ClickSource;
        };

        form.Show();
        menuBar.Refresh();

        // The user presses "File": its drop-down opens with "Open" in it.
        Click( menuBar, fileItem.Bounds );
        Assert.True( fileItem.IsDropDownOpen );

        // Then presses "Open" in the drop-down.
        Control dropDown = fileItem.DropDownForm.SmartControl;
        dropDown.Refresh();
        Click( dropDown, openItem.Bounds );

        Assert.Same( openItem, clicked );
        Assert.Equal( ClickSource.Mouse, source );
      }
    }

    [Fact]
    public void ADisabledMenuItemDoesNotRaiseClick()
    {
      using( Form form = new Form() )
      {
        SmartMenuBar menuBar = new SmartMenuBar();
        MainMenuItem helpItem = new MainMenuItem( "Help" );
        helpItem.Enabled = false;
        menuBar.Items.Add( helpItem );
        form.Controls.Add( menuBar );

        bool clicked = false;
        helpItem.Click += delegate { clicked = true; };

        form.Show();
        menuBar.Refresh();
        Click( menuBar, helpItem.Bounds );

        Assert.False( clicked );
      }
    }

    /// <summary>A left click in the middle of the bounds, through the control's own mouse handlers.</summary>
    private static void Click( Control control, Rectangle bounds )
    {
      Point center = new Point( bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2 );
      MouseEventArgs e = new MouseEventArgs( MouseButtons.Left, 1, center.X, center.Y, 0 );
      Invoke( control, "OnMouseMove", e );
      Invoke( control, "OnMouseDown", e );
      Invoke( control, "OnMouseUp", e );
    }

    private static void Invoke( Control control, string method, MouseEventArgs e )
    {
      typeof( Control ).GetMethod( method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof( MouseEventArgs ) }, null )
        .Invoke( control, new object[] { e } );
    }
  }
}
