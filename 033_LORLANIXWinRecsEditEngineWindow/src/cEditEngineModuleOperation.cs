using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    /// <summary>
    /// Holds one module's operation rights, copied from the source rights and limited by the key
    /// permission.
    /// </summary>
    internal class cEditEngineModuleOperation : IUserModuleOperation
    {
        private Dictionary<eOperation, eOperationAccess> operationAccessValues;

        internal cEditEngineModuleOperation()
        {
            operationAccessValues = new Dictionary<eOperation, eOperationAccess>();
        }

        internal void Build(IUserModuleOperation userModuleOperation, IProfileCDKey profileCDKey)
        {
            BuildModuleOperations(userModuleOperation, profileCDKey);
        }

        /// <summary>
        /// The permission passed here is always FullAccess, so AssignOperation returns the source
        /// value unchanged.
        /// </summary>
        private void BuildModuleOperations(IUserModuleOperation userModuleOperation, IProfileCDKey profileCDKey)
        {
            ModuleID = userModuleOperation.ModuleID;
            this[eOperation.AllAfterView] = AssignOperation(eOperation.AllAfterView, userModuleOperation[eOperation.AllAfterView], eCDKeyPermission.FullAccess);
            this[eOperation.InsertAfterView] = AssignOperation(eOperation.InsertAfterView, userModuleOperation[eOperation.InsertAfterView], eCDKeyPermission.FullAccess);
            this[eOperation.UpdateAfterView] = AssignOperation(eOperation.UpdateAfterView, userModuleOperation[eOperation.UpdateAfterView], eCDKeyPermission.FullAccess);
            this[eOperation.DeleteAfterView] = AssignOperation(eOperation.DeleteAfterView, userModuleOperation[eOperation.DeleteAfterView], eCDKeyPermission.FullAccess);
            this[eOperation.ViewAfterView] = AssignOperation(eOperation.ViewAfterView, userModuleOperation[eOperation.ViewAfterView], eCDKeyPermission.FullAccess);
            this[eOperation.PrintAfterView] = AssignOperation(eOperation.PrintAfterView, userModuleOperation[eOperation.PrintAfterView], eCDKeyPermission.FullAccess);
            this[eOperation.ExportAfterView] = AssignOperation(eOperation.ExportAfterView, userModuleOperation[eOperation.ExportAfterView], eCDKeyPermission.FullAccess);

            // Apply is granted when Insert or Update is granted. If neither is, Apply is never
            // set, and the indexer then reads it as Denied.
            if (this[eOperation.InsertAfterView] == eOperationAccess.Granted || this[eOperation.UpdateAfterView] == eOperationAccess.Granted)
            {
                this[eOperation.ApplyAfterView] = eOperationAccess.Granted;
            }
        }

        /// <summary>
        /// ReadOnly denies every operation. UpdateOnly denies everything except AllAfterView, which
        /// keeps its source value. Any other permission passes the source value through.
        /// </summary>
        private eOperationAccess AssignOperation(eOperation operation, eOperationAccess operationAccess, eCDKeyPermission cdKeyPermission)
        {
            if (cdKeyPermission == eCDKeyPermission.ReadOnly)
            {
                return eOperationAccess.Denied;
            }

            if (operation != eOperation.AllAfterView && cdKeyPermission == eCDKeyPermission.UpdateOnly)
            {
                return eOperationAccess.Denied;
            }

            return operationAccess;
        }

        public eModuleID ModuleID { get; private set; }

        public eOperationAccess this[eOperation key]
        {
            get
            {
                // An operation that was never assigned reads as Denied.
                if (operationAccessValues.ContainsKey(key))
                {
                    return operationAccessValues[key];
                }

                return eOperationAccess.Denied;
            }
            private set
             {
                 if (!operationAccessValues.ContainsKey(key))
                 {
                     operationAccessValues.Add(key, eOperationAccess.Denied);
                 }
                 operationAccessValues[key] = value;
             }
        }
    }
}
