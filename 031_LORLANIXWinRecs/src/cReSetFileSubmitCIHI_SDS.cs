/*
 * Undoes a file submission for one institution and discharge-date range. It resets status values
 * on matching visits, clears the batch fields on their abstracts, and writes one audit row marking
 * the reset. Commands gathers the three statements, and Execute passes them to ExecuteStatements
 * in a single call. cCheckReSetFileSubmitCIHI_SDS runs a matching query over the same settings.
 */
namespace LORLANIX.WinRecs
{
    using System;
    using System.Text;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;

    /// <summary>
    /// Windows Client Class
    /// </summary>
    /// <remarks>
    /// Methods detailed within
    /// <see cref="cReSetFileSubmitCIHI_SDS.Execute"/>
    /// <see cref="cReSetFileSubmitCIHI_SDS.Commands"/>
    /// </remarks>
    internal static class cReSetFileSubmitCIHI_SDS
    {
        /// <summary>
        /// No validation happens here, so the settings must already hold a valid institution and
        /// dates, as cCheckReSetFileSubmitCIHI_SDS.Execute checks.
        /// </summary>
        public static void Execute(IFileSettings fileSettings)
        {
            cDataAccess.GetInstance().ExecuteStatements(Commands(fileSettings));
        }

        private static ICommands Commands(IFileSettings fileSettings)
        {
            // All three builders read the same settings, so the statements address the same
            // institution and date range.
            cCommands commands = new();

            commands.Include(VH_Status(fileSettings));
            commands.Include(SDS_Abstract(fileSettings));
            commands.Include(AUD_FileCreate(fileSettings));

            return commands;
        }

        /// <summary>
        /// Sets IsCorrect to 16091 and IsFileCreate to 16081 on every non-profile record with
        /// AppType 20000 in the range. Unlike the check query, it does not filter on IsDelete or on
        /// the current IsFileCreate value.
        /// </summary>
        private static ICommand VH_Status(IFileSettings fileSettings)
        {
            StringBuilder builder = new();

            builder.Append("update s set s.IsCorrect = ");
            builder.Append(16091);
            builder.Append(", s.IsFileCreate = ");
            builder.Append(16081);
            builder.Append(" from VH_Status as s inner join VH_Visit as v on s.RecordID = v.RecordID inner join VH_Record as r on s.RecordID = r.RecordID ");
            builder.Append("where v.InstitutionNumber = ");
            builder.Append(Common.cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            builder.Append(" and (r.IsProfile is null or r.IsProfile = 0) ");
            builder.Append(" and r.AppType = 20000 ");       // Inpatient Stats
            builder.Append(" and v.DischargeDate between ");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            builder.Append(" and ");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            return new cCommand(eCommandType.TextStatement, builder.ToString());
        }

        private static ICommand SDS_Abstract(IFileSettings fileSettings)
        {
            StringBuilder builder = new();

            // The four batch fields are cleared together, so a reset abstract keeps no partial
            // batch assignment.
            builder.Append("update a set a.BatchYear = null, a.BatchPeriod = null, a.BatchNumber = null, a.AbstractNumber = null ");
            builder.Append("from SDS_Abstract as a inner join VH_Visit as v on a.RecordID = v.RecordID inner join VH_Record as r on a.RecordID = r.RecordID ");
            builder.Append("where v.InstitutionNumber = ");
            builder.Append(Common.cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            builder.Append(" and (r.IsProfile is null or r.IsProfile = 0)");
            builder.Append(" and r.AppType = 20000 ");
            builder.Append(" and v.DischargeDate between ");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            builder.Append(" and ");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            return new cCommand(eCommandType.TextStatement, builder.ToString());
        }

        /// <summary>
        /// Builds one audit insert of literal values, in column order: AppType 20000, FileType 162,
        /// an empty CareType, and IsReSet 1. The institution, batch and date settings follow, then
        /// an empty FileName, getdate() and CoderNumber 1.
        /// </summary>
        private static ICommand AUD_FileCreate(IFileSettings fileSettings)
        {
            StringBuilder builder = new();

            builder.Append("insert into");
            builder.Append("\tAUD_FileCreate ");
            builder.Append("([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber])");
            builder.Append(" values(");
            builder.Append("'");
            // A new Guid inside quotes becomes the AuditID, giving each reset its own audit key.
            builder.Append(Guid.NewGuid());
            builder.Append("',");
            builder.Append(20000);
            builder.Append(",");
            builder.Append(162);
            builder.Append(",");
            builder.Append("'");
            builder.Append("',");
            builder.Append(1);
            builder.Append(",");
            builder.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            builder.Append(",");
            // InstNumber receives the quoted display text of the institution, while InstSystem
            // above gets the parsed number.
            builder.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.InstitutionDisplay]));
            builder.Append(",");
            builder.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.BatchYear]));
            builder.Append(",");
            builder.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchPeriod]));
            builder.Append(",");
            builder.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            builder.Append(",");
            builder.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            builder.Append(",");
            // FileName is written as an empty string, and CreateDate comes from the database
            // server clock through getdate().
            builder.Append("'");
            builder.Append("',");
            builder.Append("getdate()" + ",");
            builder.Append(1);
            builder.Append(")");

            return new cCommand(eCommandType.TextStatement, builder.ToString());
        }
    }
}
