/*
 * Builds one cUserModuleOperation per permissions row and indexes them by module id, for lookup
 * and enumeration.
 */
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement;

internal class cUserModuleOperations : IUserModuleOperations
{
    private Dictionary<eModuleID, IUserModuleOperation> userModuleOperationObjects;

    internal cUserModuleOperations(DataTable table)
    {
        // A user without any permission rows is rejected with an exception.
        if (table == null || table.Rows.Count == 0)
        {
            throw new WinRecsException(eWinRecsExceptionType.NO_RECORD,
                "Could not find record to load user module permissions");
        }
        userModuleOperationObjects = new Dictionary<eModuleID, IUserModuleOperation>();
        foreach (DataRow row in table.Rows)
        {
            var userModuleOperation = new cUserModuleOperation();
            userModuleOperation.Build(row);
            // The key is parsed again with the same fallback that Build uses. Two rows whose AppID
            // repeats or does not parse map to one key, and Dictionary.Add then throws.
            userModuleOperationObjects.Add(cCommonMethods.ParseEnum<eModuleID>(row["AppID"].ToString(),
                eModuleID.None), userModuleOperation);
        }
    }

    #region IUserModuleOperations Members

    public IUserModuleOperation this[eModuleID key]
    {
        get
        {
            if (userModuleOperationObjects.ContainsKey(key))
            {
                return userModuleOperationObjects[key];
            }

            // Modules with no row give null.
            return null;
        }
    }

    #endregion

    #region IEnumerable<IUserModuleOperation> Members

    public IEnumerator<IUserModuleOperation> GetEnumerator()
    {
        // Enumeration follows the dictionary's value order.
        return userModuleOperationObjects.Values.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    #endregion
}
