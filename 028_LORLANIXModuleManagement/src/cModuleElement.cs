/*
 * Describes one open module: its fixed identity and display values (ID, type, title, banner and
 * profile flag), a fresh record element, and profile links built from the current user at
 * construction. The element owns its record element and disposes it when it is itself disposed.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  internal class cModuleElement : IModuleElement, IDisposable
  {
    #region Fields
    private bool disposed;
    #endregion Fields

    #region Constructors
    /// <summary>
    /// RecordProfileLinks combines the user's ID, the profile's default element links, and the
    /// user's region and hospital links. ModuleCPI reads profile elements such as LockDownDate and
    /// AutoGenChartNumber through it.
    /// </summary>
    internal cModuleElement(ICoreController CoreController,
                            bool isProfile,
                            eModuleType moduleType,
                            eModuleID moduleID,
                            string moduleTitle,
                            int moduleBanner)
    {
      IsProfile = isProfile;
      ModuleType = moduleType;
      ModuleID = moduleID;
      ModuleTitle = moduleTitle;
      ModuleBanner = moduleBanner;
      RecordElement = new cRecordElement();

      IUser user = CoreController.CoreControlDetail.User;
      RecordProfileLinks = new cRecordProfileLinks(user.UserID,
                                                   CoreController.CoreControlDetail.Profile.DefaultElementLinks,
                                                   user.UserRegionProfileLinks,
                                                   user.UserHospitalProfileLinks);
    }

    /// <summary>
    /// The finalizer passes false, so RecordElement is disposed only by an explicit Dispose.
    /// </summary>
    ~cModuleElement()
    {
      Dispose(false);
    }
    #endregion Constructors

    #region Properties
    public bool IsProfile { get; private set; }
    public eModuleType ModuleType { get; private set; }
    public eModuleID ModuleID { get; private set; }
    public string ModuleTitle { get; private set; }
    public int ModuleBanner { get; private set; }
    public IRecordElement RecordElement { get; private set; }
    public IRecordProfileLinks RecordProfileLinks { get; private set; }
    #endregion Properties

    #region Methods
    #region IDisposable
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// After Dispose(true), RecordElement is null. A second call returns immediately.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposed) return;
      if (disposing)
      {
        if (RecordElement != null)
        {
          ((IDisposable)RecordElement).Dispose();
          RecordElement = null;
        }
      }
      disposed = true;
    }
    #endregion IDisposable
    #endregion Methods
  }
}
