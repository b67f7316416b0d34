/*
 * Builds and runs the SQL text behind the deficiency list grid. It returns one row per non-deleted
 * deficiency of a patient: status, hospital code, deficiency number, provider code and name, and a
 * formatted visit date. The list can be narrowed to open statuses and to the user's region and
 * hospital links. Column order matters, because the grid reads the columns by position.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cGetDeficiencyList
    {
        public static DataSet Execute(ICoreController coreController, long patientID, bool showAll, 
            IUserProfileLinks regionLinks, IUserProfileLinks hospitalLinks)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(coreController, patientID, showAll, regionLinks, 
            hospitalLinks));
        }

        private static ICommand Command(ICoreController coreController, long patientID, bool showAll,
         IUserProfileLinks regionLinks, IUserProfileLinks hospitalLinks)
        {
            // The user's profile date format is turned into the SQL style argument used by
            // ConvertToDateString below.
            string dateformat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            builder.Append("LU_DEF_Status.UserCode AS [Status], ");
            builder.Append("(select top 1 HOSP_LookUp.UserCode from HOSP_LookUp with(nolock) where HOSP_LookUp.RecordID = DEF_Record.HospitalID) as [Hosp ID], ");
            builder.Append("DEF_Record.DeficiencyNumber AS [Def. ID], ");
            builder.Append("PRVDR_LookUp.UserCode AS [Dr. #], ");
            builder.Append("PRVDR_LookUp.UserDescription AS [Name], ");
            // A deficiency whose abstract has no matching visit gets an empty string instead of
            // null.
            builder.Append($"isnull((select dbo.ConvertToDateString(VisitDate, {dateformat}) from VH_Visit with(nolock) where VH_Visit.RecordID = DEF_Record.AbstractID), '') as [Disch. Date] ");
            builder.Append("from DEF_Record with(nolock) ");
            // Left joins keep deficiencies that have no provider or information row; their
            // provider and status columns come back null.
            builder.Append("left join dbo.DEF_Provider with(nolock) on DEF_Record.RecordID = DEF_Provider.RecordID ");
            builder.Append("left join dbo.DEF_Information with(nolock) on DEF_Record.RecordID = DEF_Information.RecordID ");
            builder.Append("left join PRVDR_LookUp with(nolock) on DEF_Provider.ProviderNumber = PRVDR_LookUp.RecordID ");
            builder.Append("left join LU_DEF_Status with(nolock) on DEF_Information.[Status] = LU_DEF_Status.RecordID ");
            builder.Append("where DEF_Record.PatientID = ");
            builder.Append(patientID);
            builder.Append(" and isnull(DEF_Record.[IsDelete], 0) <> 1 ");

            if (!showAll)
            {
                // Because "not in" yields unknown for null, rows with a null Status are also
                // excluded when showAll is false.
                builder.Append(" and (DEF_Information.[Status] not in (8, 11)) ");  // Status "Resolved" and "Accepted as Is"
            }
            // Each list starts with 0, so records with a null or zero region still pass; for
            // example, links 4 and 7 append "in (0 ,4,7)". An empty link collection adds no region
            // filter at all. The hospital filter below works the same way.
            if (regionLinks.Count > 0)
            {
                builder.Append(" and isnull(DEF_Record.RegionID, 0) in (0 ");
                foreach (IUserProfileLink link in regionLinks)
                {
                    builder.Append(",");
                    builder.Append(link.LinkID);
                }
                builder.Append(")");
            }
            if (hospitalLinks.Count > 0)
            {
                builder.Append(" and isnull(DEF_Record.HospitalID, 0) in (0 ");

                foreach (IUserProfileLink link in hospitalLinks)
                {
                    builder.Append(",");
                    builder.Append(link.LinkID);
                }
                builder.Append(")");
            }

            // Disch. Date is the formatted string, so within each hospital the descending sort is
            // on that text.
            builder.Append("order by [Hosp ID], [Disch. Date] desc");

            return new cCommand(eCommandType.TextStatement, builder.ToString());
        }
    }
}
