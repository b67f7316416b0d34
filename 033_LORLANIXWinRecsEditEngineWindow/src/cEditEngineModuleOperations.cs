/*
 * Collects the edit engine's permissions per module, keyed by module ID. The constructor walks
 * every source IUserModuleOperation and rebuilds it as a cEditEngineModuleOperation using the CD
 * key. It then stores the result under its ModuleID. A lookup returns null for a module that is
 * not present, and enumeration yields the stored permission objects.
 */
using System.Collections.Generic;
using System.Collections;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    public class cEditEngineModuleOperations : IUserModuleOperations
    {
        Dictionary<eModuleID, IUserModuleOperation> moduleOperationObjects;

        public cEditEngineModuleOperations(IUserModuleOperations userModuleOperations, IProfileCDKey profileCDKey)
        {
            moduleOperationObjects = new Dictionary<eModuleID, IUserModuleOperation>();
            Build(userModuleOperations, profileCDKey);
        }

        private void Build(IUserModuleOperations userModuleOperations, IProfileCDKey profileCDKey)
        {
            foreach (IUserModuleOperation item in userModuleOperations)
            {
                cEditEngineModuleOperation moduleOperation = new cEditEngineModuleOperation();
                moduleOperation.Build(item, profileCDKey);
                // Dictionary.Add throws ArgumentException if two source items share a ModuleID, so
                // the source must hold at most one entry per module.
                Include(moduleOperation.ModuleID, moduleOperation);
            }
        }

        internal IUserModuleOperation Include(eModuleID moduleID, IUserModuleOperation moduleOperation)
        {
            moduleOperationObjects.Add(moduleID, moduleOperation);
            return moduleOperation;
        }

        /// <summary>
        /// The indexer is read-only and returns null, rather than throwing, for a module with no
        /// permissions, so callers must check for null.
        /// </summary>
        public IUserModuleOperation this[eModuleID key]
        {
            get
            {
                if (moduleOperationObjects.ContainsKey(key))
                {
                    return moduleOperationObjects[key];
                }

                return null;
            }
        }

        public IEnumerator<IUserModuleOperation> GetEnumerator()
        {
            foreach (KeyValuePair<eModuleID, IUserModuleOperation> item in moduleOperationObjects)
            {
                yield return item.Value;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
