/*
 * Builds and indexes the effective operation rights for every module in a user's operation list.
 * It creates one cModuleOperation per entry, keyed by module ID, and exposes them by indexer and
 * enumeration.
 */
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  public class cModuleOperations : IUserModuleOperations
  {
    #region Fields
    private Dictionary<eModuleID, IUserModuleOperation> moduleOperationObjects;
    #endregion Fields

    #region Constructors
    public cModuleOperations(IUserModuleOperations userModuleOperations, IProfileCDKey profileCDKey)
    {
      moduleOperationObjects = new Dictionary<eModuleID, IUserModuleOperation>();
      Build(userModuleOperations, profileCDKey);
    }
    #endregion Constructors

    #region Indexer
    /// <summary>
    /// Returns null, not an exception, for a module that has no entry.
    /// </summary>
    public IUserModuleOperation this[eModuleID key]
    {
      get 
      {
        if (moduleOperationObjects.ContainsKey(key)) return moduleOperationObjects[key];
        return null;
      }
    }
    #endregion Indexer

    #region Methods
    private void Build(IUserModuleOperations userModuleOperations, IProfileCDKey profileCDKey)
    {
      foreach (IUserModuleOperation userModuleOperation in userModuleOperations)
      {
        cModuleOperation moduleOperation = new cModuleOperation();
        moduleOperation.Build(userModuleOperation, profileCDKey);

        Include(moduleOperation.ModuleID, moduleOperation);
      }
    }

    /// <summary>
    /// Dictionary.Add throws ArgumentException when the module ID is already present, so the input
    /// list must hold at most one entry per module.
    /// </summary>
    internal IUserModuleOperation Include(eModuleID moduleID, IUserModuleOperation moduleOperation)
    {
      moduleOperationObjects.Add(moduleID, moduleOperation);
      return moduleOperation;
    }
    #endregion Methods

    #region IEnumerable Generic
    /// <summary>
    /// Yields values in the dictionary's enumeration order, which is not guaranteed to match the
    /// order of the input list.
    /// </summary>
    public IEnumerator<IUserModuleOperation> GetEnumerator()
    {
      foreach (KeyValuePair<eModuleID, IUserModuleOperation> pair in moduleOperationObjects)
      {
        yield return pair.Value;
      }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
    #endregion IEnumerable Generic
  }
}
