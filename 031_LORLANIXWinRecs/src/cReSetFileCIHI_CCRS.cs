/*
 * Re-sets the CCRS records of one institution and date period and logs the re-set. Commands queues
 * five updates and then one audit insert, and Execute passes the whole list to ExecuteStatements
 * in a single call. Each update repeats the record filter used in cCheckReSetFileCIHI_CCRS, except
 * for the status test. Most updates select IsCorrect 27091, while VH_Status_Correct moves 27093 to
 * 27092. IsCorrect is the only column that is both written and filtered, and no statement selects
 * on either of those two values. So the rows each update matches do not depend on the order of the
 * others.
 */
using System;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cReSetFileCIHI_CCRS
    {
        /// <summary>
        /// Returns nothing and does not inspect the outcome; no exception is caught here, so a
        /// failure in ExecuteStatements reaches the caller.
        /// </summary>
        public static void Execute(IFileSettings fileSettings)
        {
            cDataAccess.GetInstance().ExecuteStatements(Commands(fileSettings));
        }

        /// <summary>
        /// The status updates come first, the CCRS section updates next and the audit insert last.
        /// Every statement reads the same institution and date settings, so they all target the
        /// same institution and period.
        /// </summary>
        private static ICommands Commands(IFileSettings fileSettings)
        {
            ICommands commands = new cCommands();
            commands.Include(VH_Status_File(fileSettings));
            commands.Include(VH_Status_Correct(fileSettings));
 
            commands.Include(CCRS_Abstract(fileSettings));
            commands.Include(CCRS_SecAA(fileSettings));
            commands.Include(CCRS_SecU_Medication(fileSettings));

            commands.Include(AUD_FileCreate(fileSettings));
            return commands;
        }

        /// <summary>
        /// Sets IsFileCreate to 27090 whatever its current value, but only for matched status rows
        /// whose IsCorrect is 27091; other rows keep their IsFileCreate.
        /// </summary>
        private static ICommand VH_Status_File(IFileSettings fileSettings)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(" update s set s.IsFileCreate = 27090 ");
            statement.Append(" from VH_Record r  with(nolock) inner join VH_Status s  with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            statement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 200000 ");
            // The institution is inlined through ParseLong, so a setting that parses to 0 targets
            // institution 0. cCheckReSetFileCIHI_CCRS.Execute returns false for that case, but
            // nothing here repeats the test.
            statement.Append(" and s.IsCorrect = 27091 and v.InstitutionNumber = " + cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            // The parenthesis opened here closes at the end of the next line. This makes the
            // VisitDate range and the AdmitDate branch one OR group, which is ANDed with the rest
            // of the filter. Moving either part outside it would drop the institution and status
            // tests for that branch.
            statement.Append(" and (v.VisitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            statement.Append(" or (v.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]) + " and r.AssessmentType = 26043 and datediff(day, v.Admitdate, v.VisitDate) <= 14)) ");
         
            return new cCommand(eCommandType.TextStatement, statement.ToString(), "");
        }


        /// <summary>
        /// Changes IsCorrect from 27093 to 27092 only. Rows at 27091 keep that value, so they still
        /// match the CCRS updates that follow.
        /// </summary>
        private static ICommand VH_Status_Correct(IFileSettings fileSettings)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(" update s set s.IsCorrect = 27092 ");
            statement.Append(" from VH_Record r  with(nolock) inner join VH_Status s  with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            statement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 200000 ");
            statement.Append(" and s.IsCorrect = 27093 and v.InstitutionNumber = " + cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            statement.Append(" and (v.VisitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            statement.Append(" or (v.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]) + " and r.AssessmentType = 26043 and datediff(day, v.Admitdate, v.VisitDate) <= 14)) ");
         
            return new cCommand(eCommandType.TextStatement, statement.ToString(), "");
        }
        
        /// <summary>
        /// Clears BatchYear and BatchPeriod on the CCRS_Abstract rows of matched records; the
        /// abstract table is the update target and is joined without the nolock hint used on the
        /// filter tables.
        /// </summary>
        private static ICommand CCRS_Abstract(IFileSettings fileSettings)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(" update a set a.BatchYear = null, a.BatchPeriod = null ");
            statement.Append(" from CCRS_Abstract a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            statement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 200000 ");
            statement.Append(" and s.IsCorrect = 27091 and v.InstitutionNumber = " + cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            statement.Append(" and (v.VisitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            statement.Append(" or (v.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]) + " and r.AssessmentType = 26043 and datediff(day, v.Admitdate, v.VisitDate) <= 14)) ");
         
            return new cCommand(eCommandType.TextStatement, statement.ToString(), "");
        }


        /// <summary>
        /// Sets Y3 to 26055 on every CCRS_SecAA row of a matched record, so a record with several
        /// section rows has all of them updated.
        /// </summary>
        private static ICommand CCRS_SecAA(IFileSettings fileSettings)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(" update a set a.Y3 = 26055 ");
            statement.Append(" from CCRS_SecAA a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            statement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 200000 ");
            statement.Append(" and s.IsCorrect = 27091 and v.InstitutionNumber = " + cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            statement.Append(" and (v.VisitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            statement.Append(" or (v.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]) + " and r.AssessmentType = 26043 and datediff(day, v.Admitdate, v.VisitDate) <= 14)) ");
         
            return new cCommand(eCommandType.TextStatement, statement.ToString(), "");
        }



        /// <summary>
        /// Same filter and Y3 value as CCRS_SecAA, applied to the medication rows, and IsFile is
        /// also set to 0.
        /// </summary>
        private static ICommand CCRS_SecU_Medication(IFileSettings fileSettings)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(" update a set a.Y3 = 26055, a.IsFile = 0 ");
            statement.Append(" from CCRS_SecU_Medication a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            statement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 200000 ");
            statement.Append(" and s.IsCorrect = 27091 and v.InstitutionNumber = " + cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            statement.Append(" and (v.VisitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            statement.Append(" or (v.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]) + " and r.AssessmentType = 26043 and datediff(day, v.Admitdate, v.VisitDate) <= 14)) ");

            return new cCommand(eCommandType.TextStatement, statement.ToString(), "");
        }



        /// <summary>
        /// Writes one audit row per call with a new GUID as AuditID, so running the re-set twice
        /// leaves two rows. Values bind to the column list by position, 14 of each, so a change to
        /// either list must keep the other in step.
        /// </summary>
        private static ICommand AUD_FileCreate(IFileSettings fileSettings)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append("insert into" + "\t" + "AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber])");
            // The GUID is written in its default hyphenated string form inside quotes, and AppType
            // 200000 is the same value the updates filter on.
            statement.Append(" values('" + Guid.NewGuid() + "'," + 200000 + "," + 200 + ",");
            // The batch year setting is quoted as text through FormatVarchar, while the batch
            // period setting is inlined as a number through ParseLong.
            statement.Append("'',1," + cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]) + "," + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchYear]) + "," + cCommonMethods.ParseLong(fileSettings[eFileSetting.BatchPeriod]));
            statement.Append("," + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchClosed]));
            statement.Append("," + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + "," + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            // FileName is left empty, CreateDate takes the database server clock through
            // getdate(), and CoderNumber is fixed at 1.
            statement.Append(",'',getdate()," + "1)");
             
            return new cCommand(eCommandType.TextStatement, statement.ToString(), "");
        }
       

    } // END class cReSetFileCIHI_CCRS
} // END namespace LORLANIX.WinRecs
