/*
 * Evaluates a given condition for one occurrence, taking the same multiple flag that
 * ILogicalCondition.Validate takes.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface ILogicalConditionOperator
    {
        bool Execute(ILogicalCondition condition, bool isMultiple, int occurrence);
    }
}
