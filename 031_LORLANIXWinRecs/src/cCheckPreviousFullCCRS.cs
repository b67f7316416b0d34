/*
 * Tells whether another record with the same link key exists, with one of two fixed
 * assessment-type codes and a fixed file-create status, optionally dated no later than the current
 * visit date. Execute skips null modules and new records. Otherwise it runs the query that Command
 * builds and returns true when at least one row comes back.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cCheckPreviousFullCCRS
    {
        public static bool Execute(IModule module)
        {
            // A new record returns false before any query is built.
            if (module == null || module.ModuleElement.RecordElement.RecordState == eRecordState.New) return false;
            using DataSet list = cDataAccess.GetInstance().RetrieveStatement(Command(module));
            if (list != null && (list.Tables[0].Rows.Count > 0))
            {
                return true;
            }
            return false;
        }

        private static ICommand Command(IModule module)
        {
            StringBuilder commandText = new StringBuilder();
            // top 1 is enough because only existence is tested, and @recordID excludes the current
            // record so it cannot match itself.
            commandText.Append("select top 1 r.RecordID from VH_Record r inner join VH_Visit v on r.RecordID = v.RecordID inner join VH_Status s on r.RecordID = s.RecordID where (r.AssessmentType = 26043 OR r.AssessmentType = 26044) and s.IsFileCreate = 27089 and r.RecordID <> @recordID and r.LinkID = @linkID ");
            // The visit-date clause is appended only when occurrence 1 of FK200007 is a date.
            // @visitDate is bound in either case, so the statement text alone decides whether it
            // is used.
            if (cCommonMethods.IsDate(module.Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
            {
                commandText.Append(" and v.VisitDate <= @visitDate");
            }
            ICommand command = new cCommand(eCommandType.TextStatement, commandText.ToString());
            command.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, module.ModuleDataAccess.LinkKey));
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            command.Parameters.Include(new cParameter("@visitDate", DbType.String, 50, module.Fields["FK200007"].FieldElements[1][eFieldValueKey.System]));
            return command;
        }
    }
}
