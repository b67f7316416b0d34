/*
 * Replaces the stored institution elements of one record with the values held in the maintenance
 * elements. Execute builds a single command list: a delete for each of 30 key codes, followed by
 * an insert for the same 30 keys. It then passes the whole list to ExecuteStatements in one call.
 * DeleteElementValue and SaveElementValue each build one SQL text statement keyed on RecordID and
 * KeyCode, so a delete followed by an insert acts as a replace for that key. INST_Elements rows
 * for keys outside these lists are never touched.
 */
#region Namespaces.

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

#endregion Namespaces.

namespace LORLANIX.WinRecs
{
	#region cSaveInstitutionElementsVALREFEN.
	static internal class cSaveInstitutionElementsVALREFEN
	{
		#region Execute.
		/// <summary>
		/// recordID selects which INST_Elements rows are rewritten. maintenanceElements is read
		/// with the same key strings that are written to KeyCode.
		/// </summary>
		public static void Execute(IMaintenanceElements maintenanceElements, long recordID)
		{
			// All 60 statements share this list, and every delete is included ahead of every
			// insert. If a key's insert were placed before its delete, the delete would remove the
			// new row as well.
			ICommands commands = new cCommands();

			// Delete values from the INST_Elements table.
			commands.Include(DeleteElementValue(recordID, "FiscalYear"));
			// Each key appears once in this delete block and once in the insert block below. A key
			// added only to the inserts would leave its old row next to the new one. A key added
			// only to the deletes would end up with no row at all.
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityType"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilitySizeA"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilitySizeO"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityName"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityAdd"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityCity"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityProv"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityPostal"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityPhone"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityFax"));
			// The key is spelled VALREFEN_CI_FaciltyCEO here, in its insert and in the
			// maintenanceElements lookup. All three must stay identical for the replace to match
			// the stored row.
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FaciltyCEO"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_CoordName"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_CoordPhone"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_CoordFax"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_CoordEmail"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_PrimName"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_PrimPhone"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_PrimFax"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_PrimEmail"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_RegionName"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_RegionCEO"));
			// The extension keys come after RegionCEO rather than beside their phone and fax keys.
			// Their position within the delete block does not change the result, because all
			// deletes are included before the inserts.
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityExt"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_CoordExt"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_PrimExt"));
			// The secondary contact keys are also at the end of the list, and their inserts mirror
			// these deletes in the same order.
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_SecondName"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_SecondPhone"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_SecondFax"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_SecondEmail"));
			commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_SecondExt"));

			// Insert values to INST_Elements table.
			commands.Include(SaveElementValue(recordID, "FiscalYear", maintenanceElements["FiscalYear"]));
			// Each value is looked up in maintenanceElements by the same string that becomes its
			// KeyCode. No value is checked before SaveElementValue, so every one of the 30 keys
			// gets a new row.
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityType", maintenanceElements["VALREFEN_CI_FacilityType"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilitySizeA", maintenanceElements["VALREFEN_CI_FacilitySizeA"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilitySizeO", maintenanceElements["VALREFEN_CI_FacilitySizeO"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityName", maintenanceElements["VALREFEN_CI_FacilityName"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityAdd", maintenanceElements["VALREFEN_CI_FacilityAdd"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityCity", maintenanceElements["VALREFEN_CI_FacilityCity"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityProv", maintenanceElements["VALREFEN_CI_FacilityProv"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityPostal", maintenanceElements["VALREFEN_CI_FacilityPostal"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityPhone", maintenanceElements["VALREFEN_CI_FacilityPhone"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityFax", maintenanceElements["VALREFEN_CI_FacilityFax"]));
			// The lookup uses the same VALREFEN_CI_FaciltyCEO spelling as the delete above, so the
			// value read and the row replaced refer to one key.
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FaciltyCEO", maintenanceElements["VALREFEN_CI_FaciltyCEO"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_CoordName", maintenanceElements["VALREFEN_CI_CoordName"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_CoordPhone", maintenanceElements["VALREFEN_CI_CoordPhone"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_CoordFax", maintenanceElements["VALREFEN_CI_CoordFax"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_CoordEmail", maintenanceElements["VALREFEN_CI_CoordEmail"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_PrimName", maintenanceElements["VALREFEN_CI_PrimName"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_PrimPhone", maintenanceElements["VALREFEN_CI_PrimPhone"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_PrimFax", maintenanceElements["VALREFEN_CI_PrimFax"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_PrimEmail", maintenanceElements["VALREFEN_CI_PrimEmail"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_RegionName", maintenanceElements["VALREFEN_CI_RegionName"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_RegionCEO", maintenanceElements["VALREFEN_CI_RegionCEO"]));
			// The extension and secondary contact inserts follow the same order as their deletes,
			// which keeps the two blocks easy to compare when a key is added or removed.
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityExt", maintenanceElements["VALREFEN_CI_FacilityExt"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_CoordExt", maintenanceElements["VALREFEN_CI_CoordExt"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_PrimExt", maintenanceElements["VALREFEN_CI_PrimExt"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_SecondName", maintenanceElements["VALREFEN_CI_SecondName"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_SecondPhone", maintenanceElements["VALREFEN_CI_SecondPhone"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_SecondFax", maintenanceElements["VALREFEN_CI_SecondFax"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_SecondEmail", maintenanceElements["VALREFEN_CI_SecondEmail"]));
			commands.Include(SaveElementValue(recordID, "VALREFEN_CI_SecondExt", maintenanceElements["VALREFEN_CI_SecondExt"]));


			// Statements are handed to the database layer only here, after all 60 have been built.
			cDataAccess.GetInstance().ExecuteStatements(commands);
			
		}
		#endregion Execute.

		#region DeleteElementValue.
		/// <param name="recordID"></param>
		/// <param name="key"></param>
		/// <returns>ICommand</returns>
		private static ICommand DeleteElementValue(long recordID, string key)
		{
			StringBuilder stringBuilder = new StringBuilder();

			// Removes every row for this record and key, including any duplicates left by earlier
			// saves. Deleting a key that has no rows changes nothing.
			stringBuilder.Append("delete INST_Elements " +
								"where [RecordID] = " + recordID + " and [KeyCode] = " + cCommonMethods.FormatVarchar(key));

			return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
		}
		#endregion DeleteElementValue.

		#region SaveElementValue.
		/// <param name="recordID"></param>
		/// <param name="key"></param>
		/// <param name="value"></param>
		/// <returns>ICommand</returns>
		private static ICommand SaveElementValue(long recordID, string key, string value)
		{
			StringBuilder stringBuilder = new StringBuilder();

			// Writes exactly one row per call. The key and the value both go through
			// FormatVarchar, while the record ID is written as a bare number.
			stringBuilder.Append("insert into INST_Elements ([RecordID], [KeyCode], [KeyValue]) " + 
								"values (" + recordID + "," + cCommonMethods.FormatVarchar(key) + "," + cCommonMethods.FormatVarchar(value) + ")");
			
			return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
		}
		#endregion SaveElementValue.
	}
	#endregion cSaveInstitutionElementsVALREFEN.
}
