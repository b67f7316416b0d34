using System.Data;
using System.Data.Common;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Note:
    ///   We should be able to skip the classification matching (#0103 triple) part, 
    ///   because if it is a stageable case then the 'ClasificationXte' info will be directly available 
    ///   from Case Diagnosis tab.
    ///   
    /// Getting the stage matches of a topography and morphology for a stage version;
    /// the chapter ID is included when no chapter key is given.
    /// </summary>
    public static class cGetZENVAFEN_Stageable
    {
        /// <summary>
        /// This query method returns a ICommand which executes a Sql Run-time Procedure containing a single
        /// focused Sql command, and returns an Object to the invoking method.  This is a very short query.
        /// If it is a long query, please build it with StringBuilder
        /// </summary>
        /// <param name="topography"></param>
        /// <param name="morphology"></param>
        /// <param name="stageVersion"> &gt; 0 - get stages based on selected stage version </param>
        /// <param name="chapterKey"></param>
        /// <param name="searchDate"></param>
        /// <returns></returns>
        public static System.Data.DataSet Execute(string topography, string morphology, string stageVersion, string chapterKey, string searchDate)
        {
            // Morphology needs at least four characters because only the first four are used; a
            // null argument would throw.
            if (topography.Length <= 0 || morphology.Length < 4 || stageVersion.Length <= 0 || searchDate.Length <= 0)
                return null;

            return cDataAccess.GetInstance().RetrieveStatement(Command(topography, morphology, stageVersion, chapterKey, searchDate));
        }

        /// <summary>
        /// Combining the P#s
        /// </summary>
        /// <param name="topography"></param>
        /// <param name="morphology"></param>
        /// <param name="stageVersion"></param>
        /// <param name="chapterKey"></param>
        /// <param name="searchDate"></param>
        /// <returns></returns>
        private static ICommand Command(string topography, string morphology, string stageVersion, string chapterKey, string searchDate)
        {
            StringBuilder query = new StringBuilder();
            query.Append("select * ");

            // With no chapter key, each match row's chapter ID is resolved from its own key; zero
            // means none is valid on the date.
            if (chapterKey.Trim().Length == 0)
            {
                query.Append(", ChapterID = isnull((select top 1 RecordID from LU_CC_AJCC_Stage_Chapter c where c.ValidateCode = m.ChapterKey and c.StageVersion = @stageVersion and @searchDate between c.validfrom and c.validto), 0) ");
            }

            query.Append("from LU_CC_AJCC_Stage_Match m where ");
            query.Append(" topography = @topography and ");
            query.Append(" morphology = @morphology and ");
            query.Append(" stageVersion = @stageVersion and ");

            // The chapter filter is added only when a key is given, so without one every chapter
            // is returned.
            if (chapterKey.Trim().Length > 0)
            {
                query.Append(" chapterKey = @chapterKey and ");
            }

            // Dates are passed as strings, so their format must compare correctly against
            // validfrom and validto.
            query.Append(" @searchDate between validfrom and validto ");

            cCommand command = new cCommand(eCommandType.ParameterizedQuery, query.ToString());
            command.Parameters.Include(new cParameter("@topography", DbType.String, 50, topography));
            // Only the first four characters of morphology are matched, for example "8500/3"
            // matches as "8500".
            command.Parameters.Include(new cParameter("@morphology", DbType.String, 50, morphology.Substring(0, 4)));
            command.Parameters.Include(new cParameter("@stageVersion", DbType.String, 50, stageVersion));
            // The chapter key is always bound, even when the query text does not use it.
            command.Parameters.Include(new cParameter("@chapterKey", DbType.String, 50, chapterKey));
            command.Parameters.Include(new cParameter("@searchDate", DbType.String, 50, searchDate));

            return command;
        }
    }
}
