/*
 * Keeps the set of open modules keyed by each module's ModuleKey GUID, and creates modules through
 * cModuleFactory using the controller it was given. Include adds or replaces a module by key,
 * GetModule finds one by module ID, and Remove both drops and disposes a module.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  internal class cModules : IModules
  {
    #region Fields
    private Dictionary<Guid, IModule> moduleObjects;
    #endregion Fields

    #region Constructors
    internal cModules(ICoreController coreController)
    {
      moduleObjects = new Dictionary<Guid, IModule>();
      CoreController = coreController;
    }
    #endregion Constructors

    #region Properties
    public ICoreController CoreController { get; private set; }

    public ICoreControlDetail CoreControlDetail { get { return CoreController.CoreControlDetail; } }

    public int Count { get { return moduleObjects.Count; } }
    #endregion Properties

    #region Indexers
    /// <summary>
    /// Unlike the public lookups, this private indexer throws WinRecsException for an unknown key.
    /// </summary>
    private IModule this[Guid key]
    {
      get
      {
        if (moduleObjects.ContainsKey(key)) return moduleObjects[key];
        throw new WinRecsException(eWinRecsExceptionType.FAIL_ACTION, "Module item is not found.");
      }
    }
    #endregion Indexers

    #region Methods
    public IModule CreateObject(long userID,
                                 eModuleID moduleID,
                                 bool isProfile)
    {
      return cModuleFactory.Create(userID, CoreController, moduleID, isProfile);
    }

    /// <summary>
    /// Passes the current user's profile RoleID as the user ID argument and sets isProfile to true.
    /// </summary>
    public IModule CreateProfileModule(eModuleID moduleID)
    {
      return cModuleFactory.Create(CoreController.CoreControlDetail.User.UserProfile.RoleID,
                                   CoreController,
                                   moduleID,
                                   true);
    }

    public IModule CreateModule(long userID, eModuleID moduleID)
    {
      return cModuleFactory.Create(userID,
                                   CoreController,
                                   moduleID,
                                   false);
    }


    /// <summary>
    /// Also passes the RoleID as the user ID, with isProfile false. The new module is stored under
    /// its ModuleKey, replacing any module already held under that key.
    /// </summary>
    public IModule Include(eModuleID moduleID)
    {
      IModule module = CreateObject(CoreController.CoreControlDetail.User.UserProfile.RoleID, moduleID, false);
      moduleObjects[module.ModuleKey] = module;
      return module;
    }

    /// <summary>
    /// Adds an already created module to the open set.
    /// </summary>
    public IModule Include(IModule module)
    {
      moduleObjects[module.ModuleKey] = module;
      return module;
    }

    /// <summary>
    /// The first open module with this ID, or null.
    /// </summary>
    public IModule GetModule(eModuleID moduleID)
    {
      // Performs a linear scan of the values. With two open modules of the same ID, the one
      // returned follows the dictionary's enumeration order.
      foreach (IModule module in moduleObjects.Values)
        if (module.ModuleElement.ModuleID == moduleID) return module;
      return null;
    }

    /// <summary>
    /// The module is disposed even when its key was not in the set, so callers must not use it
    /// afterwards.
    /// </summary>
    public void Remove(IModule module)
    {
      moduleObjects.Remove(module.ModuleKey);
      ((IDisposable)module).Dispose();
    }
    #endregion Methods

    #region IEnumerable<IModule>
    public IEnumerator<IModule> GetEnumerator()
    {
      foreach (KeyValuePair<Guid, IModule> pair in moduleObjects)
      {
        yield return pair.Value;
      }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
    #endregion IEnumerable<IModule>
  }
}
