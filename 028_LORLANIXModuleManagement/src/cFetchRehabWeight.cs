/*
 * Looks up the weight, trim, PDW, short stay and short trim figures for one rehab patient group in
 * one fiscal year from tGrouper_RPG_RPW, returning the DataSet for the caller to dispose.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    internal static class cFetchRehabWeight
    {
        public static DataSet Execute(int grouperYear, string rehabPatientGroup)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(grouperYear, rehabPatientGroup));
        }

        private static ICommand Command(int grouperYear, string rehabPatientGroup)
        {
            StringBuilder query = new StringBuilder();

            //if grouper year is before 2008 (no grouper data), set year equal to 2008 (earliest grouper year).
            if (grouperYear < 2008)
                grouperYear = 2008;

            // The group is bound as @rpg while the year, an int, is appended as digits. A table
            // with more than one row for the same RPG and year returns them all.
            query.Append("select  [Weight], [Trim], [PDW], [ShortStay], [ShortTrim] from [tGrouper_RPG_RPW] with (nolock) where [RPG] = @rpg");
            query.Append(" and FiscalYear = ");
            query.Append(grouperYear);

            cCommand command = new cCommand(eCommandType.ParameterizedQuery, query.ToString());
            // A null group is sent as an empty string and so matches only an RPG stored empty.
            command.Parameters.Include(new cParameter("@rpg", DbType.String, 0, rehabPatientGroup ?? ""));

            return command;
        }
    }
}
