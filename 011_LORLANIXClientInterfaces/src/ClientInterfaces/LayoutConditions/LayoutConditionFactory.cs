/*
 * Loads the conditions of one layout record from BAT_LayoutConditions, filtered by condition type
 * and ordered by ConditionIndex, and turns each row into a LayoutCondition. The two public methods
 * differ only in the ConditionType they pass.
 */
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces.LayoutConditions;

public class LayoutConditionFactory
{
    private readonly IDataAccess _db;

    public LayoutConditionFactory(IDataAccess db)
    {
        _db = db;
    }

    public IEnumerable<ILayoutCondition> LoadRecordValidators(int layoutRecordId)
    {
        return LoadConditions(layoutRecordId, ConditionType.RecordValidator);
    }

    public IEnumerable<ILayoutCondition> LoadDiscoveryConditions(int layoutRecordId)
    {
        return LoadConditions(layoutRecordId, ConditionType.LayoutDiscovery);
    }

    private IEnumerable<ILayoutCondition> LoadConditions(int layoutRecordId,
        ConditionType conditionType)
    {
        var result = new List<ILayoutCondition>();
        // The command is disposed once reading ends. The list is filled row by row inside the
        // callback, so callers get a fully materialized list in ConditionIndex order.
        using (var command = CreateCommand(layoutRecordId, conditionType))
        {
            _db.ExecuteReader(command,
                record =>
                {
                    var conditionIndex = record.GetInt32(0);
                    var comments = record.GetString(1);
                    var indexKey = record.GetString(2);
                    // OperationType.None, passed as the fallback, makes Operation.Create return
                    // Empty, whose comparisons all return false. The value type falls back to
                    // String.
                    var operationType = record.GetEnum(3, OperationType.None);
                    var valueType = record.GetEnum(4,
                        ConditionValueType.String);
                    var rawCheckValue = record.GetString(5);

                    var checkValue = LayoutConditionEvaluator.Create(valueType,
                        rawCheckValue);
                    var transformOperation = Operation.Create(operationType);
                    var condition = new LayoutCondition(layoutRecordId, conditionIndex,
                        comments, indexKey, checkValue,
                        transformOperation);
                    result.Add(condition);
                });
        }

        return result;
    }

    private ICommand CreateCommand(int recordId,
        ConditionType conditionType)
    {
        var command = new cCommand(eCommandType.ParameterizedQuery,
            @"
select ConditionIndex, Comments, IndexKey, OperationType, ValueType, CheckValue
from BAT_LayoutConditions
where RecordID = @RecordID
and isnull(ConditionType, 1) = @ConditionType
order by ConditionIndex", "");
        command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, recordId));
        command.Parameters.Include(new cParameter("@ConditionType", DbType.Int32, 0,
            (int)conditionType));

        return command;
    }
}
