/*
 * Registers record recodes that read grouper results for a DAD record from the database. Each of
 * the four extension methods adds a lambda through AddRecordRecode. The lambda skips null and
 * non-DAD records and reads the year from system value FK10015, occurrence 1. It then builds an ad
 * hoc text query keyed by the record key, that year and occurrence 1, and runs it as a scalar
 * through the shared cDataAccess instance. The methods differ only in the column read and how the
 * query trims or pads it, and the complexity method reads DAD_GrouperCMG_History instead of
 * DAD_GrouperCMG.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Linq;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class RecodeMethodsCmg
    {
        /// <summary>
        /// Recalc CMG from CD12
        /// </summary>
        public static IRecode RecodeCMG(this IRecode recode)
        {
            // The element and incoming value are ignored, so the output depends only on the stored
            // grouper row for the record.
            return recode.AddRecordRecode("Get CMG of Occurrence 1 for batch year", (record, element, value) => {
                // Null or non-DAD records yield an empty string without touching the database.
                if (record == null || record.ModuleType != eModuleType.DAD) { return ""; }

                //get the CMG from the DB
                long recordID = record.RecordKey;
                string grouperYear = record.GetSystemValue("FK10015", 1);
                // An empty year becomes "0", and a non-numeric one also falls back to 0 on the
                // next line, so the query always gets an integer year and still runs, matching
                // only rows stored under GrouperYear 0.
                if (string.IsNullOrEmpty(grouperYear)) { grouperYear = "0"; }
                if (!int.TryParse(grouperYear, out int year)) { year = 0; }
                // Keeps the first three characters of the left-trimmed CMG; top 1 limits the
                // result to a single row even if several match.
                string sqlQuery = $"select top 1 substring(ltrim(CMG), 1, 3) from DAD_GrouperCMG where RecordID = {recordID} and GrouperYear = {year} and Occurrence = 1";
                cCommand myCmd = new cCommand(eCommandType.TextAdHocQuery, sqlQuery, "");
                // A null scalar becomes an empty string.
                return cDataAccess.GetInstance().ExecuteScalar(myCmd)?.ToString() ?? string.Empty;
            });
        }

        public static IRecode RecodeCMGRIW(this IRecode recode)
        {
            return recode.AddRecordRecode("Get CMG of Occurrence 1 for batch year", (record, element, value) => {
                if (record == null || record.ModuleType != eModuleType.DAD) { return ""; }

                //get the CMG RIW from the DB
                long recordID = record.RecordKey;
                string grouperYear = record.GetSystemValue("FK10015", 1);
                if (string.IsNullOrEmpty(grouperYear)) { grouperYear = "0"; }
                if (!int.TryParse(grouperYear, out int year)) { year = 0; }
                // Dots are removed, spaces become zeros, and the result is left-padded with zeros
                // to six characters, with anything longer cut from the left: a stored "1.2345"
                // becomes "12345" and then "012345", and a NULL RIW gives "000000".
                string sqlQuery = $"select top 1 right('000000' + replace( replace( isnull(CMG_RIW, ''), '.', '' ), ' ', '0' ), 6) from DAD_GrouperCMG where RecordID = {recordID} and GrouperYear = {year} and Occurrence = 1";
                cCommand myCmd = new cCommand(eCommandType.TextAdHocQuery, sqlQuery, "");
                return cDataAccess.GetInstance().ExecuteScalar(myCmd)?.ToString() ?? string.Empty;
            });
        }

        public static IRecode RecodeCMGComplexity(this IRecode recode)
        {
            return recode.AddRecordRecode("Get CMG of Occurrence 1 for batch year", (record, element, value) => {
                if (record == null || record.ModuleType != eModuleType.DAD) { return ""; }

                //get the CMG Complexity from the DB
                long recordID = record.RecordKey;
                string grouperYear = record.GetSystemValue("FK10015", 1);
                if (string.IsNullOrEmpty(grouperYear)) { grouperYear = "0"; }
                if (!int.TryParse(grouperYear, out int year)) { year = 0; }
                // Unlike the other three, this reads the history table and returns the whole
                // left-trimmed Complexity.
                string sqlQuery = $"select top 1 ltrim(Complexity) from DAD_GrouperCMG_History where RecordID = {recordID} and GrouperYear = {year} and Occurrence = 1";
                cCommand myCmd = new cCommand(eCommandType.TextAdHocQuery, sqlQuery, "");
                return cDataAccess.GetInstance().ExecuteScalar(myCmd)?.ToString() ?? string.Empty;
            });
        }

        public static IRecode RecodeMCC(this IRecode recode)
        {
            return recode.AddRecordRecode("Get CMG of Occurrence 1 for batch year", (record, element, value) => {
                if (record == null || record.ModuleType != eModuleType.DAD) { return ""; }

                //get the MCC from the DB
                long recordID = record.RecordKey;
                string grouperYear = record.GetSystemValue("FK10015", 1);
                if (string.IsNullOrEmpty(grouperYear)) { grouperYear = "0"; }
                if (!int.TryParse(grouperYear, out int year)) { year = 0; }
                // Keeps the first two characters of the left-trimmed MCC.
                string sqlQuery = $"select top 1 substring(ltrim(MCC), 1, 2) from DAD_GrouperCMG where RecordID = {recordID} and GrouperYear = {year} and Occurrence = 1";
                cCommand myCmd = new cCommand(eCommandType.TextAdHocQuery, sqlQuery, "");
                return cDataAccess.GetInstance().ExecuteScalar(myCmd)?.ToString() ?? string.Empty;
            });
        }
        
    }
}
