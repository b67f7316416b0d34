/*
 * Reads layout list rows and passes them to a callback supplied by the caller, choosing the rows
 * by whether the fetcher was built for HL7. The constructor fixes the data access, hospital
 * profile links and HL7 flag. ExecuteLayoutListQuery builds the SQL text through
 * SelectBatLayoutListQuery and hands it, with the callback, to IDataAccess.ExecuteQuery.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

public class InterchangeLayoutFetcher
{
    private readonly IDataAccess _db;
    private readonly IUserProfileLinks _hospitalProfileLinks;
    private readonly bool _isHL7;

    public InterchangeLayoutFetcher(IDataAccess db, IUserProfileLinks hospitalProfileLinks, bool isHL7)
    {
        _db = db;
        _hospitalProfileLinks = hospitalProfileLinks;
        _isHL7 = isHL7;
    }

    public void ExecuteLayoutListQuery(Action<DataRow> action)
    {
        var query = SelectBatLayoutListQuery();
        _db.ExecuteQuery(query, action);
    }

    private ICommand SelectBatLayoutListQuery()
    {
        var whereClause = "";
        string sql;
        // HL7 mode keeps only layout types 11, 12 and 13 and ignores hospital links; otherwise
        // those three types are excluded.
        if (_isHL7)
        {
            int[] hl7Layouts = { 11, 12, 13 };
            whereClause = "where LayoutType in (" + string.Join(", ", hl7Layouts) + ") ";
        }
        else
        {
            int[] hl7Layouts = { 11, 12, 13 };
            var sb = new StringBuilder();
            sb.AppendLine($"where LayoutType not in ({string.Join(", ", hl7Layouts)}) ");
            // With links 5 and 9, this adds a filter that keeps rows whose HospitalID is null, 0,
            // 5 or 9. With no links, no hospital filter is added.
            if (_hospitalProfileLinks.Count > 0)
            {
                var links = _hospitalProfileLinks.Select(link => link.LinkID)
                    .ToArray();

                sb.AppendLine($"and (");
                sb.AppendLine($"    HospitalID is null");
                sb.AppendLine($"    or");
                sb.AppendLine($"    HospitalID in (0, {string.Join(", ", links)})");
                sb.AppendLine($")");
            }

            whereClause = sb.ToString();
        }

        sql = SelectBatLayoutListClause + whereClause;

        return new cCommand(eCommandType.TextAdHocQuery, sql);
    }

    /// <summary>
    /// The text ends with a line break, so the appended where clause starts on its own line. The
    /// nolock hint lets the read include uncommitted rows.
    /// </summary>
    private const string SelectBatLayoutListClause = @"
select
    RecordID,
    HospitalID,
    LayoutType,
    LayoutName,
    ModuleID,
    InstituitonPosition,
    LayoutCheckID,
    ChartLayoutID,
    PostFillID,
    DelimitCharacter,
    AllowCreate,
    AllowUpdate,
    ValidationEnabled,
    BatchOutScript,
    HeaderID,
    FooterID,
    StoreExportHistory,
    Comments
from BAT_LayoutList with (nolock) 
";
}
