using System.Data;
using System.Data.Common;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Getting the record ID of a stage value.
    /// Note: based on the wiki required -> Enhance Stage_TNM edit:
    ///     ZENVAFEN 2014 Backlog
    ///     
    /// </summary>
    public static class cGetZENVAFEN_StageValue
    {
        /// <summary>
        /// This query method returns a ICommand which executes a Sql Run-time Procedure containing a single
        /// focused Sql command, and returns an Object to the invoking method.  This is a very short query.
        /// If it is a long query, please build it with StringBuilder
        /// </summary>
        /// <param name="stageVersion"> &gt; 0 - get stages based on selected stage version, 0 = no documentation, -1 = recurrence </param>
        /// <param name="chapterKey"> 1 - Breast </param>
        /// <param name="stage"></param>
        /// <returns></returns>
        public static System.Data.DataSet Execute(string stageVersion, string chapterKey, string stage)
        {
            // stage.Length can never be below zero, so an empty stage is still queried.
            if (chapterKey.Length <= 0 || stage.Length < 0 || stageVersion.Length <= 0)
                return null;

            return cDataAccess.GetInstance().RetrieveStatement(Command(stageVersion, chapterKey, stage));
        }

        /// <summary>
        /// Combining the P#s
        /// </summary>
        /// <param name="stageVersion"></param>
        /// <param name="chapterKey"></param>
        /// <param name="stage"></param>
        /// <returns></returns>
        private static ICommand Command(string stageVersion, string chapterKey, string stage)
        {
            StringBuilder query = new StringBuilder();
            // Only the first matching row is returned; no date filter applies, so expired values
            // can match.
            query.Append("select top 1 RecordID ");

            query.Append("from [LU_CC_AJCC_Stage_Value] m where ");
            query.Append(" ChapterKey = @chapterKey and ");
            query.Append(" ValidateCode = @stage and ");
            query.Append(" stageVersion = @stageVersion ");

            cCommand command = new cCommand(eCommandType.ParameterizedQuery, query.ToString());
            command.Parameters.Include(new cParameter("@chapterKey", DbType.String, 50, chapterKey));
            command.Parameters.Include(new cParameter("@stage", DbType.String, 50, stage));
            command.Parameters.Include(new cParameter("@stageVersion", DbType.String, 50, stageVersion));

            return command;
        }
    }
}
