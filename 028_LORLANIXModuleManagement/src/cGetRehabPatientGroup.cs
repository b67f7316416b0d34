/*
 * Finds the rehab patient group for a rehab group whose motor, cognitive and age ranges all
 * contain the given values, using tGrouper_RPG_RPG. It returns the first RPG found, or an empty
 * string when none matches or the value is null or empty.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    internal static class cGetRehabPatientGroup
    {
        public static string Execute(int ageYears,string rehabGroup, int fim_Motor, int fim_Cognitive)
        {
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(ageYears,rehabGroup, fim_Motor, fim_Cognitive)))
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][0].ToString().Length > 0)
                    return ds.Tables[0].Rows[0][0].ToString();
                else
                    return "";
            }  
        }

        private static ICommand Command(int ageYears,string rehabGroup, int fim_Motor, int fim_Cognitive)
        {
            StringBuilder query = new StringBuilder();
            query.Append("select RPG from [tGrouper_RPG_RPG] with (nolock) where RG = @rg");
            query.Append(" and (");
            // Bounds are inclusive on both ends. Motor 45 builds (45 >= Motor1 and 45 <= Motor2),
            // which matches a row with Motor1 45 and Motor2 60.
            query.Append(fim_Motor);
            query.Append(" >= Motor1 and ");
            query.Append(fim_Motor);
            query.Append(" <= Motor2) and (");
            query.Append(fim_Cognitive);
            query.Append(" >= Cognitive1 and ");
            query.Append(fim_Cognitive);
            query.Append(" <= Cognitive2) and (");
            // The three ints are written into the text as digits, and age is matched the same way
            // against Age1 and Age2.
            query.Append(ageYears);
            query.Append(" >= Age1 and ");
            query.Append(ageYears);
            query.Append(" <= Age2) ");

            cCommand command = new cCommand(eCommandType.ParameterizedQuery, query.ToString());
            // Only the rehab group is bound as a parameter, and a null group becomes an empty
            // string.
            command.Parameters.Include(new cParameter("@rg", DbType.String, 0, rehabGroup ?? ""));

            return command;
        }
    }
}
