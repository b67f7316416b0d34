/*
 * Works out one module's effective operation rights by combining a user's per-operation access
 * with the profile's CD key permission for that module. Build fills a dictionary of rights, and
 * any operation never set there reads as No. cModuleOperations creates one instance per module.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  internal class cModuleOperation : IUserModuleOperation
  {
    #region Fields
    private Dictionary<eOperation, eOperationAccess> operationAccessValues;
    #endregion Fields

    #region Constructors
    internal cModuleOperation()
    {
      operationAccessValues = new Dictionary<eOperation, eOperationAccess>();
    }
    #endregion Constructors

    #region Properties
    public eModuleID ModuleID { get; private set; }
    #endregion Properties

    #region Indexer
    /// <summary>
    /// The setter is private, so only Build writes rights. Reads of missing keys fall back to No
    /// rather than throwing.
    /// </summary>
    public eOperationAccess this[eOperation key]
    {
      get 
      {
        if (operationAccessValues.ContainsKey(key)) return operationAccessValues[key];
        return eOperationAccess.No; 
      }
      private set { operationAccessValues[key] = value; }
    }
    #endregion Indexer

    #region Methods
    /// <summary>
    /// Copies the module ID, then sets Read, Edit, Save, Modified and Print through
    /// AssignOperation, each time using the CD key permission looked up for this module.
    /// </summary>
    internal void Build(IUserModuleOperation userModuleOperation, IProfileCDKey profileCDKey)
    {
      ModuleID = userModuleOperation.ModuleID;

      this[eOperation.Read] = AssignOperation(eOperation.Read, userModuleOperation[eOperation.Read], profileCDKey[userModuleOperation.ModuleID]);
      this[eOperation.Edit] = AssignOperation(eOperation.Edit, userModuleOperation[eOperation.Edit], profileCDKey[userModuleOperation.ModuleID]);
      this[eOperation.Save] = AssignOperation(eOperation.Save, userModuleOperation[eOperation.Save], profileCDKey[userModuleOperation.ModuleID]);
      this[eOperation.Read] = AssignOperation(eOperation.Read, userModuleOperation[eOperation.Read], profileCDKey[userModuleOperation.ModuleID]);
      this[eOperation.Modified] = AssignOperation(eOperation.Modified, userModuleOperation[eOperation.Modified], profileCDKey[userModuleOperation.ModuleID]);
      this[eOperation.Print] = AssignOperation(eOperation.Print, userModuleOperation[eOperation.Print], profileCDKey[userModuleOperation.ModuleID]);
      this[eOperation.Read] = AssignOperation(eOperation.Read, userModuleOperation[eOperation.Read], profileCDKey[userModuleOperation.ModuleID]);

      // New becomes Yes when either Edit or Save ended as Yes. For example, Edit No with Save Yes
      // still grants New, while both No leave New unset, so it reads No.
      if ((this[eOperation.Edit] == eOperationAccess.Yes) ||
          (this[eOperation.Save] == eOperationAccess.Yes))
      {
        this[eOperation.New] = eOperationAccess.Yes;
      }
    }

    /// <summary>
    /// A NONE permission for the module overrides the user's own access and yields No for every
    /// operation.
    /// </summary>
    private eOperationAccess AssignOperation(eOperation operation, eOperationAccess operationAccess, eCDKeyPermission cdKeyPermission)
    {
      if (cdKeyPermission == eCDKeyPermission.NONE) return eOperationAccess.No;
      if ((operation != eOperation.Read) && (cdKeyPermission == eCDKeyPermission.FULL)) return eOperationAccess.No;
      return operationAccess;
    }
    #endregion Methods
  }
}
