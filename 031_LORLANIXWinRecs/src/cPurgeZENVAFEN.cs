/*
 * Removes every row tied to one record ID from a fixed list of tables. Execute sends one delete
 * per table through the same data access instance, the VH tables first and then the CC tables.
 * Each delete is a separate statement, and no transaction is opened in this code.
 */
namespace LORLANIX.WinRecs
{
	using System.Text;
	using LORLANIX.ClassInterfaces;
	using LORLANIX.DataAccess;

	/// ------------------------------------------------------------------------------------------
	/// <summary>
	/// Execute purge of zenvafen record from the database.
	/// </summary>
	/// ------------------------------------------------------------------------------------------
	public static class cPurgeZENVAFEN
	{
		/// ------------------------------------------------------------------------------------------
		/// <summary>
		/// Execute.
		/// </summary>
		/// <param name="recordID">Record ID to purge.</param>
		/// ------------------------------------------------------------------------------------------
		public static void Execute(long recordID)
		{
			// One data access instance serves all 21 deletes below.
			IDataAccess dataAccess = cDataAccess.GetInstance();

			dataAccess.ExecuteStatement(Command("VH_Profile", recordID));
			dataAccess.ExecuteStatement(Command("VH_Record", recordID));
			dataAccess.ExecuteStatement(Command("VH_Demographic", recordID));
			dataAccess.ExecuteStatement(Command("VH_Visit", recordID));
			dataAccess.ExecuteStatement(Command("VH_Status", recordID));
			dataAccess.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
			dataAccess.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
			dataAccess.ExecuteStatement(Command("CC_CancerStages", recordID));
			dataAccess.ExecuteStatement(Command("CC_CollaborateStages", recordID));
			dataAccess.ExecuteStatement(Command("CC_Demographic", recordID));
			dataAccess.ExecuteStatement(Command("CC_Discharge", recordID));
			dataAccess.ExecuteStatement(Command("CC_DiseaseRegister", recordID));
			dataAccess.ExecuteStatement(Command("CC_HealthCareProfessional", recordID));
			dataAccess.ExecuteStatement(Command("CC_RecordInfo", recordID));
			dataAccess.ExecuteStatement(Command("CC_RecordNotes", recordID));
			dataAccess.ExecuteStatement(Command("CC_ReferralDate", recordID));
			dataAccess.ExecuteStatement(Command("CC_UserDefinedSet1", recordID));
			dataAccess.ExecuteStatement(Command("CC_UserDefinedSet2", recordID));
			dataAccess.ExecuteStatement(Command("CC_UserDefinedSet3", recordID));
			dataAccess.ExecuteStatement(Command("CC_UserDefinedSet4", recordID));
			dataAccess.ExecuteStatement(Command("CC_UserDefinedSet5", recordID));
		}

		/// ------------------------------------------------------------------------------------------
		/// <summary>
		/// Generate delete command.
		/// </summary>
		/// <param name="tableName">Table to purge from.</param>
		/// <param name="recordID">Record ID to purge.</param>
		/// <returns>Command for the delete.</returns>
		/// ------------------------------------------------------------------------------------------
		private static ICommand Command(string tableName, long recordID)
		{
			// Builds text such as "delete VH_Visit where RecordID = 42". Table names come only
			// from the calls in Execute, and recordID is a long, so only digits and an optional
			// minus sign reach the text. A table with no matching rows simply has nothing deleted.
			StringBuilder sb = new StringBuilder();
			sb.Append(" delete ");
			sb.Append(tableName);
			sb.Append(" where RecordID = ");
			sb.Append(recordID);
			return new cCommand(eCommandType.TextStatement, sb.ToString());
		}
	}
}
