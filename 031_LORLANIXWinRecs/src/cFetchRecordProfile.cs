/*
 * Builds and runs a query that lists profile records for one module type, limited to a hospital
 * and a region. Command first takes a base select from CommandDAD, CommandSDS or CommandNACRS.
 * Each of these ends in a WHERE clause, so the hospital and region filters can follow as extra
 * "and" conditions. Explicit hospital and region IDs win over the user's profile links, which are
 * read from the core controller, and the ordering is appended last. Execute passes the finished
 * command to the data access layer and returns the DataSet.
 */
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The cFetchRecordProfile class has a static method that creates a SQL command to retrieve profile records that are linked to the specified hospital and region.
    /// </summary>
    internal static class cFetchRecordProfile
    {
        /// <summary>
        /// Execute
        /// </summary>
        public static DataSet Execute(ICoreController coreController, eModuleType moduleType, long hospitalID, long regionID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, moduleType, hospitalID, regionID));
        }

        /// <summary>
        /// Command
        /// </summary>
        private static ICommand Command(ICoreController coreController, eModuleType moduleType, long hospitalID, long regionID)
        {
            StringBuilder txt = new();

            // The base select is chosen by module type, and every filter appended later relies on
            // that text already ending in a WHERE clause.
            switch (moduleType)
            {
                case eModuleType.DAD:
                    _ = txt.Append(CommandDAD());
                    break;
                case eModuleType.SDS:
                    _ = txt.Append(CommandSDS());
                    break;
                case eModuleType.NACRS:
                    _ = txt.Append(CommandNACRS());
                    break;
            }

            // isnull maps a null HospitalID to 0, and 0 is always in the list, so records with no
            // hospital always match; for example, hospitalID 5 adds " and isnull(r.HospitalID, 0)
            // in (0, 5)".
            if (hospitalID > 0)
            {
                _ = txt.Append($" and isnull(r.HospitalID, 0) in (0, {hospitalID})");
            }
            else if (coreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
            {
                _ = txt.Append(" and isnull(r.HospitalID, 0) in (0");
                foreach (IUserProfileLink link in coreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    _ = txt.Append($", {link.LinkID}");
                }

                _ = txt.Append(")");
            }

            // The region filter follows the same pattern as the hospital filter, with regionID
            // taking priority and null RegionID treated as 0.
            if (regionID > 0)
            {
                _ = txt.Append($" and isnull(r.RegionID, 0) in (0, {regionID})");
            }
            else if (coreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                _ = txt.Append(" and isnull(r.RegionID, 0) in (0");
                foreach (IUserProfileLink link in coreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    _ = txt.Append($", {link.LinkID}");
                }

                _ = txt.Append(")");
            }

            // The ordering goes after all filters because the conditions above are still being
            // added to the WHERE clause.
            _ = txt.Append(" order by p.ProfileName ");

            return new cCommand(eCommandType.TextStatement, txt.ToString(), "");
        }

        /// <summary>
        /// CommandDAD
        /// </summary>
        private static string CommandDAD()
        {
            StringBuilder txt = new();

            // All three base queries return the same columns and differ only in the module's
            // diagnosis, intervention and provider tables and the AppType value. Each display
            // column joins code and description as, for example, 'A1' + '- ' + 'Foo' giving 'A1-
            // Foo'.
            _ = txt.Append(" select r.RecordID, r.AppID, 0, 0, p.ProfileName as [Profile Name] ");
            _ = txt.Append(" , lu1.UserCode + '- ' + lu1.UserDescription as [Visit MIS] ");
            _ = txt.Append(" , lu2.UserCode + '- ' + lu2.UserDescription as [Main Diagnosis] ");
            _ = txt.Append(" , lu3.UserCode + '- ' + lu3.UserDescription as [Main Intervention] ");
            _ = txt.Append(" , lu4.UserCode + '- ' + lu4.UserDescription as [Main Provider] ");
            // The inner join keeps only records that have a VH_Profile row, which supplies the
            // profile name.
            _ = txt.Append(" from VH_Record r with(nolock) inner join VH_Profile p with(nolock) on r.RecordID = p.RecordID ");
            _ = txt.Append(" left join VH_Visit v with(nolock) on r.RecordID = v.RecordID left join LU_MISCodes lu1 with(nolock) on lu1.RecordID = v.MISCode ");
            // Only diagnosis, intervention and provider rows with Occurrence = 1 are joined, so
            // each column shows that occurrence's code.
            _ = txt.Append(" left join DAD_Diagnosis d with(nolock) on r.RecordID = d.RecordID and d.Occurrence = 1 left join ICD_Diagnosis10 lu2 with(nolock) on lu2.RecordID = d.Code ");
            _ = txt.Append(" left join DAD_Intervention i with(nolock) on r.RecordID = i.RecordID and i.Occurrence = 1 left join ICD_Interventions10 lu3 with(nolock) on lu3.RecordID = i.Code ");
            _ = txt.Append(" left join DAD_Provider pr with(nolock) on r.RecordID = pr.RecordID and pr.Occurrence = 1 left join PRVDR_LookUp lu4 with(nolock) on lu4.RecordID = pr.ProviderNumber ");
            // This WHERE clause keeps only profile records that are not deleted, with a null
            // delete flag counting as 0, and the AppType value fixed for this builder.
            _ = txt.Append(" where r.IsProfile = 1 and (r.IsDelete is null or r.IsDelete = 0) and r.AppType = 10000 ");

            return txt.ToString();
        }

        /// <summary>
        /// CommandSDS
        /// </summary>
        private static string CommandSDS()
        {
            // Same as the DAD query, but it joins the SDS diagnosis, intervention and provider
            // tables and uses the SDS AppType value.
            StringBuilder txt = new();

            _ = txt.Append(" select r.RecordID, r.AppID, 0, 0, p.ProfileName as [Profile Name] ");
            _ = txt.Append(" , lu1.UserCode + '- ' + lu1.UserDescription as [Visit MIS] ");
            _ = txt.Append(" , lu2.UserCode + '- ' + lu2.UserDescription as [Main Diagnosis] ");
            _ = txt.Append(" , lu3.UserCode + '- ' + lu3.UserDescription as [Main Intervention] ");
            _ = txt.Append(" , lu4.UserCode + '- ' + lu4.UserDescription as [Main Provider] ");
            _ = txt.Append(" from VH_Record r with(nolock) inner join VH_Profile p with(nolock) on r.RecordID = p.RecordID ");
            _ = txt.Append(" left join VH_Visit v with(nolock) on r.RecordID = v.RecordID left join LU_MISCodes lu1 with(nolock) on lu1.RecordID = v.MISCode ");
            _ = txt.Append(" left join SDS_Diagnosis d with(nolock) on r.RecordID = d.RecordID and d.Occurrence = 1 left join ICD_Diagnosis10 lu2 with(nolock) on lu2.RecordID = d.Code ");
            _ = txt.Append(" left join SDS_Intervention i with(nolock) on r.RecordID = i.RecordID and i.Occurrence = 1 left join ICD_Interventions10 lu3 with(nolock) on lu3.RecordID = i.Code ");
            _ = txt.Append(" left join SDS_Provider pr with(nolock) on r.RecordID = pr.RecordID and pr.Occurrence = 1 left join PRVDR_LookUp lu4 with(nolock) on lu4.RecordID = pr.ProviderNumber ");
            _ = txt.Append(" where r.IsProfile = 1 and (r.IsDelete is null or r.IsDelete = 0) and r.AppType = 20000 ");

            return txt.ToString();
        }

        /// <summary>
        /// CommandNACRS
        /// </summary>
        private static string CommandNACRS()
        {
            // Same as the DAD query, but it joins the NACRS diagnosis, intervention and provider
            // tables and uses the NACRS AppType value.
            StringBuilder txt = new();

            _ = txt.Append(" select r.RecordID, r.AppID, 0, 0, p.ProfileName as [Profile Name] ");
            _ = txt.Append(" , lu1.UserCode + '- ' + lu1.UserDescription as [Visit MIS] ");
            _ = txt.Append(" , lu2.UserCode + '- ' + lu2.UserDescription as [Main Diagnosis] ");
            _ = txt.Append(" , lu3.UserCode + '- ' + lu3.UserDescription as [Main Intervention] ");
            _ = txt.Append(" , lu4.UserCode + '- ' + lu4.UserDescription as [Main Provider] ");
            _ = txt.Append(" from VH_Record r with(nolock) inner join VH_Profile p with(nolock) on r.RecordID = p.RecordID ");
            _ = txt.Append(" left join VH_Visit v with(nolock) on r.RecordID = v.RecordID left join LU_MISCodes lu1 with(nolock) on lu1.RecordID = v.MISCode ");
            _ = txt.Append(" left join NACRS_Diagnosis d with(nolock) on r.RecordID = d.RecordID and d.Occurrence = 1 left join ICD_Diagnosis10 lu2 with(nolock) on lu2.RecordID = d.Code ");
            _ = txt.Append(" left join NACRS_Intervention i with(nolock) on r.RecordID = i.RecordID and i.Occurrence = 1 left join ICD_Interventions10 lu3 with(nolock) on lu3.RecordID = i.Code ");
            _ = txt.Append(" left join NACRS_Provider pr with(nolock) on r.RecordID = pr.RecordID and pr.Occurrence = 1 left join PRVDR_LookUp lu4 with(nolock) on lu4.RecordID = pr.ProviderNumber ");
            _ = txt.Append(" where r.IsProfile = 1 and (r.IsDelete is null or r.IsDelete = 0) and r.AppType = 30000 ");

            return txt.ToString();
        }
    }
}
