/*
 * Turns a lookup record ID into its ValidateCode text from LU_LookUps.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cGetLookUpValidateCode
    {
        public static string Execute(long recordID)
        {
            // ID 0 returns an empty string without a database call.
            if (recordID == 0)
            {
                return "";
            }

            using (var ds = cDataAccess.GetInstance().RetrieveStatement(Command(recordID)))
            {
                // A missing dataset, no matching row, or a null or empty code all yield an empty
                // string; otherwise the first row's value is returned.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0][0].ToString().Length > 0)
                    {
                        return ds.Tables[0].Rows[0][0].ToString();
                    }
                }

                return "";
            }
        }

        private static ICommand Command(long recordID)
        {
            var command = new cCommand(eCommandType.TextStatement, "select ValidateCode from LU_LookUps with (nolock) where RecordID = @recordID");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            return command;
        }
    }
}
