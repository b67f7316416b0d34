/*
 * Fetches the DAD_GrouperCMG_FI rows for a record and grouper year as a DataSet. The rows carry
 * the grouper return code, intervention attributes, factor totals and the FI_ flag columns.
 * Execute runs the select that Command builds through the shared cDataAccess instance. The shape
 * matches cFetchGrouperCMG, with the same two parameters and the same Occurrence ordering.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cFetchGrouperCMG_FI
    {
        public static DataSet Execute(long recordID, int grouperYear)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(recordID, grouperYear));
        }

        private static ICommand Command(long recordID, int grouperYear)
        {
            StringBuilder sb = new StringBuilder();
            // The leading spaces and commas on each appended piece keep the column names apart
            // once the pieces are joined.
            sb.Append(" select CMGReturnCode,IntervAttStatus,IntervAttLocation,IntervAttExtent,IntervEpisode,InpatientRITotalFactor,ComorbidityTotalFactor,PreDeliveryFlag ");
            sb.Append(" ,FI_CardioversionFlag,FI_CellSaverFlag,FI_ChemotherapyFlag,FI_DialysisFlag,FI_HeartResuscitationFlag,FI_MechanicalVentGreat96Hours,FI_MechanicalVentLess96Hours ");
            sb.Append(" ,FI_FeedingTubeFlag,FI_ParacentesisFlag,FI_ParenteralNutritionFlag,FI_PleurocentesisFlag,FI_RadiotherapyFlag,FI_TracheostomyFlag,FI_VascularAccessDdeviceFlag ");
            sb.Append(" ,FI_BiopsyFlag,FI_EndoscopyFlag,FI_ECMOFlag,MedicalCMG,InpatientTypicalRIW ");
            sb.Append(" from DAD_GrouperCMG_FI with (nolock) where RecordID = @recordID and GrouperYear = @grouperYear order by Occurrence ");

            cCommand command = new cCommand(eCommandType.TextStatement, sb.ToString());
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            command.Parameters.Include(new cParameter("@grouperYear", DbType.Int32, 0, grouperYear));

            return command;
        }
    }
}
