/*
 * Looks up the RUG group and case-mix index for an ID in RUG_IRRS_Main. It wraps them with the
 * description in a cIRRS_RUG_Values object. A non-positive ID, a null result or an empty table
 * gives null.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{

	internal static class cSetIRRS_RUGS
	{

		public static cIRRS_RUG_Values Execute(int fiscal, int recordID, string description)
		{
			if (recordID <= 0)
			{
				return null;
			}

			using (DataSet ds = Command(fiscal, recordID))
			{
				if (ds == null || ds.Tables[0].Rows.Count == 0)
				{
					return null;
				}

				cIRRS_RUG_Values result = new cIRRS_RUG_Values(recordID);
				result.Desc = description;
				// Only the first row is read: column 0 is the RUG group and column 1 the CMI from
				// the column chosen in Command.
				result.RUG = ds.Tables[0].Rows[0][0].ToString();
				result.CMI = ds.Tables[0].Rows[0][1].ToString();

				return result;
			}
		}

		private static DataSet Command(int fiscal, int recordID)
		{
			// The CMI column name is fixed here and written into the SQL text, while the ID goes
			// in as a parameter.
			string versionColumn = "CMI_2018";
			StringBuilder sb = new StringBuilder();
			sb.Append("select RUG_Group, ");
			sb.Append(versionColumn);
			sb.Append(" from RUG_IRRS_Main with (nolock) where RUG_ID = @rID ");

			cCommand command = new cCommand(eCommandType.TextStatement, sb.ToString(), string.Empty);
			command.Parameters.Include(new cParameter("@rID", DbType.Int32, 0, recordID));

			return cDataAccess.GetInstance().RetrieveStatement(command);

		}
	}
}
