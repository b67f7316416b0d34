/*
 * Builds one module's operation permissions for the edit engine from a source
 * IUserModuleOperation. Each listed operation's access is passed through AssignOperation, which
 * can only narrow access according to a CD-key permission level. After that, New is granted
 * whenever Edit or Save ended up as Yes. The indexer keeps the results in a dictionary and answers
 * No for any operation that was never set, so unlisted operations are denied by default.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal class cEditEngineModuleOperation : IUserModuleOperation
    {
        /// <summary>
        /// Maps each operation to its access level, and absent keys read as No through the indexer.
        /// </summary>
        private Dictionary<eOperation, eOperationAccess> operationAccessValues;

        internal cEditEngineModuleOperation()
        {
            operationAccessValues = new Dictionary<eOperation, eOperationAccess>();
        }

        internal void Build(IUserModuleOperation userModuleOperation, IProfileCDKey profileCDKey)
        {
            BuildModuleOperations(userModuleOperation, profileCDKey);
        }

        private void BuildModuleOperations(IUserModuleOperation userModuleOperation, IProfileCDKey profileCDKey)
        {
            ModuleID = userModuleOperation.ModuleID;
            // Every call here passes eCDKeyPermission.FULL, which passes both checks in
            // AssignOperation, so the source access is copied unchanged. The profileCDKey argument
            // is not read.
            this[eOperation.Read] = AssignOperation(eOperation.Read, userModuleOperation[eOperation.Read], eCDKeyPermission.FULL);
            this[eOperation.Edit] = AssignOperation(eOperation.Edit, userModuleOperation[eOperation.Edit], eCDKeyPermission.FULL);
            this[eOperation.Save] = AssignOperation(eOperation.Save, userModuleOperation[eOperation.Save], eCDKeyPermission.FULL);
            this[eOperation.Delete] = AssignOperation(eOperation.Delete, userModuleOperation[eOperation.Delete], eCDKeyPermission.FULL);
            this[eOperation.Modified] = AssignOperation(eOperation.Modified, userModuleOperation[eOperation.Modified], eCDKeyPermission.FULL);
            this[eOperation.Print] = AssignOperation(eOperation.Print, userModuleOperation[eOperation.Print], eCDKeyPermission.FULL);
            this[eOperation.Submit] = AssignOperation(eOperation.Submit, userModuleOperation[eOperation.Submit], eCDKeyPermission.FULL);

            // New is derived rather than copied: for example, Edit=No and Save=Yes gives New=Yes.
            // When neither is Yes, New is never stored and the indexer reports No.
            if (this[eOperation.Edit] == eOperationAccess.Yes || this[eOperation.Save] == eOperationAccess.Yes)
            {
                this[eOperation.New] = eOperationAccess.Yes;
            }
        }

        /// <summary>
        /// READ denies every operation, and ADD denies every operation except Read. Any other level
        /// returns the source access unchanged. For example, (Edit, Yes, ADD) gives No, while
        /// (Read, Yes, ADD) gives Yes.
        /// </summary>
        private eOperationAccess AssignOperation(eOperation operation, eOperationAccess operationAccess, eCDKeyPermission cdKeyPermission)
        {
            if (cdKeyPermission == eCDKeyPermission.READ)
            {
                return eOperationAccess.No;
            }

            if (operation != eOperation.Read && cdKeyPermission == eCDKeyPermission.ADD)
            {
                return eOperationAccess.No;
            }

            return operationAccess;
        }

        public eModuleID ModuleID { get; private set; }

        /// <summary>
        /// The setter is private, so only the build step writes values and callers see a read-only
        /// view.
        /// </summary>
        public eOperationAccess this[eOperation key]
        {
            get
            {
                if (operationAccessValues.ContainsKey(key))
                {
                    return operationAccessValues[key];
                }

                return eOperationAccess.No;
            }
            private set
             {
                 if (!operationAccessValues.ContainsKey(key))
                 {
                     operationAccessValues.Add(key, eOperationAccess.No);
                 }
                 operationAccessValues[key] = value;
             }
        }
    }
}
