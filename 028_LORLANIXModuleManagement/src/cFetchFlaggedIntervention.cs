/*
 * Looks up the flagged intervention category code for one intervention code, using the methodology
 * year that the search date falls in. Execute builds the statement with Command and runs it
 * through the shared cDataAccess instance.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

internal static class cFetchFlaggedIntervention
{
    public static DataSet Execute(string SearchValue, string SearchDate)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(SearchValue, SearchDate));
    }

    private static ICommand Command(string SearchValue, string SearchDate)
    {
        //----------------------------------------
        // Used to retrieve the flagged intervention category
        //----------------------------------------
        var SearchDateTime = cCommonMethods.ParseDateTime(SearchDate);
        // The methodology year starts in April, so January to March belong to the previous year.
        // For example, 2021-03-15 gives 2020 and 2021-04-01 gives 2021.
        var methodologyYear = SearchDateTime.Year;
        if (SearchDateTime.Month < 4) methodologyYear = methodologyYear - 1;

        StringBuilder CommandSQL = new();
        // "top 1" limits the result to at most one row. An unknown code or year gives an empty
        // result.
        CommandSQL.Append(
            " select top 1 [flagged_interv_category_code] From [dbo].[tGrouper_CMG_FLAGGED_INTERV_ASSIGN] with (nolock) where [methodology_year] = ");
        CommandSQL.Append(methodologyYear);
        CommandSQL.Append(" And [interv_code] = ");
        // Dots and hyphens are removed from the code before it is formatted, so "1.AB-52" and
        // "1AB52" match the same row.
        CommandSQL.Append(cCommonMethods.FormatVarchar(SearchValue.Replace(".", "").Replace("-", "")));
        return new cCommand(eCommandType.TextStatement, CommandSQL.ToString());
    }
}
