using System.Windows.Forms;
using Xceed.DockingWindows;
using Xunit;

namespace Xceed.Tests
{
  /// <summary>A tool window as the client's dock window manager handles it: added, docked to a side, then hidden.</summary>
  public class DockingTests
  {
    [Fact]
    public void AToolWindowDocksAndHides()
    {
      using( Form form = new Form() )
      {
        form.Size = new System.Drawing.Size( 800, 600 );
        System.Console.Error.WriteLine("A"); DockLayoutManager manager = new DockLayoutManager( form, null ); System.Console.Error.WriteLine("B");

        ToolWindow toolWindow = new ToolWindow( "chartList" ); System.Console.Error.WriteLine("B2");
        toolWindow.Text = "Chart List";
        manager.ToolWindows.Add( toolWindow ); System.Console.Error.WriteLine("C");
        toolWindow.DockTo( DockTargetHost.DockHost, DockPosition.Left ); System.Console.Error.WriteLine("D");
        form.Show(); System.Console.Error.WriteLine("E");

        Assert.Equal( ToolWindowState.Docked, toolWindow.State );
        Assert.True( toolWindow.ToolWindowVisible );
        Assert.NotNull( toolWindow.Parent );

        System.Console.Error.WriteLine("F"); toolWindow.Hide(); System.Console.Error.WriteLine("G");

        Assert.False( toolWindow.ToolWindowVisible );
      }
    }
  }
}
