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

        public IUserModuleOperation this[eModuleID key] => userModuleOperationObjects.ContainsKey(key) ? userModuleOperationObjects[key] : null;

        #endregion

        #region constructors

        internal cUserModuleOperationEEs()
        {
            userModuleOperationObjects = new Dictionary<eModuleID, IUserModuleOperation>();
        }

        internal void Build(DataSet dataSet)
        {
            using (dataSet)
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0) throw new WinRecsException(eWinRecsExceptionType.DataSetNotFoundException, "Could not find record to load user module permissions");

                var userModuleOperation = new cUserModuleOperationEE();//CPI
                userModuleOperation.Build(eModuleID.ModuleCPI, dataSet.Tables[0].Rows[0]["PermitCPI"].ToString());
                userModuleOperationObjects.Add(eModuleID.ModuleCPI, userModuleOperation);
                //CCR
                userModuleOperation = new cUserModuleOperationEE();//CCR
                userModuleOperation.Build(eModuleID.ModuleCCR10, dataSet.Tables[0].Rows[0]["PermitCCR10"].ToString());
                userModuleOperationObjects.Add(eModuleID.ModuleCCR10, userModuleOperation);
                //inPat10
                userModuleOperation = new cUserModuleOperationEE();//inPat10
                userModuleOperation.Build(eModuleID.ModuleInPat10, dataSet.Tables[0].Rows[0]["PermitInPat10"].ToString());
                userModuleOperationObjects.Add(eModuleID.ModuleInPat10, userModuleOperation);
                //SDS10
                userModuleOperation = new cUserModuleOperationEE();//SDS10
                userModuleOperation.Build(eModuleID.ModuleSDS10, dataSet.Tables[0].Rows[0]["PermitSDS10"].ToString());
                userModuleOperationObjects.Add(eModuleID.ModuleSDS10, userModuleOperation);
                //Amcare10
                userModuleOperation = new cUserModuleOperationEE();// Amcare10
                userModuleOperation.Build(eModuleID.ModuleAmCare10, dataSet.Tables[0].Rows[0]["PermitAmcare10"].ToString());
                userModuleOperationObjects.Add(eModuleID.ModuleAmCare10, userModuleOperation);
                //CJRR
                userModuleOperation = new cUserModuleOperationEE();//CJRR
                userModuleOperation.Build(eModuleID.ModuleCJRR, dataSet.Tables[0].Rows[0]["PermitCJRR"].ToString());
                userModuleOperationObjects.Add(eModuleID.ModuleCJRR, userModuleOperation);
            }
        }

        #endregion

        #region IEnumerable interface

        public IEnumerator<IUserModuleOperation> GetEnumerator()
        {
            foreach (var userModuleOperation in userModuleOperationObjects) yield return userModuleOperation.Value;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        #endregion
    }
}
