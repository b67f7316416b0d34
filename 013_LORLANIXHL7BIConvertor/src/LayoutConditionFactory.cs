/*
 * Loads the conditions of one layout from BAT_LayoutConditions, first checking that the table
 * exists so that a database without it simply yields no conditions. Each returned row, in
 * ConditionIndex order, becomes a LayoutCondition whose check value and operation are built by
 * LayoutCheckValue.Create and Operation.Create.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.HL7.BIConvertor
{
    internal class LayoutConditionFactory
    {
        private readonly IDataAccess _db;

        public LayoutConditionFactory(IDataAccess db)
        {
            _db = db;
        }

        public IEnumerable<LayoutCondition> Load(int layoutRecordId)
        {
            if (!ConditionsTableExists())
            {
                return new LayoutCondition[0];
            }

            return LoadConditions(layoutRecordId);
        }

        private IEnumerable<LayoutCondition> LoadConditions(int layoutRecordId)
        {
            var result = new List<LayoutCondition>();
            using (var command = CreateCommand(layoutRecordId))
            {
                // Columns are read by position, so they must stay in the order of the select in
                // CommandStatement.
                Action<IDataRecord> loadCondition = record =>
                {
                    var conditionIndex = record.GetInt32(0);
                    var comments = record.GetString(1);
                    var indexKey = record.GetString(2);
                    // OperationType.None and ConditionValueType.String are passed to GetEnum as
                    // defaults; None maps to Operation.Empty, whose Evaluate overloads all return
                    // false.
                    var operationType = record.GetEnum(3, OperationType.None);
                    var valueType = record.GetEnum(4, ConditionValueType.String);
                    var value = record.GetString(5);
                    var checkValue = LayoutCheckValue.Create(valueType, value);
                    var operation = Operation.Create(operationType);
                    var condition = new LayoutCondition(layoutRecordId, conditionIndex, comments, indexKey, checkValue, operation);
                    result.Add(condition);
                };

                // ExecuteReader is handed the callback, which appends one condition to result for
                // each record it receives.
                _db.ExecuteReader(command, loadCondition);
            }

            return result;
        }

        private bool ConditionsTableExists()
        {
            using (var checkCommand = CreateExistsCommand())
            {
                try
                {
                    var result = _db.ExecuteScalar(checkCommand);
                    // A DBNull scalar is read as the table being absent.
                    if (result == DBNull.Value)
                    {
                        return false;
                    }

                    // The existence query selects 1 or 0, so the boxed value unboxes as int.
                    return (int) result == 1;
                }
                catch
                {
                    //The table doesn't exist so we can skip trying to load the conditions.
                }
            }

            // Reached when the existence query throws; any error is treated the same as a missing
            // table.
            return false;
        }

        private ICommand CreateCommand(int recordId)
        {
            var command = new cCommand(
                eCommandType.ParameterizedQuery,
                CommandStatement(),
                string.Empty);

            // The layout's record id is passed as an Int32 parameter rather than being written
            // into the command text.
            command.Parameters.Include(
                new cParameter("@RecordID", DbType.Int32, 0, recordId));

            return command;
        }

        private ICommand CreateExistsCommand()
        {
            return new cCommand(
                eCommandType.TextAdHocQuery,
                CheckeStatement(),
                string.Empty);
        }

        private string CommandStatement()
        {
            return @"
select ConditionIndex, Comments, IndexKey, OperationType, ValueType, CheckValue
from BAT_LayoutConditions
where RecordID = @RecordID
order by ConditionIndex";
        }

        private string CheckeStatement()
        {
            // object_id returns null for an unknown name, so the batch selects 0 when the table is
            // missing.
            return @"
if object_id(N'BAT_LayoutConditions') is not null
    select 1
else 
    select 0;
";
        }
    }
}
