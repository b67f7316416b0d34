/*
 * Reads the stored CMG grouper results for one record and grouper year and returns them as a
 * DataSet. Execute passes the parameterised select built by Command to the shared data access
 * instance.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    public static class cFetchGrouperCMG
    {
        public static DataSet Execute(long recordID, int grouperYear)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(recordID, grouperYear));
        }

        private static ICommand Command(long recordID, int grouperYear)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" select ICD_Type,Diagnosis_Code,Diagnosis_Type,IntervCode,CMG,MCC,CMG_RIW,RIW_Dollar,CMG_ELOS,CMG_Trim,CMG_Description,CMGAgeCategory,ComorbidityLevel,FlaggedIntervFactorCount,InterventionEventCount ");
            sb.Append(" ,InpatientRIWAtypicalCode, InterventionOOHCount, InpatientRILevel, CMG_Partition, CMGTenthPercent, CMGTwentyFifthPercent, CMGFiftiethPercent, BatchGroupDate, IsFixed, ExpiryDate ");
            // Rows are sorted by Occurrence; without the order by, their order would be undefined.
            sb.Append(" from DAD_GrouperCMG with (nolock) where RecordID = @recordID and GrouperYear = @grouperYear order by Occurrence ");

            cCommand command = new cCommand(eCommandType.TextStatement, sb.ToString());
            // Both filters are bound as parameters, Int64 and Int32, to match the long and int
            // arguments.
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            command.Parameters.Include(new cParameter("@grouperYear", DbType.Int32, 0, grouperYear));

            return command;
        }

    }
}
