/*
 * Holds one module's access level for each operation. The constructor must run before Build, since
 * it creates the map. Build then sets the nine listed operations to No and grants only Read, based
 * on the permission code.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal class cUserModuleOperationEE : IUserModuleOperation
    {
        #region private variables

        private Dictionary<eOperation, eOperationAccess> operationAccessValues;

        #endregion

        #region properties

        public eModuleID ModuleID { get; private set; }

        #endregion

        #region indexers
        public eOperationAccess this[eOperation key]
        {
            get
            {
                // Operations that were never set read as No, so an absent entry and a denied one
                // look the same.
                return operationAccessValues.ContainsKey(key) ? operationAccessValues[key] : eOperationAccess.No;
            }
            private set
            {
                if (!operationAccessValues.ContainsKey(key)) operationAccessValues.Add(key, eOperationAccess.No);
                operationAccessValues[key] = value;
            }
        }
        #endregion

        #region constructors

        internal cUserModuleOperationEE()
        {
            operationAccessValues = new Dictionary<eOperation, eOperationAccess>();
        }

        internal void Build(eModuleID moduleID, string permission)
        {
            ModuleID = moduleID;
            // Writing all nine explicitly means a second Build on the same object drops any access
            // granted earlier.
            this[eOperation.Submit] = eOperationAccess.No;
            this[eOperation.Read] = eOperationAccess.No;
            this[eOperation.Save] = eOperationAccess.No;
            this[eOperation.Edit] = eOperationAccess.No;
            this[eOperation.Print] = eOperationAccess.No;
            this[eOperation.New] = eOperationAccess.No;
            this[eOperation.AccessPrintPreview] = eOperationAccess.No;
            this[eOperation.AccessToolbox] = eOperationAccess.No;
            this[eOperation.AccessAuditTrail] = eOperationAccess.No;
            // This is an exact text match: "4" grants Read, while "1", "7", " 4" or an empty
            // string leave every operation at No.
            if (permission == "2" || permission == "3" || permission == "4" || permission == "5" || permission == "6") this[eOperation.Read] = eOperationAccess.Yes;
        }
        #endregion
    }
}
