/*
 * Lists the intervention rubrics whose code starts with a prefix taken from the search string.
 * Each rubric is returned in a dotted display form with its description. Execute builds the
 * statement with Command and runs it on the shared cDataAccess instance.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

internal static class cGALNEVIK_GetInterventionRubric
{
    internal static DataSet Execute(string SearchString)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(SearchString));
    }

    private static ICommand Command(string SearchString)
    {
        string value;
        StringBuilder CommandSQL = new();
        // The rubric is shown as first character, next two, next two, joined by dots. For example,
        // "1AB52" displays as "1.AB.52".
        CommandSQL.Append(
            " select left(InterventionRubric, 1) + '.' + substring(InterventionRubric, 2, 2) + '.' + substring(InterventionRubric, 4, 2) as Rubic,  InterventionRubricDescription ");
        CommandSQL.Append(" from dbo.ICD_Interventions10_Rubric with (nolock) ");

        // A leading "." drops one character and anything else drops two. A string that is too
        // short throws.
        if (SearchString.Substring(0, 1) == ".")
            value = SearchString.Substring(1);
        else
            value = SearchString.Substring(2);

        value = value.Replace(".", "").Replace("-", "");
        // The prefix is capped at five characters, the length of a rubric code in the display
        // format above.
        if (value.Length > 5) value = value.Substring(0, 5);
        // An empty prefix becomes "zzzz", so the like pattern cannot match every rubric.
        if (value.Trim().Length == 0) value = "zzzz";
        CommandSQL.Append(" where InterventionRubric like '");
        CommandSQL.Append(value.Replace("'", "''"));
        CommandSQL.Append("%' ");

        return new cCommand(eCommandType.TextStatement, CommandSQL.ToString());
    }
}
