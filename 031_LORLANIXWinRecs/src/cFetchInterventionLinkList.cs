/*
 * Fetches the distinct linked ICD-10 intervention ids and their user codes for one record and ICD
 * type, optionally limited to the region and hospital links of the module's record profile.
 * Command keeps joins and where criteria in separate builders and joins them at the end, so every
 * link join comes before the where clause.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cFetchInterventionLinkList
    {

        //Change Start 03760        
        public static DataSet Execute(long recordID, int icdType)
        {
            // Unlike the module overload, this overload queries even for record id 0 and passes no
            // module, so no link filters apply.
            return cDataAccess.GetInstance().RetrieveStatement(Command(null, recordID, icdType));
        }
        //Change End 03760


        //Change Start 03760
        public static DataSet Execute(IModule module, long recordID, int icdType)
        {
            // Record id 0 returns null instead of running the query.
            if (recordID == 0)
                return null;
            return cDataAccess.GetInstance().RetrieveStatement(Command(module, recordID, icdType));
        }
        //Change End 03760

        private static ICommand Command(IModule module, long recordID, int icdType)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder criteria = new StringBuilder();

            sql.Append(" select distinct i.LinkValue, l.UserCode from ICD_InterventionLinks i with(nolock) inner join ICD_Interventions10 l with(nolock) on i.LinkValue = l.RecordID ");
            criteria.Append(" where i.RecordID = @recordID and i.ICDType = @icdType ");

            // Region filtering applies only when the profile has at least one region link.
            if (module != null && module.ModuleElement.RecordProfileLinks.RegionLinks.Count > 0)
            {
                // A left join keeps intervention links without region rows, and their null
                // RegionLink is accepted by the criteria.
                sql.Append(" left join ICD_InterventionLinks_RegionLink r on i.RecordID = r.RecordID ");
                criteria.Append(CriteriaRegionLink(module));
            }
            if (module != null && module.ModuleElement.RecordProfileLinks.HospitalLinks.Count > 0)
            {
                sql.Append(" left join ICD_InterventionLinks_HospitalLink h on i.RecordID = h.RecordID ");
                criteria.Append(CriteriaHospitalLink(module));
            }

            ICommand command = new cCommand(eCommandType.TextStatement, sql.ToString() + criteria.ToString());

            // The long recordID is bound as Int32.
            command.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, recordID));
            command.Parameters.Include(new cParameter("@icdType", DbType.Int32, 0, icdType));

            return command;
        }

        /// <summary>
        /// For region links 2 and 8 this yields " and (r.RegionLink is null or r.RegionLink in (0
        /// ,2,8)) ". Link 0 is always included.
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
