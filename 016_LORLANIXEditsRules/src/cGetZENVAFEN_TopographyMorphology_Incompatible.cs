/*
 * Returns the rows of the topography-morphology incompatibility table that match a given pair. A
 * non-empty table means the pair is listed there.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public static class cGetZENVAFEN_TopographyMorphology_Incompatible
    {
        public static DataSet Execute(string topography, string morphology)
        {
            // Only topography is required; an empty one returns null without a query.
            if (topography.Length <= 0)
            {
                return null;
            }

            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(topography, morphology));
        }

        private static ICommand Command(string topography, string morphology)
        {
            StringBuilder sqlStatement = new StringBuilder();
            sqlStatement.Append(@"select * from LU_CC_Reference_Topography_Morphology_Incompatibility ");
            sqlStatement.Append("where topography = @topography and morphology = @morphology ");
            cCommand commandObj = new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.ParameterizedQuery, sqlStatement.ToString());
            commandObj.Parameters.Include(new LORLANIX.DataAccess.cParameter("@topography", DbType.String, 50, topography));
            // A null morphology is sent as '', which matches only rows stored with an empty
            // morphology.
            commandObj.Parameters.Include(new LORLANIX.DataAccess.cParameter("@morphology", DbType.String, 50, morphology ?? ""));
            return commandObj;
        }
    }
}
