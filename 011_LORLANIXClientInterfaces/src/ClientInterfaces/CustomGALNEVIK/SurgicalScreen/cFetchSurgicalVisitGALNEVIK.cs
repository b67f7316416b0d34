/*
 * Looks up the application ID and record ID for a surgical visit with one parameterized query over
 * the record, visit, chart and institution tables. GALNEVIKSurgicalVisit reads the single returned
 * row by column position.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces.CustomGALNEVIK.SurgicalScreen
{
    internal static class cFetchSurgicalVisitGALNEVIK
    {
        public static DataRow Execute(GALNEVIKSurgicalVisit visit)
        {
            // The column order AppID, RecordID matters, because SetRecordInfo reads the row by
            // index 0 and 1.
            return cDataAccess.GetInstance().ExecuteQuerySingleton(Command(visit));
        }

        private static ICommand Command(GALNEVIKSurgicalVisit visit)
        {
            StringBuilder command = new StringBuilder();
            // Excludes deleted and profile records, treating a null flag as 0, and matches the
            // patient through the chart number.
            command.Append("select r.AppID, r.RecordID from VH_Record r with (nolock) " +
                            "LEFT JOIN VH_Visit v with (nolock) ON r.RecordID = v.RecordID " +
                            "where isnull(r.IsDelete, 0) = 0 and " +
                            " isnull(r.IsProfile, 0) = 0 and " +
                            "r.PatientID in (select c.RecordID from CPI_Record c with (nolock) where c.ChartNumber = ");
            command.Append("@ChartNumber");
            // The visit's institution number is an interchange code. It is mapped through the
            // interchange table to the lookup record ID that visits store in InstitutionNumber.
            command.Append(") and " +
                            "v.InstitutionNumber in (select l.RecordID from INST_LookUp l with (nolock) " +
                            "inner join INST_Interchange i with (nolock) on l.RecordID = i.RecordID where i.InterchangeCode = ");
            command.Append("@InstitutionNumber");
            command.Append(") ");
            command.Append("and v.EncounterNumber = @EncounterNumber");
            var sqlCommand = new cCommand(eCommandType.ParameterizedQuery, command.ToString(), "");
            IncludeVarchar(sqlCommand, "@ChartNumber", visit.ChartNumber);
            IncludeVarchar(sqlCommand, "@InstitutionNumber", visit.InstitutionNumber);
            // A null value binds as DBNull, and in standard SQL comparison that matches nothing,
            // so a null identifier finds no record.
            IncludeVarchar(sqlCommand, "@EncounterNumber", visit.EncounterNumber);
            return sqlCommand;
        }

        private static void IncludeVarchar(cCommand command, string name, string value)
        {
            command.Parameters.Include(new cParameter(name, DbType.AnsiString, 0, (object)value ?? DBNull.Value));
        }
    }
}
