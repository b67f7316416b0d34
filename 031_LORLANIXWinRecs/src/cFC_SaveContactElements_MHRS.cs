/*
 * Replaces the stored contact-information values of one record in the INST_Elements table. Execute
 * queues a parameterized delete for each of 27 fixed keys, then an insert for each of the same 27
 * keys, and hands the whole list to cDataAccess in a single ExecuteStatements call.
 * DeleteElementValue and SaveElementValue only build commands and never touch the database
 * themselves. Each insert reads its value from the elements object by the same key string used in
 * its delete.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs;

/// <summary>
/// Stateless helper, so nothing carries over between saves apart from what is written to the table.
/// </summary>
internal static class cFC_SaveContactElements_MHRS
{
	/// <summary>
	/// Nothing is sent to the database until the last line, so an exception while building
	/// commands, for example from the elements indexer, leaves the table untouched.
	/// </summary>
	public static void Execute(cFC_ContactFileElementsMHRS elements)
	{
		// The record ID is read once and bound into all 54 commands, so every delete and insert
		// targets the same record.
		long recordID = elements.RecordID;
		ICommands commands = new cCommands();
		// All deletes are included before any insert; if ExecuteStatements runs them in that
		// order, a save replaces earlier rows for these keys instead of adding duplicates beside
		// them.
		commands.Include(DeleteElementValue(recordID, "FiscalYear"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_FacilityName"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_SiteName"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_FacAddressLine1"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_FacAddressLine2"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_FacCity"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_FacProvince"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_FacPostal"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_NumberBeds"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_Ownership"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_FacAdmin"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_AdminPhone"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_AdminExt"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_AdminFax"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_AdminEmail"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_SiteCoord"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_SitePhone"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_SiteExt"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_SiteFax"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_SiteEmail"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_Database"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_DatabasePhone"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_DatabaseExt"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_DatabaseFax"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_DatabaseEmail"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_PrefLanguage"));
		commands.Include(DeleteElementValue(recordID, "MHRS_CI_FacilityType"));
		// Each key string appears three times: in its delete, as the insert key and as the indexer
		// argument. A key added to or removed from only one place leaves stale rows behind or adds
		// rows that are never cleared.
		commands.Include(SaveElementValue(recordID, "FiscalYear", elements["FiscalYear"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_FacilityName", elements["MHRS_CI_FacilityName"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_SiteName", elements["MHRS_CI_SiteName"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_FacAddressLine1", elements["MHRS_CI_FacAddressLine1"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_FacAddressLine2", elements["MHRS_CI_FacAddressLine2"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_FacCity", elements["MHRS_CI_FacCity"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_FacProvince", elements["MHRS_CI_FacProvince"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_FacPostal", elements["MHRS_CI_FacPostal"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_NumberBeds", elements["MHRS_CI_NumberBeds"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_Ownership", elements["MHRS_CI_Ownership"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_FacAdmin", elements["MHRS_CI_FacAdmin"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_AdminPhone", elements["MHRS_CI_AdminPhone"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_AdminExt", elements["MHRS_CI_AdminExt"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_AdminFax", elements["MHRS_CI_AdminFax"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_AdminEmail", elements["MHRS_CI_AdminEmail"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_SiteCoord", elements["MHRS_CI_SiteCoord"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_SitePhone", elements["MHRS_CI_SitePhone"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_SiteExt", elements["MHRS_CI_SiteExt"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_SiteFax", elements["MHRS_CI_SiteFax"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_SiteEmail", elements["MHRS_CI_SiteEmail"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_Database", elements["MHRS_CI_Database"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_DatabasePhone", elements["MHRS_CI_DatabasePhone"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_DatabaseExt", elements["MHRS_CI_DatabaseExt"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_DatabaseFax", elements["MHRS_CI_DatabaseFax"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_DatabaseEmail", elements["MHRS_CI_DatabaseEmail"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_PrefLanguage", elements["MHRS_CI_PrefLanguage"]));
		commands.Include(SaveElementValue(recordID, "MHRS_CI_FacilityType", elements["MHRS_CI_FacilityType"]));
		// The whole batch of 54 commands goes out in one call on the shared data-access instance.
		cDataAccess.GetInstance().ExecuteStatements(commands);
	}

	/// <summary>
	/// Builds the delete for a single record and key pair and returns it without running it.
	/// </summary>
	private static ICommand DeleteElementValue(long recordID, string key)
	{
		// The record ID and key are bound as parameters rather than joined into the SQL text, so a
		// key's characters cannot change the statement.
		cCommand cCommand = new cCommand(eCommandType.TextStatement, " delete INST_Elements where RecordID = @rID and KeyCode = @kc ", "");
		// Size 0 is passed for the fixed-width Int64 record ID.
		cCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
		// The key is declared as a string of size 50.
		cCommand.Parameters.Include(new cParameter("@kc", DbType.String, 50, key));
		return cCommand;
	}

	/// <summary>
	/// Builds one insert row of record ID, key and value and returns it without running it.
	/// </summary>
	private static ICommand SaveElementValue(long recordID, string key, string value)
	{
		cCommand cCommand = new cCommand(eCommandType.TextStatement, " insert into INST_Elements (RecordID, KeyCode, KeyValue) values (@rID, @kc, @kv) ", "");
		cCommand.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
		// Same key declaration as the delete, so both statements match keys in the same way.
		cCommand.Parameters.Include(new cParameter("@kc", DbType.String, 50, key));
		// Values are declared with their own length, so a name, address or e-mail longer than 50 is passed whole.
		cCommand.Parameters.Include(new cParameter("@kv", DbType.String, value == null ? 0 : value.Length, value));
		// A null value still produces an insert with @kv declared at size 0, so that key still
		// gets a row.
		return cCommand;
	}
}
