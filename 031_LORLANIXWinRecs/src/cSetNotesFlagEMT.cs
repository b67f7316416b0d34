/*
 * Recomputes a flag in HOSP_Elements that records whether any non-deleted field condition in the
 * module's group uses OperatorType 596 or 597. Execute counts such rows with CheckCommand and
 * chooses "1" for a positive count, otherwise "0". It then runs ExecuteCommands, which removes the
 * group's key rows and writes one fresh row per HOSP_LookUp record. The three switches map modules
 * to groups in the same way, so the key stays consistent.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cSetNotesFlagEMT
    {
        public static void Execute(eModuleID moduleID)
        {
            // Remains "0" when the DataSet is null, empty, or its count is not positive.
            string flag = "0";

            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(CheckCommand(moduleID)))
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0
                    && cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString()) > 0)
                {
                    flag = "1";
                }
            }

            // Runs as one batch with the delete first, so each HOSP_LookUp record ends with
            // exactly one row for the key.
            cDataAccess.GetInstance().ExecuteStatements(ExecuteCommands(moduleID, flag));
        }

        private static ICommand CheckCommand(eModuleID moduleID)
        {
            string sql = "";

            // CurrentDAD and CurrentCCR share one query and key; the four NACRS modules share
            // another.
            switch (moduleID)
            {
                case eModuleID.CurrentDAD:
                case eModuleID.CurrentCCR:
                    sql = "select count(RecordID) from ENGN_FieldCondition where ModuleID in (10000, 10001) and OperatorType in (596, 597) and (IsDelete is null or IsDelete = 0) ";
                    break;
                case eModuleID.CurrentSDS:
                    sql = "select count(RecordID) from ENGN_FieldCondition where ModuleID = 20000 and OperatorType in (596, 597) and (IsDelete is null or IsDelete = 0) ";
                    break;
                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                case eModuleID.CurrentNACRS2:
                case eModuleID.CurrentNACRS0:
                    sql = "select count(RecordID) from ENGN_FieldCondition where ModuleID in (30000, 30001, 30002, 30003) and OperatorType in (596, 597) and (IsDelete is null or IsDelete = 0) ";
                    break;
                // Any other module yields a null command.
                default:
                    return null;
            }

            return new cCommand(eCommandType.StoredProcedure, sql);
        }

        private static ICommands ExecuteCommands(eModuleID moduleID, string flag)
        {
            var commands = new cCommands();
            // The delete must precede the insert, or the new rows would be removed with the old.
            commands.Include(DeleteCommand(moduleID));
            commands.Include(ExecuteCommand(moduleID, flag));

            return commands;
        }

        private static ICommand DeleteCommand(eModuleID moduleID)
        {
            string sql = "";

            switch (moduleID)
            {
                case eModuleID.CurrentDAD:
                case eModuleID.CurrentCCR:
                    sql = "delete from HOSP_Elements where KeyCode = 'EMTNotesDAD'";
                    break;
                case eModuleID.CurrentSDS:
                    sql = "delete from HOSP_Elements where KeyCode = 'EMTNotesSDS'";
                    break;
                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                case eModuleID.CurrentNACRS2:
                case eModuleID.CurrentNACRS0:
                    sql = "delete from HOSP_Elements where KeyCode = 'EMTNotesNACRS'";
                    break;
                default:
                    return null;
            }

            return new cCommand(eCommandType.StoredProcedure, sql);
        }

        /// <summary>
        /// The flag lands inside a quoted literal, and because it comes only from Execute it is
        /// always "0" or "1".
        /// </summary>
        private static ICommand ExecuteCommand(eModuleID moduleID, string flag)
        {
            string sql = "";

            switch (moduleID)
            {
                case eModuleID.CurrentDAD:
                case eModuleID.CurrentCCR:
                    // One row per HOSP_LookUp record is written; with 2 records and flag "0", two
                    // rows with 'EMTNotesDAD' and '0' are added.
                    sql = "insert into HOSP_Elements (RecordID, KeyCode, KeyValue) select RecordID, 'EMTNotesDAD', '" + flag + "' from HOSP_LookUp";
                    break;
                case eModuleID.CurrentSDS:
                    sql = "insert into HOSP_Elements (RecordID, KeyCode, KeyValue) select RecordID, 'EMTNotesSDS', '" + flag + "' from HOSP_LookUp";
                    break;
                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                case eModuleID.CurrentNACRS2:
                case eModuleID.CurrentNACRS0:
                    sql = "insert into HOSP_Elements (RecordID, KeyCode, KeyValue) select RecordID, 'EMTNotesNACRS', '" + flag + "' from HOSP_LookUp";
                    break;
                // Any other module yields a null command, as in CheckCommand and DeleteCommand.
                default:
                    return null;
            }

            return new cCommand(eCommandType.StoredProcedure, sql);
        }
    }
}
