/*
 * Runs this layer's database lookups through one IDataAccess. It fetches incomplete deficiency
 * activity ids for given record keys, builds reusable checkers over the field keys of RegionID and
 * HospitalID columns, maps an institution interchange code and date to a module id, and queries
 * the operation audit for saves. The parameterless constructor uses the shared
 * cDataAccess.GetInstance(). The two checkers are built lazily and cached for the life of the
 * context. Deficiency fetches go through the nested FetchDeficiency class, which turns any
 * exception into null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CSharpFunctionalExtensions;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces.DataLayer;

public class ClientInterfacesContext
{
    private readonly IDataAccess _db;
    /// <summary>
    /// Each Lazy runs its query only on first access, and later calls reuse the same IsInChecker,
    /// so field definitions added afterwards are not seen by this instance. With the default Lazy
    /// mode, concurrent first calls still run the query once.
    /// </summary>
    private Lazy<IsInChecker> hospitalIdFieldKeyChecker;
    private Lazy<IsInChecker> regionIdFieldKeyChecker;

    public ClientInterfacesContext()
        : this(cDataAccess.GetInstance())
    {
    }

    public ClientInterfacesContext(IDataAccess db)
    {
        _db = db;
        // Wrapping the factories in Lazy keeps the constructor free of database calls.
        regionIdFieldKeyChecker = new Lazy<IsInChecker>(CreateRegionIdFieldKeyChecker);
        hospitalIdFieldKeyChecker = new Lazy<IsInChecker>(CreateHospitalIdFieldKeyChecker);
    }

    /// <summary>
    /// Returns the matching activity ids, or null when building or running the query fails.
    /// </summary>
    public DataSet? FetchDeficiencyDetailNotComplete(IEnumerable<long> recordKeys,
        string deficiencyCode)
    {
        return FetchDeficiency.FetchDetailNotComplete(_db, recordKeys, deficiencyCode);
    }

    /// <summary>
    /// Runs the same query, but takes the keys from column 0 of each row of the first table in
    /// records.
    /// </summary>
    public DataSet? FetchDeficiencyDetailNotComplete(DataSet records,
        string deficiencyCode)
    {
        return FetchDeficiency.FetchDetailNotComplete(_db, records, deficiencyCode);
    }

    public IsInChecker RegionIdFieldKeyChecker() => regionIdFieldKeyChecker.Value;
    public IsInChecker HospitalIdFieldKeyChecker() => hospitalIdFieldKeyChecker.Value;
    /// <summary>
    /// Builds keys as 'FK' followed by the field id, so FieldID 42 yields "FK42", for each RegionID
    /// column in the six listed tables. The hospital variant below differs only in the column name.
    /// </summary>
    private IsInChecker CreateRegionIdFieldKeyChecker() =>
        GetFieldKeyChecker(
            @"select FieldKey = 'FK' + convert(varchar(10), FieldID)
from FLD_Fields 
where TableName in ('CPI_Record', 'DEF_Record', 'LOC_Record', 'ROI_Record', 'VH_Record', 'VOL_Record') 
and  ColumnName = 'RegionID'
");

    private IsInChecker CreateHospitalIdFieldKeyChecker() =>
        GetFieldKeyChecker(
            @"select FieldKey = 'FK' + convert(varchar(10), FieldID)
from FLD_Fields 
where TableName in ('CPI_Record', 'DEF_Record', 'LOC_Record', 'ROI_Record', 'VH_Record', 'VOL_Record') 
and  ColumnName = 'HospitalID'
");

    /// <summary>
    /// Reads column 0 of each returned row as a string and wraps the list in an IsInChecker; no
    /// rows gives a checker over an empty list.
    /// </summary>
    private IsInChecker GetFieldKeyChecker(string query)
    {
        var result = new List<string>();
        var command = new cCommand(eCommandType.ParameterizedQuery, query, null);
        _db.ExecuteReader(command, record => { result.Add(record.GetString(0)); });

        return new IsInChecker(result);
    }

    /// <summary>
    /// Finds FilterLink for the interchange code whose validity range covers searchDate, both ends
    /// inclusive because of between. A null or DBNull scalar, or text that is not an integer, gives
    /// null. Otherwise "12" becomes (eModuleID)12, a cast that accepts any integer whether or not
    /// eModuleID names it.
    /// </summary>
    internal eModuleID? FindInstitutionCareType(string institutionNumber,
        string searchDate)
    {
        var command = new cCommand(eCommandType.ParameterizedQuery,
            @"select FilterLink from INST_LookUp l join INST_Interchange i on l.RecordID = i.RecordID and i.InterchangeCode = @InstNum and @Date between l.ValidFrom and l.ValidTo;", "");
        command.Parameters.Include(new cParameter("@InstNum", DbType.String, 50, institutionNumber));
        command.Parameters.Include(new cParameter("@Date", DbType.DateTime, 0, searchDate));
        var filtered = _db.ExecuteScalar(command);
        if (filtered == DBNull.Value)
        {
            return null;
        }

        if (filtered == null)
        {
            return null;
        }

        if (!int.TryParse((string)filtered, out var convertedValue))
        {
            return null;
        }

        return (eModuleID?)convertedValue;
    }

    /// <summary>
    /// Delegates with the fixed user id 7; the audit query is described below.
    /// </summary>
    public bool RecordHasBeenSavedByBatchInterface(long recordKey) =>
        RecordHasBeenSavedByUserId(recordKey, 7L);

    public bool RecordHasBeenSavedByHL7(long recordKey) =>
        RecordHasBeenSavedByUserId(recordKey, 6L);

    /// <summary>
    /// Returns true when any AUD_OperationAudit row for the record has operation 4, the given user
    /// id and a ModuleOwner other than 11. Both SQL branches select a bit, so the scalar cast to
    /// bool always has a value.
    /// </summary>
    public bool RecordHasBeenSavedByUserId(long recordKey,
        long userId)
    {
        var command = new cCommand(eCommandType.ParameterizedQuery,
            @"
if exists (
    select * 
    from AUD_OperationAudit 
    where RecordID = @RecordID 
    and ModuleOwner <> @ModuleOwner
    and Operation = @SaveOperation
    and UserID = @UserId)
	select cast(1 as bit)
else 
	select cast(0 as bit)
", "");

        command.Parameters.Include(new cParameter("@RecordID", DbType.Int64, 8, recordKey));
        command.Parameters.Include(new cParameter("@ModuleOwner", DbType.Int64, 8, 11));
        command.Parameters.Include(new cParameter("@SaveOperation", DbType.Int64, 8, 4));
        command.Parameters.Include(new cParameter("@UserId", DbType.Int64, 8, userId));
        return (bool)_db.ExecuteScalar(command)!;
    }

    /// <summary>
    /// Returns at most one row: the newest operation-4 entry for the record and module type among
    /// ModuleOwner 11 or 13. Style 120 gives yyyy-mm-dd hh:mi:ss. Stripping the dashes, colons and
    /// space and keeping 12 characters leaves yyyymmddhhmi, without seconds.
    /// </summary>
    public DataSet RecordLastSaved(long recordKey, int moduleType)
    {
        var command = new cCommand(eCommandType.TextStatement,
            @"
    select top 1 UserID, OperationTime = left(replace(replace(replace(convert(varchar(100), OperationTime, 120), '-', ''), ':', ''), ' ', ''), 12)
    from AUD_OperationAudit 
    where RecordID = @RecordID 
    and ModuleOwner in (11, 13)
    and Operation = @SaveOperation
    and ModuleType = @moduleType
    order by OperationTime desc
", "");

        command.Parameters.Include(new cParameter("@RecordID", DbType.Int64, 8, recordKey));
        command.Parameters.Include(new cParameter("@SaveOperation", DbType.Int64, 8, 4));
        command.Parameters.Include(new cParameter("@moduleType", DbType.Int32, 8, moduleType));
        return _db.RetrieveStatement(command);
    }

    /// <summary>
    /// Both overloads send the same query and differ only in where the keys come from. The command
    /// is built inside the try, so a failure while building it, such as a DataSet with no tables,
    /// also yields null.
    /// </summary>
    private static class FetchDeficiency
    {
        public static DataSet? FetchDetailNotComplete(IDataAccess db,
            IEnumerable<long> recordKeys,
            string deficiencyCode)
        {
            try
            {
                return db.RetrieveStatement(Command(recordKeys, deficiencyCode));
            }
            catch
            {
                return null;
            }
        }

        private static ICommand Command(IEnumerable<long> recordKeys,
            string deficiencyCode)
        {
            var builder = new System.Text.StringBuilder();
            // top 10 caps the result at ten ids, and the last condition drops activities whose
            // status ValidateCode is 'C'.
            builder.AppendLine("select top 10 DEF_Activity.RecordID from DEF_Activity with (nolock) ");
            builder.AppendLine(
                "inner join LU_DEF_DeficiencyCode_Interchange LU_DEF_DeficiencyCode_InterchangeCode with(nolock) ON DEF_Activity.Code = LU_DEF_DeficiencyCode_InterchangeCode.RecordID ");
            builder.AppendLine("INNER JOIN LU_DEF_Status em ON DEF_Activity.Status = em.RecordID ");
            // Joins the keys into the IN list: {5, 9} gives in (5,9). An empty sequence gives in
            // (), which SQL Server rejects, so the caller receives null.
            builder.AppendLine($"where DEF_Activity.RecordID in ({string.Join(",", recordKeys)}) ");
            builder.AppendLine("and LU_DEF_DeficiencyCode_InterchangeCode.InterchangeCode = @DeficiencyCode ");
            builder.AppendLine("and  em.ValidateCode <> 'C'");

            var command = new cCommand(eCommandType.ParameterizedQuery, builder.ToString(), "");
            // A null code is sent as an empty string, so the parameter always has a value.
            command.Parameters.Include(new cParameter("@DeficiencyCode", DbType.String, 50, deficiencyCode ?? string.Empty));
            return command;
        }

        public static DataSet? FetchDetailNotComplete(IDataAccess db,
            DataSet records,
            string deficiencyCode)
        {
            try
            {
                return db.RetrieveStatement(Command(records, deficiencyCode));
            }
            catch
            {
                return null;
            }
        }

        private static ICommand Command(DataSet records,
            string deficiencyCode)
        {
            var builder = new System.Text.StringBuilder();
            var recordKeys2 = new System.Text.StringBuilder();
            // Joins column 0 of each row with commas, converted with the invariant culture: rows
            // holding 3 and 8 give "3,8". A value that cannot convert to long throws, and the
            // caller turns that into null.
            for (var i = 0; i < records.Tables[0].Rows.Count; i++)
            {
                if (i > 0)
                {
                    recordKeys2.Append(",");
                }

                recordKeys2.Append(Convert.ToInt64(records.Tables[0].Rows[i][0],
                    System.Globalization.CultureInfo.InvariantCulture));
            }

            builder.AppendLine("select top 10 DEF_Activity.RecordID from DEF_Activity with (nolock) ");
            builder.AppendLine(
                "inner join LU_DEF_DeficiencyCode_Interchange LU_DEF_DeficiencyCode_InterchangeCode with(nolock) ON DEF_Activity.Code = LU_DEF_DeficiencyCode_InterchangeCode.RecordID ");
            builder.AppendLine("INNER JOIN LU_DEF_Status em ON DEF_Activity.Status = em.RecordID ");
            builder.AppendLine($"where DEF_Activity.RecordID in ({recordKeys2}) ");
            builder.AppendLine("and LU_DEF_DeficiencyCode_InterchangeCode.InterchangeCode = @DeficiencyCode ");
            builder.AppendLine("and  em.ValidateCode <> 'C'");

            var command = new cCommand(eCommandType.ParameterizedQuery, builder.ToString(), "");
            command.Parameters.Include(new cParameter("@DeficiencyCode", DbType.String, 50, deficiencyCode ?? string.Empty));
            return command;
        }
    }
}
