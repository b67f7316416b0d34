using System.Data;
using System.Data.Common;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Note: based on the wiki required -> Enhance Stage_TNM edit:
    ///     ZENVAFEN 2014 Backlog
    ///     
    /// Included LU_CC_AJCC_Stage_Value.RecordID in resulsets.
    /// Business Rules:
    ///  - Any text entered in the T field must be valid
    ///  - Any text entered in the N field must be valid
    ///  - Any text entered in the M field must be valid
    ///  - Any text entered for StageGroup must be valid
    /// </summary>
    public static class cGetZENVAFEN_Stage_ByTNM
    {
        /// <summary>
        /// RecordID is 0 when no stage value is valid on the search date.
        /// </summary>
        const string query = @"
select RecordID = isnull((select top 1 v.RecordID from LU_CC_AJCC_Stage_Value v where tnm.StageVersion = v.StageVersion and tnm.ChapterKey = v.ChapterKey and tnm.StageValue = v.ValidateCode and @SearchDate between ValidFrom and ValidTo), 0)
    , tnm.StageValue, tnm.StageVersion, tnm.ChapterKey, T, N, M, T_Length, N_Length, M_Length 
from LU_CC_AJCC_Stage_TNM tnm
where tnm.StageVersion = @StageVersion and tnm.ChapterKey = @ChapterKey
    and (T = '' or T = (case when T_Length = 0 then @T else left(@T, T_Length) end))
    and (N = '' or N = (case when N_Length = 0 then @N else left(@N, N_Length) end))
    and (M = (case when M_Length = 0 then @M else left(@M, M_Length) end))
    and (Mode = '' or Mode = @Mode)

";

        /// <summary>
        /// This query method returns a ICommand which executes a Sql Run-time Procedure containing a single
        /// focused Sql command, and returns an Object to the invoking method.  This is a very short query.
        /// If it is a long query, please build it with StringBuilder
        /// </summary>
        /// <param name="stageVersion"> &gt; 0 - get stages based on selected stage version, 0 = no documentation, -1 = recurrence </param>
        /// <param name="chapterKey"> 1 - Breast </param>
        /// <param name="searchDate"></param>
        /// <param name="t"></param>
        /// <param name="n"></param>
        /// <param name="m"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static System.Data.DataSet Execute(string stageVersion, string chapterKey, string searchDate, string t, string n, string m, string mode)
        {
            // T, N and M must all be given; mode and search date may be empty.
            if (stageVersion.Length <= 0 || chapterKey.Length <= 0 || t.Length <= 0 || n.Length <= 0 || m.Length <= 0)
                return null;

            return cDataAccess.GetInstance().RetrieveStatement(Command(stageVersion, chapterKey, searchDate, t, n, m, mode));
        }

        /// <summary>
        /// Combining the P#s
        /// </summary>
        /// <param name="stageVersion"></param>
        /// <param name="chapterKey"></param>
        /// <param name="searchDate"></param>
        /// <param name="t"></param>
        /// <param name="n"></param>
        /// <param name="m"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        private static ICommand Command(string stageVersion, string chapterKey, string searchDate, string t, string n, string m, string mode)
        {
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, query);
            command.Parameters.Include(new cParameter("@StageVersion", DbType.String, 50, stageVersion));
            command.Parameters.Include(new cParameter("@ChapterKey", DbType.String, 50, chapterKey));
            command.Parameters.Include(new cParameter("@SearchDate", DbType.String, 50, searchDate));
            command.Parameters.Include(new cParameter("@T", DbType.String, 50, t));
            command.Parameters.Include(new cParameter("@N", DbType.String, 50, n));
            command.Parameters.Include(new cParameter("@M", DbType.String, 50, m));
            command.Parameters.Include(new cParameter("@Mode", DbType.String, 50, mode));
            
            return command;
        }
    }
}
