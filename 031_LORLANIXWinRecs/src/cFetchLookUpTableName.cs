/*
 * Looks up a field's lookup table name, validate-code column and LookUpID by joining FLD_Fields to
 * FLD_LookUpLayout on the layout's RecordID. Execute returns null for module None, for an empty
 * key, or for a key that is not a whole number once "FK" is removed. Command therefore only parses
 * keys that have already passed this check.
 */
using System;
using System.Globalization;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    static class cFetchLookUpTableName
    {
        public static System.Data.DataSet Execute(eModuleID moduleID, string fieldKey)
        {
            if(moduleID == eModuleID.None || fieldKey.Length == 0)
                return null;

            // For example, "FK42" becomes 42 and passes, while "FKx" fails and returns null.
            if(!long.TryParse(fieldKey.Replace("FK", ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out _))
                return null;

            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID, fieldKey));
        }

        private static ICommand Command(eModuleID moduleID, string fieldKey)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("select l.LookUpTableName, l.ValidateCodeColumn, f.LookUpID from FLD_Fields f  with(nolock) inner join FLD_LookUpLayout l  with(nolock) on f.LookUpLayout = l.RecordID where f.FieldID = ");
            // The number is parsed again and written back in invariant form, so only digits reach
            // the SQL.
            sb.Append(long.Parse(fieldKey.Replace("FK", ""), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }
    }
}
