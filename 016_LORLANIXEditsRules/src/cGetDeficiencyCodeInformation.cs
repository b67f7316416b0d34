/*
 * Reads the description, type, link code and day count of one deficiency code, with '' or 0
 * standing in for nulls. The Type column is returned under the name CodeType.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public static class cGetDeficiencyCodeInformation
    {
        public static DataSet Execute(long defCodeID)
        {
            // Non-positive IDs return null with no database call.
            if (defCodeID <= 0)
            {
                return null;
            }

            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(defCodeID));
        }

        private static ICommand Command(long defCodeID)
        {
            StringBuilder sqlStatement = new StringBuilder();
            sqlStatement.Append("select isnull(UserDescription, '') as UserDescription, isnull(Type, 0) as CodeType, isnull(LinkCode, 0) as LinkCode, isnull(CountDays, 0) as CountDays");
            sqlStatement.Append(" from dbo.[LU_DEF_DeficiencyCode] with (nolock) where RecordID = ");
            // An unknown ID yields a table with no rows.
            sqlStatement.Append(defCodeID);
            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
    }
}
