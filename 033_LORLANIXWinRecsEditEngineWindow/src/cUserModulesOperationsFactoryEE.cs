/*
 * Loads a user's module permissions: one U_Users row, selected by Code, supplies the permission
 * columns, and cUserModuleOperationEEs.Build reads six of them.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

#pragma warning disable 1591

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal static class cUserModulesOperationsFactoryEE
    {
        public static IUserModuleOperations Create(long userID)
        {
            var userModuleOperations = new cUserModuleOperationEEs();
            userModuleOperations.Build(cDataAccess.GetInstance().RetrieveStatement(Command(userID)));
            return userModuleOperations;
        }

        private static ICommand Command(long userID)
        {
            var sb = new StringBuilder();
            // Build looks columns up by these names, so renaming or dropping PermitCPI,
            // PermitCCR10, PermitInPat10, PermitSDS10, PermitAmcare10 or PermitCJRR makes its row
            // lookup throw.
            sb.Append("select PermitCPI, PermitChartVolume, PermitVisitHist, PermitChartLoc, PermitChartDef, PermitROI, PermitCCR10, PermitInPat10, PermitSDS10, PermitAmcare10, PermitCCRS10, PermitRehab10, PermitOMHRS10, PermitZENVAFEN, PermitCJRR  from U_Users where Code = ");
            sb.Append(userID.ToString());
            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }
    }
}
