/*
 * When the CJRRH provider number changes, fills the surgeon ID, surname and first name fields from
 * the provider element table. Execute parses the provider number's system value as a record ID. It
 * then calls GetProviderElement once per target field, running a separate query for each, keyed by
 * that record ID and a key code.
 */
using LORLANIX.ClassInterfaces;
using System.Text;
using System.Data;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
	public class CJRRH_ProviderNumber_SetSurgeonInfo : cFunction
	{
		public CJRRH_ProviderNumber_SetSurgeonInfo( IModule module)
					: base( module, "CJRRH_1")
		{
		}
		public override void Execute(int occurrenceNumber)
		{
			// Occurrence zero or below does nothing; for any positive occurrence only element 1 of
			// each field is read and written.
			if (occurrenceNumber > 0)
			{
				IField providerNumberField = Module.Fields["FK40106"];
				IField surgeonIDField = Module.Fields["FK40107"];
				IField surgeonLastNameField = Module.Fields["FK40109"];
				IField surgeonFirstNameField = Module.Fields["FK40108"];
				long recordID = cCommonMethods.ParseLong(providerNumberField.FieldElements[1][eFieldValueKey.System]);
				surgeonIDField.FieldElements[1][eFieldValueKey.System] = GetProviderElement(recordID, "CJRRSurgeonID");
				surgeonLastNameField.FieldElements[1][eFieldValueKey.System] = GetProviderElement(recordID, "ProvdrSurName");
				surgeonFirstNameField.FieldElements[1][eFieldValueKey.System] = GetProviderElement(recordID, "ProvdrFirstName");

			}
		}

		/// <summary>
		/// Selects KeyValue for one RecordID and KeyCode pair; the key code is formatted by
		/// cCommonMethods.FormatVarchar and the query runs as an ad hoc text command through the
		/// shared cDataAccess instance.
		/// </summary>
		private string GetProviderElement(long recordID, string keyCode)
		{

			StringBuilder sqlStrings = new StringBuilder();
			sqlStrings.Append(" select KeyValue from PRVDR_Elements with (nolock) where RecordID = ");
			sqlStrings.Append(recordID);
			sqlStrings.Append(" and KeyCode = ");
			sqlStrings.Append(cCommonMethods.FormatVarchar(keyCode));

			ICommand iCommand = new cCommand(eCommandType.TextAdHocQuery, sqlStrings.ToString(), "");
			DataSet retDataSet = cDataAccess.GetInstance().RetrieveStatement(iCommand);
			using (retDataSet)
			{

				// Only the first column of the first row is used. A null data set or an empty
				// first table returns an empty string, which then overwrites the target field.
				if ((retDataSet != null) && (retDataSet.Tables[0].Rows.Count > 0))
				{
					return retDataSet.Tables[0].Rows[0][0].ToString();
				}
				else
				{
					return "";
				}
			}
		}
	}
}
