/*
 * Works out the batch number for an institution's DAD period. It takes the highest BatchNumber
 * among DAD abstracts whose visit belongs to the institution and was discharged between the two
 * dates. If there is none but the period's BatchClosed element is set, it gives 1. A zero
 * institution or an invalid date gives 0 before any lookup.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs;

internal static class cGetNextBatchNumberDAD
{
    public static int Execute
    (long institution, string batchYear, string batchPeriod, string batchDateFrom,
        string batchDateTo)
    {
        if (institution == 0 || !cCommonMethods.IsDate(batchDateFrom) || !cCommonMethods.IsDate(batchDateTo))
        {
            return 0;
        }

        // The period is padded to two digits, so year "2023" and period "3" read element
        // "BatchClosed_2023_03".
        var elementKey = "BatchClosed_" + batchYear + "_" + batchPeriod.PadLeft(2, '0');
        var closedFlag = cCommonMethods.ParseInteger(
            cSelectInstitutionElement.Execute(institution, elementKey));

        var batchNumber = 0;

        var batchQuery = cDataAccess.GetInstance().RetrieveStatement(Command(institution,
            batchDateFrom, batchDateTo));
        using (batchQuery)
        {
            if (batchQuery != null && batchQuery.Tables[0].Rows.Count > 0)
            {
                batchNumber = cCommonMethods.ParseInteger(batchQuery.Tables[0].Rows[0][0].ToString());
            }
        }

        // A closed period with no numbered abstracts reports batch 1 rather than 0.
        if (batchNumber == 0 && closedFlag > 0)
        {
            return 1;
        }

        return batchNumber;
    }


    private static ICommand Command(long institution, string batchDateFrom, string batchDateTo)
    {
        var commandString = new StringBuilder();
        // isnull turns an empty match into 0, so the query still returns one row when no abstracts
        // fall in the range.
        commandString.Append(" select isnull(max(a.BatchNumber), 0) ");
        commandString.Append(
            " from VH_Visit v with (nolock) inner join DAD_Abstract a with (nolock) on v.RecordID = a.RecordID  ");
        commandString.Append(" where v.InstitutionNumber = ");
        commandString.Append(institution);
        commandString.Append(" and v.DischargeDate between ");
        commandString.Append(cCommonMethods.FormatVarchar(batchDateFrom));
        commandString.Append(" and ");
        commandString.Append(cCommonMethods.FormatVarchar(batchDateTo));

        return new cCommand(eCommandType.TextAdHocQuery, commandString.ToString(), "");
    }
}
