/*
 * Builds a user's per-module access table from one row of permission columns. Build creates one
 * cUserModuleOperationEE per module, passes it that module's column text, and stores it under the
 * module ID. The indexer and the enumerator then read this table. Build must run only once per
 * instance, because a second call would Add keys already present, and Dictionary.Add throws
 * ArgumentException on that.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal class cUserModuleOperationEEs : IUserModuleOperations
    {
        #region private variables

        private Dictionary<eModuleID, IUserModuleOperation> userModuleOperationObjects;


        #endregion

        #region indexers

        /// <summary>
        /// Modules that Build did not fill return null, so callers must check the result before
        /// indexing an operation.
        /// </summary>
        public IUserModuleOperation this[eModuleID key] => userModuleOperationObjects.ContainsKey(key) ? userModuleOperationObjects[key] : null;

        #endregion

        #region constructors

        internal cUserModuleOperationEEs()
        {
            userModuleOperationObjects = new Dictionary<eModuleID, IUserModuleOperation>();
        }

        internal void Build(DataSet dataSet)
        {
            // The data set is disposed when Build finishes, whether it succeeds or throws.
            using (dataSet)
            {
                // Only the first row is read; a missing or empty result stops the build with
                // WinRecsException.
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0) throw new WinRecsException(eWinRecsExceptionType.NULL_DATA_SET, "Could not find record to load user module permissions");

                // PermitCPI feeds CentralPatientIndex. The blocks below pair PermitCCR10 with
                // CurrentCCR, PermitInPat10 with CurrentDAD, PermitSDS10 with CurrentSDS,
                // PermitAmcare10 with CurrentNACRS3 and PermitCJRR with CurrentCJRRH.
                var userModuleOperation = new cUserModuleOperationEE();//CPI
                userModuleOperation.Build(eModuleID.CentralPatientIndex, dataSet.Tables[0].Rows[0]["PermitCPI"].ToString());
                userModuleOperationObjects.Add(eModuleID.CentralPatientIndex, userModuleOperation);
                //CCR
                userModuleOperation = new cUserModuleOperationEE();//CCR
                userModuleOperation.Build(eModuleID.CurrentCCR, dataSet.Tables[0].Rows[0]["PermitCCR10"].ToString());
                userModuleOperationObjects.Add(eModuleID.CurrentCCR, userModuleOperation);
                //inPat10
                userModuleOperation = new cUserModuleOperationEE();//inPat10
                userModuleOperation.Build(eModuleID.CurrentDAD, dataSet.Tables[0].Rows[0]["PermitInPat10"].ToString());
                userModuleOperationObjects.Add(eModuleID.CurrentDAD, userModuleOperation);
                //SDS10
                userModuleOperation = new cUserModuleOperationEE();//SDS10
                userModuleOperation.Build(eModuleID.CurrentSDS, dataSet.Tables[0].Rows[0]["PermitSDS10"].ToString());
                userModuleOperationObjects.Add(eModuleID.CurrentSDS, userModuleOperation);
                //Amcare10
                userModuleOperation = new cUserModuleOperationEE();// Amcare10
                userModuleOperation.Build(eModuleID.CurrentNACRS3, dataSet.Tables[0].Rows[0]["PermitAmcare10"].ToString());
                userModuleOperationObjects.Add(eModuleID.CurrentNACRS3, userModuleOperation);
                //CJRR
                userModuleOperation = new cUserModuleOperationEE();//CJRR
                userModuleOperation.Build(eModuleID.CurrentCJRRH, dataSet.Tables[0].Rows[0]["PermitCJRR"].ToString());
                userModuleOperationObjects.Add(eModuleID.CurrentCJRRH, userModuleOperation);
            }
        }

        #endregion

        #region IEnumerable interface

        public IEnumerator<IUserModuleOperation> GetEnumerator()
        {
            // Yields the stored operation objects, not the module keys; read ModuleID from each
            // object to learn its module.
            foreach (var userModuleOperation in userModuleOperationObjects) yield return userModuleOperation.Value;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        #endregion
    }
}
