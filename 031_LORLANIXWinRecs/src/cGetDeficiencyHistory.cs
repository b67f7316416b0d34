/*
 * Builds and runs a SQL text statement that lists the non-deleted deficiency records of one
 * abstract. Each row gets its hospital, provider and status codes and a colour description through
 * per-row lookups. Rows are ordered by hospital code, then by deficiency number descending.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Text;

using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cGetDeficiencyHistory
    {
        public static DataSet Execute(long abstractID)
        {
            // A zero or negative ID returns null without querying, so callers must handle a null
            // DataSet.
            if (abstractID <= 0)
                return null;
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(abstractID));
        }

        private static ICommand Command(long abstractID)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("SELECT ");
            builder.AppendLine("    d.RecordID  as [DefID], " + 2070000.ToString() + " as AppID,  ");
            // top 1 keeps the subquery to a single value. isnull turns a null HospitalID into 0
            // for the lookup.
            builder.AppendLine("    (select top 1 UserCode from dbo.HOSP_LookUp with(nolock) where RecordID = isnull(D.HospitalID, 0)) as [Hosp ID], ");
            builder.AppendLine("    DeficiencyNumber AS [Def. ID], ");
            builder.AppendLine("    (SELECT UserCode FROM dbo.PRVDR_LookUp with(nolock) WHERE RecordID = ProviderNumber) AS [Provider], ");
            builder.AppendLine("    (SELECT UserDescription FROM dbo.LU_LookUps with(nolock) WHERE RecordID = i.Colour) AS [Colour], ");
            builder.AppendLine("    (SELECT UserCode FROM dbo.LU_DEF_Status with(nolock) WHERE RecordID = i.[Status]) AS [Status] ");
            builder.AppendLine("FROM dbo.DEF_Record d with(nolock) ");
            // Inner joins drop any record that has no information row or no provider row.
            builder.AppendLine("    inner join dbo.DEF_Information i with(nolock) on d.RecordID = i.RecordID ");
            builder.AppendLine("    inner join dbo.DEF_Provider p with(nolock) on d.RecordID = p.RecordID ");
            builder.AppendLine("where AbstractID = " + abstractID.ToString() + " and isnull(d.IsDelete, 0) <> 1 ");
            builder.AppendLine("order by [Hosp ID], [Def. ID] desc ");

            return new cCommand(eCommandType.TextStatement, builder.ToString());
        }
    }
}
