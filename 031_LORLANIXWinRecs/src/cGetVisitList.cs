/*
 * Builds and runs one SQL batch listing a patient's visits, each with region, hospital and
 * institution codes, a care label and an error code measured against a volume and a date range.
 * Execute hands the text from Command to the data-access singleton and returns its DataSet. If
 * anything throws, it logs the exception and returns null. The batch fills a temp table, extends
 * the NACRS care labels, sets the error codes in a fixed order, selects the rows and drops the
 * table.
 */
#nullable enable

using System;
using System.Text;
using System.Data;

using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cGetVisitList
    {
        private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();

        /// <summary>
        /// Returns null instead of throwing, so callers must treat null as a failed lookup rather
        /// than an empty list.
        /// </summary>
        internal static DataSet? Execute(ICoreController coreController, long volumeID, long patientID, long region, long hospital, string validFrom, string validTo)
        {
            try
            {
                return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, volumeID, patientID, region, hospital, validFrom, validTo));
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
                return null;
            }
        }

        /// <summary>
        /// The declare lines sit in their own builder and are prepended when the batch is returned,
        /// so the variables are declared before the set statements assign them.
        /// </summary>
        private static ICommand Command(ICoreController coreController, long volumeID, long patientID, long region, long hospital, string validFrom, string validTo)
        {
            StringBuilder vars = new();
            StringBuilder sql = new();

            vars.AppendLine("declare @VolumeID as int ");
            vars.AppendLine("declare @PatientID as int ");
            vars.AppendLine("declare @ValidFrom as datetime ");
            vars.AppendLine("declare @ValidTo as datetime ");

            sql.AppendLine("set nocount on ");
            sql.AppendLine($"set @VolumeID = {volumeID} ");
            sql.AppendLine($"set @PatientID = {patientID} ");
            // A start value that IsDate rejects falls back to a fixed early date, so the lower
            // bound excludes nothing in practice.
            if (!cCommonMethods.IsDate(validFrom))
            {
                validFrom = "1900/01/01";
            }
            sql.AppendLine($"set @ValidFrom = '{validFrom}' ");
            // Likewise, an end value that IsDate rejects falls back to a fixed late date, leaving
            // the upper bound open in practice.
            if (!cCommonMethods.IsDate(validTo))
            {
                validTo = "2099/03/31";
            }
            sql.AppendLine($"set @ValidTo = '{validTo}' ");

            sql.AppendLine(" ");

            // Selects into #VolumeSelect so the later updates can change Care and Error before the
            // final select. Each lookup subquery yields an empty string when no code row matches.
            sql.AppendLine("select r.RecordID, isnull(VolumeID, 0) as VolumeID,  ");
            sql.AppendLine("	isnull((select UserCode from REGN_LookUp where REGN_LookUp.RecordID = RegionID), '')  AS [Region], ");
            sql.AppendLine("	isnull((select UserCode from HOSP_LookUp where HOSP_LookUp.RecordID = HospitalID), '')  AS [Hospital], ");
            sql.AppendLine("	isnull((select UserCode from INST_LookUp where INST_LookUp.RecordID = InstitutionNumber), '')  AS [Institution], ");

            // The cast widens Care to varchar(500). Without it the temp column would only be as
            // long as the longest literal below, and the NACRS suffix appended later would not
            // fit.
            sql.AppendLine(" cast((case  ");

            sql.AppendLine("		when appid = 10000 then 'A' 	-- Inpatient  ");
            sql.AppendLine("		when appid = 20000 then 'D' 	-- SDS ");
            sql.AppendLine("		when appid = 30000 then 'B' 	-- NACRS Level 3 ");
            sql.AppendLine("		when appid = 30001 then 'B-1' 	-- NACRS Level 1 ");
            sql.AppendLine("		when appid = 30002 then 'B-2' 	-- NACRS Level 2 ");
            sql.AppendLine("		when appid = 30003 then 'B-0' 	-- NACRS Lite ");
            sql.AppendLine("		when appid = 40000 then 'HIP' 	-- Joint Replacement (Hip) ");
            sql.AppendLine("		when appid = 50000 then 'KNEE' 	-- Joint Replacement (Knee) ");

            // VALREFEN Level 5 Datasets
            sql.AppendLine("        --100000 Rehab ");
            sql.AppendLine("		when appid = 100000 then 'R-1' 	 -- REHAB ADMISSION ");
            sql.AppendLine("	    when appid = 100001 then 'R-2'   -- REHAB Discharge ");
            sql.AppendLine("  		when appid = 100002 then 'R-3'   -- Rehab FellowUp ");
            sql.AppendLine("  		when appid = 100003 then 'R-4'   -- Rehab Interm ");
            sql.AppendLine("  		when appid = 100004 then 'R-5'   -- Rehab post Discharge ");
            // End VALREFEN Level 5 

            // MDS Datasets
            sql.AppendLine("		when appid in (200000, 200001) then 'L-A' 	        -- CCRS Admission Assessment ");
            sql.AppendLine("		when appid = 200002 then 'L-U' 	                    -- CCRS Update Assessment ");
            sql.AppendLine("		when appid = 200003 then 'L-Q' 	                    -- CCRS Quarterly Assessment ");
            sql.AppendLine("		when appid in (200005, 200006, 200007) then 'L-F' 	-- CCRS Full Assessment ");
            sql.AppendLine("		when appid in (200009, 200010, 200011) then 'L-D' 	-- CCRS Discharge Assessment ");

            // MHRS Datasets
            sql.AppendLine("  		when appid = 300000 then 'M-A'   -- OMHRS ADMISSION ");
            sql.AppendLine("  		when appid = 300001 then 'M-S' 	-- OMHRS Short Stay ");
            sql.AppendLine("  		when appid = 300002 then 'M-C' 	-- OMHRS Change ");
            sql.AppendLine("  		when appid = 300003 then 'M-Q' 	-- OMHRS Quarterly ");
            sql.AppendLine("  		when appid = 300004 then 'M-D' 	-- OMHRS Discharge ");

            // Non-Abstracted
            sql.AppendLine("		when appid = 2050000 then 'N' 	-- non-abstracted ");
            // Any AppID not listed gets an empty Care label.
            sql.AppendLine("  	else ''	end) as varchar(500)) as [Care], ");

            sql.AppendLine("	isnull(DischargeDate, '') as DischargeDate,  ");
            sql.AppendLine("	isnull(AdmitDate, '') as AdmitDate, ");
            sql.AppendLine("	isnull(VisitDate, '') as VisitDate, ");
            sql.AppendLine("    MISCode, ");
            sql.AppendLine("    AppID, ");
            // Every row starts at Error 0, which stays only when none of the later error updates
            // matches.
            sql.AppendLine("	Error = 0 ");
            sql.AppendLine("	into #VolumeSelect ");
            sql.AppendLine("from VH_Record r ");
            sql.AppendLine("    inner join VH_Visit v on r.RecordID = v.RecordID ");
            sql.AppendLine("where PatientID = @PatientID  ");

            // An explicit region limits rows to that region. Otherwise a user with region links is
            // limited to those linked regions, and with neither there is no region filter. Rows
            // with a null or 0 RegionID pass in every case. Example: region 0 and user links 4 and
            // 9 add "and (RegionID is null or RegionID in (0, 4, 9))".
            if (region > 0)
            {
                sql.AppendLine($"and (RegionID is null or RegionID in (0, {region})) ");
            }
            else if (coreController.CoreControlDetail.User.RegionCount > 0)
            {
                sql.AppendLine("and (RegionID is null or RegionID in (0");
                foreach (IUserProfileLink tmpUserProfileLink in coreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    sql.Append($", {tmpUserProfileLink.LinkID.ToString()}");
                }
                sql.Append(")) ");
            }

            // Hospitals follow the same rule, using the user's hospital links when no hospital is
            // given.
            if (hospital > 0)
            {
                sql.AppendLine($"and (HospitalID is null or HospitalID in (0, {hospital})) ");
            }
            else if (coreController.CoreControlDetail.User.HospitalCount > 0)
            {
                sql.AppendLine("and (HospitalID is null or HospitalID in (0");
                foreach (IUserProfileLink tmpUserProfileLink in coreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    sql.Append($", {tmpUserProfileLink.LinkID.ToString()}");
                }
                sql.Append(")) ");
            }
            sql.AppendLine("order by VisitDate desc, AdmitDate desc ");

            //NACRS Extra Details
            sql.AppendLine("-- Nacrs ");
            sql.AppendLine("update #VolumeSelect ");
            // Appends "-AmCareGroup-AmCareTypeCode" to NACRS labels, so 'B-1' becomes
            // 'B-1-<group>-<type>'. Under SQL Server's default null handling, a null lookup value
            // makes the whole suffix null, and isnull then leaves the label unchanged.
            sql.AppendLine("set Care = Care + isnull('-' + LU_MISCodes.AmCareGroup + '-' + LU_MISCodes.AmCareTypeCode, '') ");
            sql.AppendLine("from #VolumeSelect vs ");
            sql.AppendLine("    inner join dbo.LU_MISCodes on vs.MISCode = LU_MISCodes.RecordID ");
            sql.AppendLine("where AppID between 30000 and 30003 ");
            
            //Set Error Number
            sql.AppendLine("--Set Error Number ");
            // The three error updates run in this order, and each later one overwrites the earlier
            // value. Example: a visit on volume 7, checked against volume 5 with its VisitDate
            // outside the range, gets 3, then 2, then 1.
            sql.AppendLine("update #VolumeSelect set Error = 3 where VolumeID > 0 and VolumeID <> @VolumeID	 ");

            //Set Error Number
            sql.AppendLine("--Error 2 - Out of Date Range ");
            // This applies whatever the visit's VolumeID, so an unattached visit outside the range
            // is also marked 2.
            sql.AppendLine("update #VolumeSelect set Error = 2 where VisitDate not between @ValidFrom and @ValidTo ");

            //Set Error Number
            sql.AppendLine("--Error 1 - Out of Range and Attached ");
            sql.AppendLine("update #VolumeSelect set Error = 1 ");
            // Because of the @VolumeID > 0 test, when no current volume is given, an attached,
            // out-of-range visit ends at 2. It gets 3 first, since any VolumeID above 0 differs
            // from 0, and the date update then overwrites it with 2.
            sql.AppendLine("where VolumeID > 0 and @VolumeID > 0 and (VolumeID <> @VolumeID and VisitDate not between @ValidFrom and @ValidTo) ");

            // The final result leaves out MISCode and AppID, which were kept only for the NACRS
            // update.
            sql.AppendLine("select ");
            sql.AppendLine("	RecordID, VolumeID, ");
            sql.AppendLine("	Region,  ");
            sql.AppendLine(" Hospital, ");
            sql.AppendLine(" Institution, ");
            sql.AppendLine("	[Care], ");
            sql.AppendLine("	DischargeDate,  ");
            sql.AppendLine("	AdmitDate, ");
            sql.AppendLine("	VisitDate, ");
            sql.AppendLine("    Error  ");
            sql.AppendLine("from #VolumeSelect ");

            sql.AppendLine("drop table #VolumeSelect ");
            sql.AppendLine("set nocount off ");
            return new cCommand(eCommandType.TextStatement, vars.ToString() + sql.ToString());
        }
    }
}
