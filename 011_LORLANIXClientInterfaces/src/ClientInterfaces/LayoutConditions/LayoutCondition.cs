/*
 * Represents one loaded condition: a typed check value plus an operation, identified by record id,
 * condition index and index key. Evaluate first copies the input's string form. It then dispatches
 * twice: the evaluator picks the overload for its value type, and the operation supplies the
 * comparison. Error simply returns Comments.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces.LayoutConditions;

internal class LayoutCondition : ILayoutCondition
{
    public LayoutCondition(int recordId,
        int conditionIndex,
        string comments,
        string indexKey,
        LayoutConditionEvaluator checkValue,
        Operation operation)
    {
        RecordID = recordId;
        ConditionIndex = conditionIndex;
        Comments = comments;
        IndexKey = indexKey;
        CheckValue = checkValue;
        Operation = operation;
    }

    public int RecordID { get; }
    public string IndexKey { get; }
    public string Error => Comments;
    public int ConditionIndex { get; }
    public string Comments { get; }
    public LayoutConditionEvaluator CheckValue { get; }
    public Operation Operation { get; }

    public bool Evaluate(ILayoutConditionInputValue transmissionValue)
    {
        var input = new LayoutConditionInputValue(transmissionValue);
        return CheckValue.Evaluate(Operation, input);
    }

    public override string ToString()
    {
        // Produces text such as [1, 2].Contains(IndexKey:K).
        return $"{CheckValue}.{Operation}(IndexKey:{IndexKey})";
    }
}
