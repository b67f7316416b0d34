/*
 * A disposable, nested condition holding field conditions, child logical conditions and an
 * operator. It validates for one occurrence, with a multiple flag, and reports whether a field key
 * takes part in it.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface ILogicalCondition : System.IDisposable
    {
        long Key { get; }
        string KeyCode { get; }
        string EditName { get; }

        int MultipleIndex { get; }
        ILogicalConditionOperator LogicalConditionOperator { get; }
        IFieldConditions FieldConditions { get; }
        ILogicalConditions LogicalConditions { get; }

        bool Validate(bool isMultiple, int occurrence);
        bool ContainsField(string fieldKey);
        IEngineFieldEdits EngineFieldEdits();
    }
}
