/*
 * Searches the intervention code table, either by RecordID or by a code prefix taken from the
 * search string. Results are limited to codes valid on the search date and ordered by
 * ValidateCode. Execute builds the statement with Command and runs it on the shared cDataAccess
 * instance.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

internal static class cGALNEVIK_GetIntervention
{
    internal static DataSet Execute(long recordID, string SearchString, string SearchDate, int SearchBylength = 0)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(recordID, SearchString, SearchDate,
            SearchBylength));
    }

    private static ICommand Command(long recordID, string SearchString, string SearchDate, int SearchBylength)
    {
        StringBuilder CommandSQL = new();
        string value;
        CommandSQL.AppendLine(
            " select RecordID, isnull(UserCode, ''), isnull(UserDescription, ''), ValidateCode, ");
        // Style 111 formats the validity dates as yyyy/mm/dd. A null date becomes ''.
        CommandSQL.AppendLine(
            " isnull(convert(varchar(20), ValidFrom, 111), ''), isnull(convert(varchar(20), ValidTo, 111), '') from dbo.ICD_Interventions10 with (nolock) ");
        CommandSQL.Append(" where ");

        // A positive recordID takes priority, and SearchString is then not read at all.
        if (recordID > 0)
        {
            CommandSQL.Append(" RecordID = ");
            CommandSQL.AppendLine(recordID.ToString());
        }
        else
        {
            // A leading "." drops one character. Any other start drops two, so "xx1.AB-2" becomes
            // "1.AB-2" and then "1AB2". An empty string, or a one-character string that does not
            // start with ".", throws.
            if (SearchString.Substring(0, 1) == ".")
                value = SearchString.Substring(1);
            else
                value = SearchString.Substring(2);

            value = value.Replace(".", "").Replace("-", "");
            // An empty prefix is replaced with "zzzz", so the like pattern does not match every
            // code.
            if (value.Trim().Length == 0) value = "zzzz";
            // With SearchBylength 3, "1AB2" is cut to "1AB". A value of 0 keeps the full prefix.
            if (SearchBylength > 0 && value.Length > SearchBylength)
                value = value.Substring(0, SearchBylength);
            CommandSQL.Append(" ValidateCode like '");
            CommandSQL.Append(value.Replace("'", "''"));
            CommandSQL.AppendLine("%' ");
        }

        CommandSQL.Append(" and '");
        // Doubling quotes keeps the date inside its literal. A null SearchDate gives an empty
        // literal.
        CommandSQL.Append(SearchDate?.Replace("'", "''"));
        CommandSQL.AppendLine("' between ValidFrom and ValidTo order by ValidateCode ");

        return new cCommand(eCommandType.TextStatement, CommandSQL.ToString());
    }
}
