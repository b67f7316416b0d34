using System;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.UIStyle;
using System.Drawing;
using System.Windows.Forms;
using ClassInt = LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
  /// <summary>
  /// responsible for controlling the SDS record menu
  /// </summary>
  internal class cMenuSDS : IModuleSpecificMenu, IDisposable
  {
    /// <summary>
    /// constructor - this class is responsible for creating and manipulating the menu bar and its elements
    /// </summary>
    /// <param name="coreController">core controller object</param>
    /// <param name="module">module object</param>
    public cMenuSDS(ClassInt.ICoreController coreController, ClassInt.IModule module)
    {
      CoreController = coreController;
      Module = module;
      // Both submenu classes share this controller and module. This class owns them and disposes
      // them in Dispose.
      MenuFileCreate = new cMenuFileCreateSDS(CoreController, Module);
      MenuAutoCode = new cMenuAutoCodeSDS(CoreController, Module);
    }

    /// <summary>
    /// destructor
    /// </summary>
    ~cMenuSDS()
    {
      // The finalizer passes false so the child menu classes are left to their own finalizers.
      Dispose(false);
    }

    /// <summary>
    /// core controller object
    /// </summary>
    private ClassInt.ICoreController CoreController { get; set; }
    /// <summary>
    /// module object
    /// </summary>
    private ClassInt.IModule Module { get; set; }
    
    /// <summary>
    /// file settings menu class
    /// </summary>
    private cMenuFileCreateSDS MenuFileCreate { get; set; }

    /// <summary>
    /// auto code menu class
    /// </summary>
    private cMenuAutoCodeSDS MenuAutoCode { get; set; }

    /// <summary>
    /// builds and returns the smart menu bar
    /// </summary>
    /// <returns>SmartMenuBar</returns>
    public SmartMenuBar GetMenuBar()
    {
      // Every call creates a new SmartMenuBar and rebuilds both submenus.
      BuildMenu();

      return menuBar;
    }

    /// <summary>
    /// menu bar
    /// </summary>
    private SmartMenuBar menuBar;

    /// <summary>
    /// builds the SDS specific menu bar
    /// </summary>
    private void BuildMenu()
    {
      // setup menu bar
      menuBar = new SmartMenuBar();
      menuBar.SuspendLayout();
      menuBar.UIStyle = UIStyle.IDE;
      menuBar.Location = new Point(0, 0);
      menuBar.Dock = DockStyle.Top;
      menuBar.Name = "menuStrip";
      menuBar.TabIndex = 0;
      // The order of this array sets the order on the bar: File Settings first, then Auto Code.
      menuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[]
        {
          MenuFileCreate.GetMenu(),
          MenuAutoCode.GetMenu()
        });
    }

    #region cleanup
    /// <summary>
    /// dispose
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// local disposed flag
    /// </summary>
    private bool disposed = false;

    /// <summary>
    /// disposes the passed in disposing objects
    /// </summary>
    /// <param name="disposing"></param>
    protected virtual void Dispose(bool disposing)
    {
      // if class has been disposed, return
      if (disposed)
        return;

      // dispose of managed and unmanaged code only when disposing is true
      if (disposing)
      {
        CoreController = null;
        Module = null;
        // The child menu classes are disposed only on the disposing path. Their own finalizers are
        // then suppressed by their Dispose calls.
        MenuFileCreate.Dispose();
        MenuAutoCode.Dispose();
      }
      disposed = true;
    }
    #endregion
  }
}
