/*
 * Finds the rows of LU_CC_AJCC_Stage_Match for a topography, morphology and stage version that are
 * valid on the search date, keeping only rows with Stageable 'Y' and a non-empty ChapterKey.
 * Execute performs no input check and passes the parameterized command from Command straight to
 * the data access instance.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public static class cGetStagingInformation
    {
        #region Main
        public static DataSet Execute(string topographyCode, string morphologyCode, string stageVersion, string searchDate)
        {
              return cDataAccess.GetInstance().RetrieveStatement(Command(topographyCode, morphologyCode, stageVersion, searchDate));
        }

        private static ICommand Command(string topographyCode, string morphologyCode, string stageVersion, string searchDate)
        {
            // SQL STATEMENT
            StringBuilder strSQL = new();

            strSQL.Append("select * from LU_CC_AJCC_Stage_Match with (nolock) ");
            // between includes both ends, so a search date equal to ValidFrom or ValidTo still
            // matches.
            strSQL.Append("where Topography = @topography and Morphology = @morphology and StageVersion = @stageVersion and isnull(ChapterKey, '') <> '' and Stageable = 'Y' and @searchDate between ValidFrom and ValidTo");
         
            // RETURN COMMAND OBJECT
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, strSQL.ToString(), "");
            // A null topography, stage version or search date is sent as an empty string.
            command.Parameters.Include(new cParameter("@topography", DbType.String, 50, topographyCode ?? ""));
            // Only the first four characters of the morphology code are matched. A null code is
            // passed as empty and a code shorter than four characters is passed whole.
            command.Parameters.Include(new cParameter("@morphology", DbType.String, 50, cCommonMethods.Left(morphologyCode, 4)));
            command.Parameters.Include(new cParameter("@stageVersion", DbType.String, 50, stageVersion ?? ""));
            command.Parameters.Include(new cParameter("@searchDate", DbType.String, 50, searchDate ?? ""));
            return command;
        }
        #endregion
    }
}
