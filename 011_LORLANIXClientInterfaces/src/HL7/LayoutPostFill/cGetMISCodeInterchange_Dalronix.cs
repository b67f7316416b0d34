/*
 * Looks up the default description of a lookup entry in list 38715 whose interchange code equals
 * the nurse area. It optionally requires the search date to fall within the entry's validity
 * window. The first column of the first row is returned, or an empty string when there is no row
 * or the query fails.
 */
using System;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

using System.Text;

namespace LORLANIX.HL7.LayoutPostFill;

public static class cGetMISCodeInterchange_Dalronix
{
    public static string Execute(string nurseArea, string searchDate)
    {
        using var dataSet = Fetch(nurseArea, searchDate);
        // With no order by clause, if several entries match, which one comes first is left to the
        // database.
        return (dataSet == null || dataSet.Tables[0].Rows.Count == 0) ? "" : dataSet.Tables[0].Rows[0][0].ToString();
    }

    private static DataSet Fetch(string nurseArea, string searchDate)
    {
        try
        {
            using var dataAccess = cDataAccess.GetInstance();

            return dataAccess.RetrieveStatement(Command(nurseArea, searchDate));
        }
        catch
        {
            return null;
        }
    }

    private static ICommand Command(string nurseArea, string searchDate)
    {
        var commandText = new StringBuilder();

        commandText.AppendLine($"select a.DefaultDescription from LU_LookUps a inner join LU_LookUp_Interchange x on a.RecordID = x.RecordID and a.LookUpID = x.LookUpID  ");
        commandText.AppendLine($"where a.lookupid = 38715 and x.InterchangeCode = @NurseArea ");

        // An empty search date drops the validity filter, so expired or future entries can match;
        // the same test below must agree so the parameter exists exactly when the text uses it.
        if (searchDate.Length > 0)
        {
            commandText.AppendLine($"and @SearchDate between validfrom and validto ");
        }

        var command = new cCommand(eCommandType.ParameterizedQuery, commandText.ToString());

        // A null nurse area is sent as an empty string, which only matches an entry whose
        // interchange code is empty.
        command.Parameters.Include(new cParameter("@NurseArea", DbType.String, 50, nurseArea ?? ""));

        if (searchDate.Length > 0)
        {
            command.Parameters.Include(new cParameter("@SearchDate", DbType.String, 50, searchDate));
        }

        return command;
    }
}
