/*
 * Returns one column of the first currently valid lookup row whose interchange code matches a
 * nurse area, or an empty string when the query fails or finds nothing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.HL7.BIConvertor
{
    public static class cGetUDLookup4_PrivoLix
    {
        public static string Execute(string nurseArea, int i)
		{
			using (DataSet dataSet = Fetch(nurseArea))
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return "";
                }

                // Only the first row is read; i picks the column, so 0 gives LookUpNote and 1
                // gives ValidateDescription.
                return dataSet.Tables[0].Rows[0][i].ToString();
            }
		}

        private static DataSet Fetch(string nurseArea)
        {
            try
            {
                return cDataAccess.GetInstance().RetrieveStatement(Command(nurseArea));
            }
            catch
            {
                // Any data-access exception becomes null, which Execute handles like an empty
                // result.
                return null;
            }
        }

        private static ICommand Command(string nurseArea)
        {
            // Doubling quotes turns O'Neil into O''Neil inside the SQL literal; a null area
            // interpolates as an empty string.
            string safeNurseArea = nurseArea?.Replace("'", "''");
            System.Text.StringBuilder sqlStmt = new System.Text.StringBuilder();
            sqlStmt.AppendLine("select isnull(a.LookUpNote, '') as LookUpNote, isnull(a.ValidateDescription, '') as ValidateDescription from LU_LookUps a inner join LU_LookUp_Interchange x on a.RecordID = x.RecordID and a.LookUpID = x.LookUpID  ");
			sqlStmt.AppendLine($"where a.lookupid = 38715 and x.InterchangeCode = '{safeNurseArea}' ");
			// Keeps only rows whose validity window contains the database server's current time.
			sqlStmt.AppendLine("and getdate() between validfrom and validto ");
        
            ICommand command = new cCommand(eCommandType.TextAdHocQuery, sqlStmt.ToString(), "");
            return command;
        }
    }
}
