/*
 * Removes every row keyed by one RecordID from the shared VH_ tables and from the CCRS tables, one
 * DELETE per table, in list order. Execute calls Command once per table name and sends each
 * statement with its own ExecuteStatement call rather than as one batch. If a call throws, the
 * sequence stops: tables earlier in the list are already cleared while later ones still hold their
 * rows.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    public static class cPurgeCCRS
    {
        public static void Execute(long recordID)
        { 
            // One data-access instance is fetched once and reused for every statement.
            IDataAccess da = cDataAccess.GetInstance();
            da.ExecuteStatement(Command("VH_Profile", recordID));
            da.ExecuteStatement(Command("VH_Record", recordID));
            da.ExecuteStatement(Command("VH_Demographic",  recordID));
            da.ExecuteStatement(Command("VH_Visit", recordID));
            da.ExecuteStatement(Command("VH_Status", recordID));            
            da.ExecuteStatement(Command("VH_FileCreateHistory",  recordID));
            da.ExecuteStatement(Command("VH_InterchangeHistory", recordID));

            // The table list is fixed in code. A new table holding rows for this RecordID is
            // cleared only if its name is added here.
            da.ExecuteStatement(Command("CCRS_Abstract",  recordID));

            // cResetY3CCRS updates CCRS_SecAA and CCRS_SecU_Medication for the same RecordID. Once
            // these deletes run, those updates match no rows.
            da.ExecuteStatement(Command("CCRS_SecAA", recordID));
            da.ExecuteStatement(Command("CCRS_SecAB", recordID));
            da.ExecuteStatement(Command("CCRS_SecAC", recordID));
            da.ExecuteStatement(Command("CCRS_SecAD", recordID));
            da.ExecuteStatement(Command("CCRS_SecA", recordID));
            da.ExecuteStatement(Command("CCRS_SecB", recordID));
            da.ExecuteStatement(Command("CCRS_SecCD", recordID));
            da.ExecuteStatement(Command("CCRS_SecE",  recordID));
            da.ExecuteStatement(Command("CCRS_SecF",  recordID));
            da.ExecuteStatement(Command("CCRS_SecG",  recordID));
            da.ExecuteStatement(Command("CCRS_SecH", recordID));
            da.ExecuteStatement(Command("CCRS_SecI",  recordID));
            da.ExecuteStatement(Command("CCRS_SecI3_Diagnosis",  recordID));
            da.ExecuteStatement(Command("CCRS_SecJ",  recordID));
            da.ExecuteStatement(Command("CCRS_SecK",  recordID));
            da.ExecuteStatement(Command("CCRS_SecLO", recordID));
            da.ExecuteStatement(Command("CCRS_SecM",  recordID));
            da.ExecuteStatement(Command("CCRS_SecN",  recordID));
            da.ExecuteStatement(Command("CCRS_SecP",  recordID));
            da.ExecuteStatement(Command("CCRS_SecQR",  recordID));

            da.ExecuteStatement(Command("CCRS_Ancillary",  recordID));
            da.ExecuteStatement(Command("CCRS_BasicOption",  recordID));
            da.ExecuteStatement(Command("CCRS_Project",  recordID));

            da.ExecuteStatement(Command("CCRS_CAPS",  recordID));
            da.ExecuteStatement(Command("CCRS_RAPS",  recordID));
            da.ExecuteStatement(Command("CCRS_RUGS_34",  recordID));
            da.ExecuteStatement(Command("CCRS_RUGS_44",  recordID));
            da.ExecuteStatement(Command("CCRS_Hobic",  recordID));
            da.ExecuteStatement(Command("CCRS_OutcomeScale",  recordID));
            da.ExecuteStatement(Command("CCRS_Signature",  recordID));
 
            // A table with no rows for the RecordID deletes nothing, and the sequence continues.
            da.ExecuteStatement(Command("CCRS_SecU_Medication",  recordID));
            da.ExecuteStatement(Command("CCRS_UserDefinedSet1",  recordID));
            da.ExecuteStatement(Command("CCRS_UserDefinedSet2",  recordID));
            da.ExecuteStatement(Command("CCRS_UserDefinedSet3",  recordID));
            da.ExecuteStatement(Command("CCRS_UserDefinedSet4",  recordID));
            da.ExecuteStatement(Command("CCRS_UserDefinedSet5",  recordID));
        }

        /// <summary>
        /// create command to delete records in table by using given recordID
        /// </summary>
        /// <param name="tableName">name of the table</param>
        /// <param name="recordID">recordID</param>
        /// <returns></returns>
        private static ICommand Command(string tableName, long recordID)
        {
            // The table name is inserted as raw text and recordID as a number. Table CCRS_SecA
            // with id 42 gives ' delete CCRS_SecA where RecordID = 42'.
            StringBuilder sbDelete = new StringBuilder();
            sbDelete.Append(" delete ");
            sbDelete.Append(tableName);
            sbDelete.Append(" where RecordID = ");
            sbDelete.Append(recordID);

            return new cCommand(eCommandType.TextStatement, sbDelete.ToString(), "");
        }
    }
}
