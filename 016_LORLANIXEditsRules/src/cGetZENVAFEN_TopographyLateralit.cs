/*
 * Returns every row of the topography laterality reference table for the given topography code. It
 * returns null when the code is empty.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public static class cGetZENVAFEN_TopographyLateralit
    {
        public static DataSet Execute(string topography)
        {
            if (topography.Length <= 0)
            {
                return null;
            }

            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(topography));
        }

        private static ICommand Command(string topography)
        {
            StringBuilder sqlStatement = new StringBuilder();
            // select * returns all columns of the reference table as they stand.
            sqlStatement.Append(@"select * from LU_CC_Reference_Topography_Laterality where topography = @topography");
            cCommand commandObj = new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.ParameterizedQuery, sqlStatement.ToString());
            // The code is bound as a parameter. When nothing matches, the table is empty.
            commandObj.Parameters.Include(new LORLANIX.DataAccess.cParameter("@topography", DbType.String, 50, topography));
            return commandObj;
        }
    }
}
