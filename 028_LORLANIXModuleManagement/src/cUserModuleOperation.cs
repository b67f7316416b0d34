/*
 * Holds one module's access flags for a user, read from a permissions row. Build sets the module
 * id and each operation flag from its column, defaulting unreadable values to No. It then derives
 * the Unknown flag from the New and Edit flags.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Data;

namespace LORLANIX.ModuleManagement;

internal class cUserModuleOperation : IUserModuleOperation
{
    private Dictionary<eOperation, eOperationAccess> operationAccessValues;

    internal cUserModuleOperation()
    {
        operationAccessValues = new Dictionary<eOperation, eOperationAccess>();
    }

    internal void Build(DataRow dataRow)
    {
        // An AppID that does not parse gives eModuleID.None.
        ModuleID = cCommonMethods.ParseEnum<eModuleID>(dataRow["AppID"].ToString(), eModuleID.None);
        this[eOperation.Read] = AssignOperation(dataRow["Read"].ToString());
        this[eOperation.New] = AssignOperation(dataRow["New"].ToString());
        this[eOperation.Edit] = AssignOperation(dataRow["Edit"].ToString());
        this[eOperation.Delete] = AssignOperation(dataRow["Delete"].ToString());
        this[eOperation.Purge] = AssignOperation(dataRow["Purge"].ToString());
        this[eOperation.Print] = AssignOperation(dataRow["Print"].ToString());
        this[eOperation.Submit] = AssignOperation(dataRow["Submit"].ToString());
        this[eOperation.Correct] = AssignOperation(dataRow["Correct"].ToString());
        // Unknown starts as No and becomes Yes when either New or Edit is Yes. For example, New No
        // and Edit Yes gives Yes.
        this[eOperation.Unknown] = eOperationAccess.No;
        if (this[eOperation.New] == eOperationAccess.Yes ||
            this[eOperation.Edit] == eOperationAccess.Yes)
        {
            this[eOperation.Unknown] = eOperationAccess.Yes;
        }
    }

    private eOperationAccess AssignOperation(string tryOperationAccess)
    {
        return cCommonMethods.ParseEnum<eOperationAccess>(tryOperationAccess, eOperationAccess.No);
    }

    #region IUserModuleOperation Members

    public eModuleID ModuleID { get; private set; }
    public eOperationAccess this[eOperation key]
    {
        get
        {
            if (operationAccessValues.ContainsKey(key))
            {
                return operationAccessValues[key];
            }

            // Operations that Build did not set read as No.
            return eOperationAccess.No;
        }
        private set
        {
            // The private setter overwrites existing entries, so calling Build again replaces the
            // earlier flags.
            operationAccessValues[key] = value;
        }
    }

    #endregion

    public override string ToString()
    {
        return $"{this.ModuleID}: OperationAccess count ({this.operationAccessValues.Count})";
    }
}
