/*
 * Counts visit collisions between two patients. Each non-profile visit of the source is paired
 * with each non-profile visit of the target that shares application type, institution number,
 * visit date and visit time. Execute returns the number of such pairs, or 0 when nothing comes
 * back.
 */
using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.Tools
{
    internal static class cAccessVisitDuplicateCount
    {
        /// <summary>
        /// Reads the scalar from the first cell of the first table and turns its text into an int
        /// with ParseInteger.
        /// </summary>
        public static int Execute(long source, long target)
        {
            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(source, target));

            using (ds)
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                    return 0;

                return cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
            }
        }

        private static ICommand Command(long source, long target)
        {
            StringBuilder command = new StringBuilder();

            command.Append(" select count(*) from (select r.AppType, v.InstitutionNumber, v.VisitDate, v.VisitTime from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID where (r.IsProfile is null or r.IsProfile = 0) and r.PatientID = ");
            command.Append(source);
            command.Append(") s ");

            command.Append(" inner join (select r.AppType, v.InstitutionNumber, v.VisitDate, v.VisitTime from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID where (r.IsProfile is null or r.IsProfile = 0) and r.PatientID = ");
            command.Append(target);
            command.Append(") t ");

            // All four columns must be equal for a pair to count; under SQL equality a row with
            // null in any of them never matches.
            command.Append(" on s.AppType = t.AppType ");
            command.Append(" and s.InstitutionNumber = t.InstitutionNumber ");
            command.Append(" and s.VisitDate = t.VisitDate ");
            command.Append(" and s.VisitTime = t.VisitTime ");

            return new cCommand(eCommandType.TextAdHocQuery, command.ToString());
        }
    }
}
