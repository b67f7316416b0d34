/*
 * Counts how many visits in a chosen set of records would collide with visits the target patient
 * already holds. Two visits collide when application type, institution number, visit date and
 * visit time all match. Execute has Command build an ad hoc count query, runs it through the
 * shared data access instance and reads the single result from the first cell.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.Tools
{
    internal static class cAccessRelocateDuplicateCount
    {
        /// <summary>
        /// Returns the count parsed from the first cell's text by ParseInteger, or 0 when no data
        /// set or no row comes back.
        /// </summary>
        public static int Execute(cVisitElements visitElements, long target)
        {
            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(visitElements, target));

            using (ds)
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                    return 0;

                return cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
            }
        }

        private static ICommand Command(cVisitElements visitElements, long target)
        {
            StringBuilder command = new StringBuilder();

            // Subquery s holds the non-profile visits of the records being moved; a null IsProfile
            // counts the same as 0.
            command.Append(" select count(*) from (select r.AppType, v.InstitutionNumber, v.VisitDate, v.VisitTime from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID where (r.IsProfile is null or r.IsProfile = 0) and r.RecordID in ( ");

            foreach (cVisitElement visitElement in visitElements)
            {
                command.Append(visitElement[eVisitElement.RecordID]);
                command.Append(", ");
            }

            // Removes the trailing comma and space left after the last record ID, so IDs 5 and 9
            // become "5, 9".
            command.Remove(command.Length - 2, 2);
            command.Append(")) s ");

            // Subquery t holds the target patient's non-profile visits. Each matching pair of s
            // and t rows adds one, so a source visit that matches two target visits counts twice.
            command.Append(" inner join (select r.AppType, v.InstitutionNumber, v.VisitDate, v.VisitTime from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID where (r.IsProfile is null or r.IsProfile = 0) and r.PatientID = ");
            command.Append(target);
            command.Append(") t ");

            command.Append(" on s.AppType = t.AppType ");
            command.Append(" and s.InstitutionNumber = t.InstitutionNumber ");
            command.Append(" and s.VisitDate = t.VisitDate ");
            command.Append(" and s.VisitTime = t.VisitTime ");

            return new cCommand(eCommandType.TextAdHocQuery, command.ToString());
        }
    }
}
