/*
 * Works out a next assessment date for FK200209 and writes it only when the result is a valid
 * date. On occurrence zero it stops if FK200209 already holds a date, keeping that value; other
 * occurrences always recompute. Referral modules add 14 days to FK200302. The BA3, APS, CM and
 * SignMedDoc modules add 90 days to FK200208. ClientAssessment modules query the database through
 * Get_NextAssessmentDate, using the link ID in FK200006 and FK200302 as the cut-off. Any other
 * module leaves the result empty, so nothing is written.
 */
using System;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_NextAssessmentDate : cFunction
    {
        public CCRS_Default_NextAssessmentDate(IModule module) : base(module, "CCRS_Default_NextAssessmentDate ") { }
        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                if (cCommonMethods.IsDate(Module.Fields["FK200209"]?.FieldElements[1][eFieldValueKey.System]))
                {
                    return;
                }
            }

            string NextAssessmentDate = "";

            switch (Module.ModuleElement.ModuleID)
            {
                case eModuleID.CCRS_Referral:
                    if (cCommonMethods.IsDate(Module.Fields["FK200302"].FieldElements[1][eFieldValueKey.System]))
                    {
                        DateTime refDate = cCommonMethods.ParseDateTime(Module.Fields["FK200302"].FieldElements[1][eFieldValueKey.System]);
                        // AddDays rolls over month and year ends, so the result is always 14
                        // calendar days after the referral date.
                        refDate = refDate.AddDays(14);

                        NextAssessmentDate = cCommonMethods.FormatDateDataType(refDate);
                    }

                    break;
                case eModuleID.CCRS_ClientAssessment:
                    if (cCommonMethods.IsDate(Module.Fields["FK200302"].FieldElements[1][eFieldValueKey.System]))
                    {
                        // The raw FK200302 text is passed on as the query's cut-off date, not the
                        // parsed DateTime.
                        NextAssessmentDate = Get_NextAssessmentDate(cCommonMethods.ParseLong(Module.Fields["FK200006"].FieldElements[1][eFieldValueKey.System]), Module.Fields["FK200302"].FieldElements[1][eFieldValueKey.System]);
                    }

                    break;
                case eModuleID.CCRS_BA3:
                case eModuleID.CCRS_APS:
                case eModuleID.CCRS_CM:
                case eModuleID.CCRS_SignMedDoc:
                    if (cCommonMethods.IsDate(Module.Fields["FK200208"].FieldElements[1][eFieldValueKey.System]))
                    {
                        DateTime refDate = cCommonMethods.ParseDateTime(Module.Fields["FK200208"].FieldElements[1][eFieldValueKey.System]);
                        // The same 90-day step applies to all four module types sharing this case.
                        refDate = refDate.AddDays(90);

                        NextAssessmentDate = cCommonMethods.FormatDateDataType(refDate);
                    }

                    break;
                default:
                    break;
            }

            // An empty result fails this check and leaves FK200209 as it was. That happens with a
            // missing source date, a zero link ID, an unlisted module or a failed query.
            if (cCommonMethods.IsDate(NextAssessmentDate))
            {
                Module.Fields["FK200209"].FieldElements[1][eFieldValueKey.System] = NextAssessmentDate;
            }
        }

        /// <summary>
        /// Returns the latest follow-up date over earlier visits of the given link as text, or an
        /// empty string for a zero linkID or any error.
        /// </summary>
        private string Get_NextAssessmentDate(long linkID, string aDate)
        {
            if (linkID == 0)
            {
                return "";
            }

            // Only visits admitted before aDate and records in the seven listed assessment types
            // count. For each visit the query takes the visit date plus 90 days, or the admit date
            // plus 14 days when the visit date is null. It returns the latest of these, formatted
            // by convert style 111 as yyyy/mm/dd.
            Microsoft.Data.SqlClient.SqlCommand sqlcmd = new
            Microsoft.Data.SqlClient.SqlCommand(" select convert(varchar(20), max(isnull(dateadd(day, 90, v.VisitDate), dateadd(day, 14, v.Admitdate))), 111) from VH_Record r " +
                " inner join VH_Visit v on r.RecordID = v.RecordID where r.LinkID =  @linkID " +
                " and v.AdmitDate < @aDate and r.AssessmentType in (26041, 26043, 26044, 26045, 26046, 26047, 26048) ");

            // Both values are bound as SQL parameters rather than joined into the command text.
            sqlcmd.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@linkID", linkID));
            sqlcmd.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@aDate", aDate));

            try
            {
                return cDataAccess.GetInstance().ExecuteScalar(sqlcmd).ToString();
            }
            catch
            {
                // Any exception, including ToString on a null result, becomes an empty string,
                // which the caller treats as no date.
                return "";
            }
        }
    }
}
