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
                return operationAccessValues.ContainsKey(key) ? operationAccessValues[key] : eOperationAccess.Denied;
            }
            private set
            {
                if (!operationAccessValues.ContainsKey(key)) operationAccessValues.Add(key, eOperationAccess.Denied);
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
            this[eOperation.AccessExport] = eOperationAccess.Denied;
            this[eOperation.AccessModule] = eOperationAccess.Denied;
            this[eOperation.AccessSave] = eOperationAccess.Denied;
            this[eOperation.AccessUpdate] = eOperationAccess.Denied;
            this[eOperation.AccessPrint] = eOperationAccess.Denied;
            this[eOperation.AccessNewHistVersion] = eOperationAccess.Denied;
            this[eOperation.AccessPrintPreview] = eOperationAccess.Denied;
            this[eOperation.AccessToolbox] = eOperationAccess.Denied;
            this[eOperation.AccessAuditTrail] = eOperationAccess.Denied;
            if (permission == "2" || permission == "3" || permission == "4" || permission == "5" || permission == "6") this[eOperation.AccessModule] = eOperationAccess.Allow;
        }
        #endregion
    }
}
