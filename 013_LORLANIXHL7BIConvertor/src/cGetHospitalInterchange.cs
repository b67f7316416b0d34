/*
 * Looks up a hospital interchange code for recodes 69 and 88. It finds the hospital linked to an
 * institution number through INST_Interchange and INST_LookUp, then returns that hospital's
 * InterchangeCode from HOSP_Interchange.
 */
using System;
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.HL7.BIConvertor
{
    public static class cGetHospitalInterchange
    {
        public static String Execute(String institutionNumber)
        {
            // Returns the first column of the first row, or an empty string when there is no row
            // or Fetch gave null.
            using (DataSet ds = Fetch(institutionNumber))
                return ds == null || ds.Tables[0].Rows.Count <= 0 ? "" : ds.Tables[0].Rows[0][0].ToString();
            
        }

        private static DataSet Fetch(string institutionNumber) {
            try {
                cDataAccess da = cDataAccess.GetInstance();
                return da.RetrieveStatement(Command(institutionNumber));
            } catch (Exception) {
                // Any query error becomes null, so a database failure looks to callers the same as
                // no match.
                return null;
            }
        }

        private static ICommand Command(string institutionNumber)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("select top 1 [InterchangeCode] from [dbo].[HOSP_Interchange] ");
            sb.AppendLine("where RecordID in (select HospitalID from INST_Interchange a inner join INST_LookUp b on a.RecordID = b.RecordID where a.InterchangeCode = @InstitutionNumber)");

            var command = new cCommand(eCommandType.ParameterizedQuery, sb.ToString());
            command.Parameters.Include(new cParameter("@InstitutionNumber", DbType.String, 0, institutionNumber));

            return command;
        }
    }
}
