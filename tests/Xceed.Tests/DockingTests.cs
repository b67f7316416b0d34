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
        DockLayoutManager manager = new DockLayoutManager( form, null );

        ToolWindow toolWindow = new ToolWindow( "chartList" );
        toolWindow.Text = "Chart List";
        manager.ToolWindows.Add( toolWindow );
        toolWindow.DockTo( DockTargetHost.DockHost, DockPosition.Left );
        form.Show();

        Assert.Equal( ToolWindowState.Docked, toolWindow.State );
        Assert.True( toolWindow.ToolWindowVisible );
        Assert.NotNull( toolWindow.Parent );

        toolWindow.Hide();

        Assert.False( toolWindow.ToolWindowVisible );

        // The manager is a component of the form: it lets go of its windows before the form goes.
        manager.Dispose();
      }
    }
  }
}
