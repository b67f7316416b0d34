/*
 * Resets the file-submission state of records for one institution system and discharge date range,
 * then records the reset in an audit row. Commands queues three statements. The first updates
 * VH_Status, setting IsCorrect to 2091 and IsFileCreate to 2081. The second updates DAD_Abstract,
 * clearing its four batch columns. The third inserts into AUD_FileCreate with IsReSet set to 1.
 * Both updates build the same filter on institution, profile flag, AppType and discharge date from
 * the same three settings.
 */
using LORLANIX.ClassInterfaces;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cReSetFileSubmitCIHI_DAD
    {
        public static void Execute(IFileSettings fileSettings)
        {
            // Nothing is checked here. The institution and date checks and the no-records message
            // are in cCheckReSetFileSubmitCIHI_DAD, and these statements run with whatever
            // settings are passed in.
            cDataAccess.GetInstance().ExecuteStatements(Commands(fileSettings));
        }
        #region Commands
        private static ICommands Commands(IFileSettings fileSettings)
        {
            ICommands commands = new cCommands();
            commands.Include(VH_Status(fileSettings));
            commands.Include(DAD_Abstract(fileSettings));
            commands.Include(AUD_FileCreate(fileSettings));
            return commands;
        }
        private static ICommand VH_Status(IFileSettings fileSettings)
        {
            StringBuilder sqlStatement = new();
            // Unlike the check query, this update does not filter on IsDelete or on the current
            // IsFileCreate value. Every non-profile AppType 10000 visit in range for the
            // institution is updated.
            sqlStatement.Append("update s set s.IsCorrect = 2091, s.IsFileCreate = 2081 from VH_Status s inner join VH_Visit v on s.RecordID = v.RecordID inner join VH_Record r on s.RecordID = r.RecordID where v.InstitutionNumber = ");
            sqlStatement.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            sqlStatement.Append(" and (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 and v.DischargeDate between ");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sqlStatement.Append(" and ");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            return new cCommand(eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
        private static ICommand DAD_Abstract(IFileSettings fileSettings)
        {
            StringBuilder sqlStatement = new();
            // With BatchYear, BatchPeriod, BatchNumber and AbstractNumber set to null,
            // cGetFileImportErrorCIHI_DAD_RecordID can no longer match these abstracts by their
            // batch values.
            sqlStatement.Append("update a set a.BatchYear = null, a.BatchPeriod = null, a.BatchNumber = null, a.AbstractNumber = null from DAD_Abstract a inner join VH_Visit v on a.RecordID = v.RecordID inner join VH_Record r on a.RecordID = r.RecordID where v.InstitutionNumber = ");
            sqlStatement.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            sqlStatement.Append(" and (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 and v.DischargeDate between ");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sqlStatement.Append(" and ");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            return new cCommand(eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
        private static ICommand AUD_FileCreate(IFileSettings fileSettings)
        {
            StringBuilder sqlStatement = new();
            // The fourteen values fill the column list by position, so a column added or moved
            // here needs its value added or moved at the same place below.
            sqlStatement.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
            // A new Guid is created on each call and wrapped in single quotes, so each reset
            // writes its own audit row.
            sqlStatement.Append(System.Guid.NewGuid());
            sqlStatement.Append("',");
            sqlStatement.Append(10000);
            sqlStatement.Append(",");
            sqlStatement.Append(132);
            sqlStatement.Append(",");
            sqlStatement.Append("'',1,");
            sqlStatement.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            sqlStatement.Append(",");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchYear]));
            sqlStatement.Append(",");
            sqlStatement.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.BatchPeriod]));
            sqlStatement.Append(",");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.SequenceNumber]));
            sqlStatement.Append(",");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sqlStatement.Append(",");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            // CreateDate comes from the database server's getdate(), not from the client clock.
            sqlStatement.Append(",'',getdate(),");
            sqlStatement.Append(1);
            sqlStatement.Append(")");
            return new cCommand(eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
        #endregion
    }
}
