/*
 * Looks up the T, N and M values recorded for a stage code within an AJCC stage version and
 * chapter.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public static class cGetZENVAFEN_TNM_ByStage
    {
        public static DataSet Execute(string stageVersion, string chapterKey, string stage)
        {
            // All three inputs must be non-empty; otherwise null is returned with no query.
            if (stageVersion.Length <= 0 || chapterKey.Length <= 0 || stage.Length <= 0)
            {
                return null;
            }

            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(stageVersion, chapterKey, stage));
        }

        /// <summary>
        /// Each row matching the version, chapter and ValidateCode comes back as one T, N, M row.
        /// When nothing matches, the table is empty.
        /// </summary>
        private const string query = @"
select T, N, M
from LU_CC_AJCC_Stage_Value tnm
where tnm.StageVersion = @StageVersion and tnm.ChapterKey = @ChapterKey
    and ValidateCode = @Stage
";
        private static ICommand Command(string stageVersion, string chapterKey, string stage)
        {
            // The parameter names must match the placeholders in query exactly.
            cCommand CommandObj = new cCommand(LORLANIX.ClassInterfaces.eCommandType.ParameterizedQuery, query);
            CommandObj.Parameters.Include(new LORLANIX.DataAccess.cParameter("@StageVersion", DbType.String, 50, stageVersion));
            CommandObj.Parameters.Include(new LORLANIX.DataAccess.cParameter("@ChapterKey", DbType.String, 50, chapterKey));
            CommandObj.Parameters.Include(new LORLANIX.DataAccess.cParameter("@Stage", DbType.String, 50, stage));
            return CommandObj;
        }
    }
}
