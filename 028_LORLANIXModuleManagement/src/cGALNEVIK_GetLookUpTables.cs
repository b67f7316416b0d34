/*
 * Builds a select over a caller-named lookup table, with optional left joins to caller-named
 * region and hospital link tables. Join text and where text are collected in two builders, so
 * joins can be added after the where clause has started. The where clause is appended last, and
 * the statement runs on the shared cDataAccess instance.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

/// <summary>
/// Reads any GALNEVIK lookup table that is valid on the date, filtered by optional region and
/// hospital link tables.
/// </summary>
internal static class cGALNEVIK_GetLookUpTables
{
    internal static DataSet Execute(string tableName, string regionTable, string hospitalTable,
        string searchDate, long HospitalLink, long RegionLink)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(tableName, regionTable, hospitalTable,
            searchDate, HospitalLink, RegionLink));
    }

    private static ICommand Command(string tableName, string regionTable, string hospitalTable,
        string searchDate, long HospitalLink, long RegionLink)
    {
        //----------------------------
        // Retrieve the intended GALNEVIK LookUp table data, considering Region and Hospital Links
        //----------------------------
        StringBuilder CommandSQL = new();
        StringBuilder CommandWhere = new();

        // "distinct" collapses the extra rows that appear when a record has several link rows in a
        // joined table.
        CommandSQL.Append(" select distinct l.RecordID, isnull(l.UserCode, '') as UserCode, isnull(l.UserDescription, '') as UserDescription, l.ValidateCode, ");
        CommandSQL.Append(" isnull(convert(varchar(20), l.ValidFrom, 111), '') as ValidFrom, isnull(convert(varchar(20), l.ValidTo, 111), '') as ValidTo ");
        CommandSQL.Append(" from dbo.");
        // The table names are appended as given, so the caller must pass exact object names.
        CommandSQL.Append(tableName);
        CommandSQL.AppendLine(" l with (nolock) ");
        // A null searchDate gives an empty date literal. Quotes are doubled to keep the date
        // inside its literal.
        CommandWhere.Append("where '" + searchDate?.Replace("'", "''") + "' between ValidFrom and ValidTo ");
        if (RegionLink > 0)
        {
            CommandSQL.Append(" left outer join ");
            CommandSQL.Append(regionTable);
            CommandSQL.Append(" r with (nolock) on l.RecordID = r.RecordID ");
            // A record with no region row (null treated as 0), a region row of 0, or the requested
            // link passes the filter. With RegionLink 7, a record linked only to region 3 is
            // excluded.
            CommandWhere.Append(" and isnull(r.RegionLink, 0) in (0, " + RegionLink.ToString() + ") ");
        }

        if (HospitalLink > 0)
        {
            CommandSQL.Append(" left outer join ");
            CommandSQL.Append(hospitalTable);
            CommandSQL.Append(" h with (nolock) on l.RecordID = h.RecordID ");
            // The hospital filter works the same way as the region filter: unlinked records pass,
            // and records linked only to other hospitals are dropped.
            CommandWhere.Append(" and isnull(h.HospitalLink, 0) in (0, " + HospitalLink.ToString() + ") ");
        }

        // The where text is appended only after all joins, because SQL requires joins to come
        // before where.
        CommandSQL.Append(CommandWhere.ToString());
        CommandSQL.Append("order by ValidateCode ");
        return new cCommand(eCommandType.TextStatement, CommandSQL.ToString());
    }
}
