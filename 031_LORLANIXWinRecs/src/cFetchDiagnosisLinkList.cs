/*
 * Fetches the distinct linked ICD-10 diagnosis ids and their user codes for one record and ICD
 * type, optionally limited to the region and hospital links of the module's record profile. Both
 * Execute overloads return null for record id 0, and the overload without a module applies no link
 * filters. Command builds the join clauses and the where criteria in separate builders, then
 * appends the criteria after all joins so the statement stays well-formed.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cFetchDiagnosisLinkList
    {
        //Change Start 03760
        public static DataSet Execute(long recordID, int icdType)
        {
            // Record id 0 short-circuits to null rather than an empty DataSet, so callers must
            // handle null.
            if (recordID == 0)
                return null;
            return cDataAccess.GetInstance().RetrieveStatement(Command(null, recordID, icdType));
        }
        public static DataSet Execute(IModule module, long recordID, int icdType)
        {
            if (recordID == 0)
                return null;
            return cDataAccess.GetInstance().RetrieveStatement(Command(module, recordID, icdType));
        }
        //Change End 03760

        private static ICommand Command(IModule module, long recordID, int icdType)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder criteria = new StringBuilder();

            sql.Append(" select distinct i.LinkValue, l.UserCode from ICD_DiagnosisLinks i with(nolock) inner join ICD_Diagnosis10 l with(nolock) on i.LinkValue = l.RecordID ");
            criteria.Append(" where i.RecordID = @recordID and i.ICDType = @icdType ");

            // The region filter is added only when the profile has at least one region link. An
            // empty list leaves results unrestricted.
            if (module != null && module.ModuleElement.RecordProfileLinks.RegionLinks.Count > 0)
            {
                // A left join keeps diagnosis links that have no region rows, and the criteria
                // accepts their null RegionLink.
                sql.Append(" left join ICD_DiagnosisLinks_RegionLink r on i.RecordID = r.RecordID ");
                criteria.Append(CriteriaRegionLink(module));
            }
            if (module != null && module.ModuleElement.RecordProfileLinks.HospitalLinks.Count > 0)
            {
                sql.Append(" left join ICD_DiagnosisLinks_HospitalLink h on i.RecordID = h.RecordID ");
                criteria.Append(CriteriaHospitalLink(module));
            }

            ICommand command = new cCommand(eCommandType.TextStatement, sql.ToString() + criteria.ToString());

            // The long recordID is bound as Int32.
            command.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, recordID));
            command.Parameters.Include(new cParameter("@icdType", DbType.Int32, 0, icdType));

            return command;
        }

        /// <summary>
        /// For region links 4 and 7 this yields " and (r.RegionLink is null or r.RegionLink in (0
        /// ,4,7)) ". Default link 0 always matches.
        /// </summary>
        private static string CriteriaRegionLink(IModule module)
        {
            StringBuilder criteria = new StringBuilder();

            criteria.Append(" and (r.RegionLink is null or r.RegionLink in (0 ");
            foreach (IUserProfileLink link in module.ModuleElement.RecordProfileLinks.RegionLinks)
            {
                criteria.Append(",");
                criteria.Append(link.LinkID);
            }
            criteria.Append(")) ");

            return criteria.ToString();
        }
        /// <summary>
        /// Same shape as the region criteria, applied to the h alias and HospitalLink.
        /// </summary>
        private static string CriteriaHospitalLink(IModule module)
        {
            StringBuilder criteria = new StringBuilder();

            criteria.Append(" and (h.HospitalLink is null or h.HospitalLink in (0 ");
            foreach (IUserProfileLink link in module.ModuleElement.RecordProfileLinks.HospitalLinks)
            {
                criteria.Append(",");
                criteria.Append(link.LinkID);
            }
            criteria.Append(")) ");

            return criteria.ToString();
        }
    }
}
