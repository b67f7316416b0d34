using System;
using System.Data;

namespace LORLANIX.FileCreate
{
	/// <summary>
	/// Base of the IAR/OCAN submission records: one data row whose fields are read by column name.
	/// Written from its callers (IAR_PHI_Record, OCAN_Record, OCAN_IAR_Consent_Record).
	/// </summary>
	public abstract class FixedRecord
	{
		protected DataRow drRecord;

		/// <summary>The column's value as text; a missing column or a null value reads as "".</summary>
		protected string GetValue(string columnName)
		{
			if (drRecord == null || columnName == null || !drRecord.Table.Columns.Contains(columnName) || drRecord.IsNull(columnName))
				return "";
			return drRecord[columnName].ToString();
		}

		/// <summary>The column's value without surrounding blanks, so a blank-padded field reads as "".</summary>
		protected string GetBlankValue(string columnName)
		{
			return GetValue(columnName).Trim();
		}

		/// <summary>A date (yyyyMMdd or any parsable date) written as yyyy-MM-dd; other text is returned as is.</summary>
		protected string FormatDateString(string value)
		{
			DateTime date;
			if (DateTime.TryParseExact(value, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date)
				|| DateTime.TryParse(value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date))
				return date.ToString("yyyy-MM-dd");
			return value;
		}
	}
}
