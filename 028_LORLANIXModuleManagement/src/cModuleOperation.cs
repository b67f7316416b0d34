using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  /// <summary>
  /// The access a user actually has to each operation in one module, after the profile key limits
  /// have been applied.
  /// </summary>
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
    /// Any operation that was never assigned reads as Deny, so unknown operations fail closed.
    /// </summary>
    public eOperationAccess this[eOperation key]
    {
      get 
      {
        if (operationAccessValues.ContainsKey(key)) return operationAccessValues[key];
        return eOperationAccess.Deny; 
      }
      private set { operationAccessValues[key] = value; }
    }
    #endregion Indexer

    #region Methods
    internal void Build(IUserModuleOperation userModuleOperation, IProfileCDKey profileCDKey)
    {
      ModuleID = userModuleOperation.ModuleID;

      // Each operation takes the user's setting, limited by the profile key permission for the
      // same module.
      this[eOperation.GroupOrAll] = AssignOperation(eOperation.GroupOrAll, userModuleOperation[eOperation.GroupOrAll], profileCDKey[userModuleOperation.ModuleID]);
      this[eOperation.One] = AssignOperation(eOperation.One, userModuleOperation[eOperation.One], profileCDKey[userModuleOperation.ModuleID]);
      this[eOperation.OneOrGroup] = AssignOperation(eOperation.OneOrGroup, userModuleOperation[eOperation.OneOrGroup], profileCDKey[userModuleOperation.ModuleID]);
      this[eOperation.Search] = AssignOperation(eOperation.Search, userModuleOperation[eOperation.Search], profileCDKey[userModuleOperation.ModuleID]);
      this[eOperation.ManyOccurrence] = AssignOperation(eOperation.ManyOccurrence, userModuleOperation[eOperation.ManyOccurrence], profileCDKey[userModuleOperation.ModuleID]);
      this[eOperation.ASCII] = AssignOperation(eOperation.ASCII, userModuleOperation[eOperation.ASCII], profileCDKey[userModuleOperation.ModuleID]);
      this[eOperation.Query] = AssignOperation(eOperation.Query, userModuleOperation[eOperation.Query], profileCDKey[userModuleOperation.ModuleID]);

      // Add is never taken from the user settings. It is granted only when single-record entry
      // (One or OneOrGroup) is allowed, and otherwise stays Deny.
      if ((this[eOperation.One] == eOperationAccess.Allow) ||
          (this[eOperation.OneOrGroup] == eOperationAccess.Allow))
      {
        this[eOperation.Add] = eOperationAccess.Allow;
      }
    }

    /// <summary>
    /// With permission None everything is denied. With Group, only GroupOrAll keeps the user's
    /// value. Any other permission passes the user value through unchanged.
    /// </summary>
    private eOperationAccess AssignOperation(eOperation operation, eOperationAccess operationAccess, eCDKeyPermission cdKeyPermission)
    {
      if (cdKeyPermission == eCDKeyPermission.None) return eOperationAccess.Deny;
      if ((operation != eOperation.GroupOrAll) && (cdKeyPermission == eCDKeyPermission.Group)) return eOperationAccess.Deny;
      return operationAccess;
    }
    #endregion Methods
  }
}
