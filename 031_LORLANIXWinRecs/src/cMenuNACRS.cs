using LORLANIX.ClassInterfaces;
using Xceed.SmartUI.Controls.MenuBar;

namespace LORLANIX.WinRecs;

/// <summary>
/// This class is a wrapper class around the Smart UI Menu group.
/// </summary>
internal class cMenuNACRS:IModuleSpecificMenu,IDisposable
{
  #region ==== variables

  /// <summary>
  /// Each GetMenuBar call creates a new bar and replaces this field.
  /// </summary>
  private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar menuBar;
  private bool disposed=false;

  #endregion

  #region ==== constructors

  /// <summary>
  /// Class Constructor
  /// </summary>
  /// <param name="coreController">Interface</param>
  /// <param name="module">Interface</param>
  public cMenuNACRS(ICoreController coreController,IModule module)
  {
    this.CoreController=coreController;
    this.Module=module;
    // The three groups share this controller and module. Their left-to-right order is set in
    // BuildMenu, not here.
    MenuFileCreate=new cMenuFileCreateNACRS(this.CoreController,this.Module);
    MenuAutoCode=new cMenuAutoCodeNACRS(this.CoreController,this.Module);
    MenuAction=new cMenuActionNACRS(this.CoreController,this.Module);
  }
  #endregion

  #region ==== destructors

  /// <summary>
  /// Finalize For This Object
  /// </summary>
  ~cMenuNACRS()
  {
    this.Dispose(false);                //Finalize called means object was not disposed
  }
  #endregion


  #region ==== properties

  /// <summary>
  /// Gets or sets our core controller, this interface handles more generalized tasks for us.
  /// </summary>
  private ICoreController CoreController
  {
    get;
    set;
  }

  /// <summary>
  /// Gets or sets the module interface, this menu class linked to this module.
  /// </summary>
  private IModule Module
  {
    get;
    set;
  }

  /// <summary>
  /// Gets or sets the file settings menu group.
  /// </summary>
  private cMenuFileCreateNACRS MenuFileCreate
  {
    get;
    set;
  }

  /// <summary>
  /// Gets or sets the auto code menu group.
  /// </summary>
  private cMenuAutoCodeNACRS MenuAutoCode
  {
    get;
    set;
  }

  /// <summary>
  /// Gets or sets the actions menu group.
  /// </summary>
  private cMenuActionNACRS MenuAction
  {
    get;
    set;
  }
  #endregion

  #region ==== methods

  /// <summary>
  /// This method retrieves and gets the menu.
  /// </summary>
  /// <returns>MenuItem</returns>
  public SmartMenuBar GetMenuBar()
  {
    BuildMenu();
    return this.menuBar;
  }

  /// <summary>
  /// This method builds the menu.
  /// </summary>
  private void BuildMenu()
  {
    // mainMenu
    this.menuBar=new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar();
    this.menuBar.SuspendLayout();
    // The style, dock and position are set while layout is suspended.
    this.menuBar.UIStyle=Xceed.SmartUI.UIStyle.UIStyle.MSOffice2007;
    this.menuBar.Location=new System.Drawing.Point(0,0);
    this.menuBar.Dock=System.Windows.Forms.DockStyle.Top;
    this.menuBar.Name="menuStrip";
    this.menuBar.TabIndex=0;
    // Left to right the groups are File Settings, Auto Code and Actions. Each GetMenu call
    // rebuilds its group, so calling GetMenuBar again gives new item instances.
    this.menuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] { MenuFileCreate.GetMenu(),MenuAutoCode.GetMenu(),MenuAction.GetMenu() });
  }
  #endregion

  #region ==== interface IDisposable

  /// <summary>Implements Dispose and releases all resources</summary>
  public void Dispose()
  {
    this.Dispose(true);                //Dispose called so dispose of all resources
    GC.SuppressFinalize(this);
  }

  /// <summary>Dispose all resources</summary>
  /// <param name="disposing">True means explicit call so managed and unmanaged resources can be disposed.
  ///     False means being called from destructure (finalize) so only unmanaged resources can be disposed.</param>
  /// <remarks>This method is only called once, the first time Dispose is called.  Any subsequent calls will
  ///   not result in the this method being called.</remarks>
  protected virtual void Dispose(bool disposing)
  {
    if(!this.disposed)                 //Only dispose once!
    {
      if(disposing)                    //disposing==true means explicit call so managed and unmanaged resources can be disposed.
      {                                //False means being called from destructure (finalize) so only unmanaged resources can be disposed.
        //dispose all managed resources
        this.CoreController=null;      //Don't dispose because we don't own it
        // Only the references are released; the caller owns both objects.
        this.Module=null;              //Don't dispose because we don't own it
        MenuFileCreate.Dispose();
        MenuAutoCode.Dispose();
      }
      //free unmanaged resources here, if any
      disposed=true;
    }
  }
  #endregion
}
