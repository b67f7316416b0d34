/*
 * Removes every row carrying one RecordID from a fixed list of VH_ and CC_ tables. Each table gets
 * its own delete statement from Command, run through the shared data access instance. The VH
 * tables go first, then the CC tables, then the VH user-defined sets.
 */
using System;
using System.Linq;
using System.Text;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    static public class cPurgeZENVAFEN
    {
        static public void Execute(long recordID)
        {
            // One data access instance is fetched once and reused for every statement below.
            IDataAccess da = cDataAccess.GetInstance();

            // Each call is separate. A table with no rows for this RecordID is left unchanged, and
            // the later deletes still run.
            da.ExecuteStatement(Command("VH_Profile", recordID));
            da.ExecuteStatement(Command("VH_Demographic", recordID));
            da.ExecuteStatement(Command("VH_Visit", recordID));
            da.ExecuteStatement(Command("VH_Status", recordID));
            da.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
            da.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
            da.ExecuteStatement(Command("VH_Record", recordID));
            da.ExecuteStatement(Command("VH_RecordNotes", recordID));

            da.ExecuteStatement(Command("CC_CancerStages", recordID));
            da.ExecuteStatement(Command("CC_CollaborateStages", recordID));
            da.ExecuteStatement(Command("CC_Demographic", recordID));
            da.ExecuteStatement(Command("CC_Discharge", recordID));
            da.ExecuteStatement(Command("CC_DiseaseRegister", recordID));
            da.ExecuteStatement(Command("CC_HealthCareProfessional", recordID));
            da.ExecuteStatement(Command("CC_RecordNotes", recordID));
            da.ExecuteStatement(Command("CC_ReferralDate", recordID));
            da.ExecuteStatement(Command("CC_UserDefinedSet1", recordID));
            da.ExecuteStatement(Command("CC_UserDefinedSet2", recordID));
            da.ExecuteStatement(Command("CC_UserDefinedSet3", recordID));
            da.ExecuteStatement(Command("CC_UserDefinedSet4", recordID));
            da.ExecuteStatement(Command("CC_UserDefinedSet5", recordID));
            // The five VH user-defined set tables, which also carry this RecordID.
            da.ExecuteStatement(Command("VH_UserDefinedSet1", recordID));
            da.ExecuteStatement(Command("VH_UserDefinedSet2", recordID));
            da.ExecuteStatement(Command("VH_UserDefinedSet3", recordID));
            da.ExecuteStatement(Command("VH_UserDefinedSet4", recordID));
            da.ExecuteStatement(Command("VH_UserDefinedSet5", recordID));
        }
        //----------------------------------------------------------------------
        static private ICommand Command(String tableName, long recordID)
        {
            StringBuilder Statement = new StringBuilder();

            Statement.Append(" delete ");
            Statement.Append(tableName);
            Statement.Append(" where RecordID = ");
            // recordID is a long, so it is appended as bare digits with no quoting.
            Statement.Append(recordID);

            return new cCommand(eCommandType.TextStatement, Statement.ToString(), "");
        }
    }
}
