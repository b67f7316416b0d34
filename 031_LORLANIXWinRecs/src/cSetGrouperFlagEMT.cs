/*
 * Recomputes a flag in HOSP_Elements that records whether any non-deleted field condition in the
 * module's group refers to Field1 or Field2 in a fixed range of field codes. Execute runs the
 * count from CheckCommand and sets the flag to "1" when the count is above zero. It then runs
 * ExecuteCommands, which deletes the group's key rows and reinserts one row per HOSP_LookUp record
 * carrying the flag. The three builders map modules to groups with matching switches, so the key
 * that is checked, deleted and inserted belongs to the same group.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cSetGrouperFlagEMT
    {
        public static void Execute(eModuleID moduleID)
        {
            // Stays "0" when the DataSet is null, has no rows, or holds a count of 0 or less.
            var flag = "0";

            using (var ds = cDataAccess.GetInstance().RetrieveStatement(CheckCommand(moduleID)))
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0
                    && cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString()) > 0)
                {
                    flag = "1";
                }
            }

            // Delete and insert go as one batch, delete first, leaving exactly one row for the key
            // per HOSP_LookUp record instead of piling up copies.
            cDataAccess.GetInstance().ExecuteStatements(ExecuteCommands(moduleID, flag));
        }

        private static ICommand CheckCommand(eModuleID moduleID)
        {
            string sql = "";

            // CurrentDAD and CurrentCCR share one query and key, as do the four NACRS modules.
            switch (moduleID)
            {
                case eModuleID.CurrentDAD:
                case eModuleID.CurrentCCR:
                    // between on text compares strings, so the range is lexical: among codes of
                    // the same length, 'FK18050' falls inside it.
                    sql = "select count(RecordID) from ENGN_FieldCondition where ModuleID in (10000, 10001) and (Field1 between 'FK18001' and 'FK18168' or Field2 between 'FK18001' and 'FK18168') and (IsDelete is null or IsDelete = 0)";
                    break;
                case eModuleID.CurrentSDS:
                    sql = "select count(RecordID) from ENGN_FieldCondition where ModuleID = 20000 and (Field1 between 'FK28001' and 'FK28124' or Field2 between 'FK28001' and 'FK28124')  and (IsDelete is null or IsDelete = 0)";
                    break;
                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                case eModuleID.CurrentNACRS2:
                case eModuleID.CurrentNACRS0:
                    sql = "select count(RecordID) from ENGN_FieldCondition where ModuleID in (30000, 30001, 30002, 30003) and (Field1 between 'FK38001' and 'FK38074' or Field2 between 'FK38001' and 'FK38074') and (IsDelete is null or IsDelete = 0)";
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
            // Order matters, because inserting before deleting would remove the fresh rows.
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
                    sql = "delete from HOSP_Elements where KeyCode = 'EMTGrouperDAD'";
                    break;
                case eModuleID.CurrentSDS:
                    sql = "delete from HOSP_Elements where KeyCode = 'EMTGrouperSDS'";
                    break;
                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                case eModuleID.CurrentNACRS2:
                case eModuleID.CurrentNACRS0:
                    sql = "delete from HOSP_Elements where KeyCode = 'EMTGrouperNACRS'";
                    break;
                default:
                    return null;
            }

            return new cCommand(eCommandType.StoredProcedure, sql);
        }

        /// <summary>
        /// The flag is placed inside a quoted literal. It arrives here only from Execute, so it is
        /// always "0" or "1".
        /// </summary>
        private static ICommand ExecuteCommand(eModuleID moduleID, string flag)
        {
            string sql = "";

            switch (moduleID)
            {
                case eModuleID.CurrentDAD:
                case eModuleID.CurrentCCR:
                    // insert-select writes one row per HOSP_LookUp record; with 3 records and flag
                    // "1", three rows carrying 'EMTGrouperDAD' and '1' are added.
                    sql = "insert into HOSP_Elements (RecordID, KeyCode, KeyValue) select RecordID, 'EMTGrouperDAD', '" + flag + "' from HOSP_LookUp";
                    break;
                case eModuleID.CurrentSDS:
                    sql = "insert into HOSP_Elements (RecordID, KeyCode, KeyValue) select RecordID, 'EMTGrouperSDS', '" + flag + "' from HOSP_LookUp";
                    break;
                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                case eModuleID.CurrentNACRS2:
                case eModuleID.CurrentNACRS0:
                    sql = "insert into HOSP_Elements (RecordID, KeyCode, KeyValue) select RecordID, 'EMTGrouperNACRS', '" + flag + "' from HOSP_LookUp";
                    break;
                // Any other module yields a null command, matching CheckCommand and DeleteCommand.
                default:
                    return null;
            }

            return new cCommand(eCommandType.StoredProcedure, sql);
        }
    }
}
