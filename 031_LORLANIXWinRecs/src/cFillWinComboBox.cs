using System.Data;
using Xceed.Editors;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Fills a WinComboBox of the file-management screens with the rows of a lookup (cGetLookUpTable/cGetLookUpList:
    /// RecordID, ValidateCode, ValidateDescription, ...). Columns: RecordID (cGetWinComboBoxRecordID reads it),
    /// ValidateCode (the value: cGetWinComboBoxValue, cSetWinComboBoxValue) and ValidateDescription.
    /// </summary>
    internal static class cFillWinComboBox
    {
        public static void Execute(WinComboBox comboBox, DataSet dataSet, bool addBlank = false, bool showDescription = true, int codeWidth = 40, bool showRecordID = false)
        {
            comboBox.Items.Clear();
            comboBox.Columns.Clear();
            comboBox.Columns.Add(new ColumnInfo("RecordID", typeof(string), 40, -1, ColumnSortDirection.None, showRecordID));
            comboBox.Columns.Add(new ColumnInfo("ValidateCode", typeof(string), codeWidth, -1, ColumnSortDirection.None, true));
            comboBox.Columns.Add(new ColumnInfo("ValidateDescription", typeof(string), 200, -1, ColumnSortDirection.None, showDescription));
            comboBox.ValueMember = "ValidateCode";

            if (addBlank)
            {
                comboBox.Items.Add("0", "", "");
            }

            if (dataSet == null || dataSet.Tables.Count == 0)
            {
                return;
            }

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                comboBox.Items.Add(System.Convert.ToString(row["RecordID"]), System.Convert.ToString(row["ValidateCode"]), System.Convert.ToString(row["ValidateDescription"]));
            }
        }
    }
}
