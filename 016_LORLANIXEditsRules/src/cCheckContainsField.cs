/*
 * Tells whether a logical condition refers to a field key. It asks its field conditions first and
 * its nested logical conditions second, and the first child that reports the key gives true.
 */
namespace LORLANIX.EditsRules
{
    internal static class cCheckContainsField
    {
        public static bool Execute(LORLANIX.ClassInterfaces.ILogicalCondition logicalCondition, string fieldKey)
        {
            if (logicalCondition.FieldConditions != null)
            {
                foreach (LORLANIX.ClassInterfaces.IFieldCondition condition in logicalCondition.FieldConditions)
                {
                    if (condition.ContainsField(fieldKey))
                    {
                        return true;
                    }
                }
            }
            if (logicalCondition.LogicalConditions != null)
            {
                foreach (LORLANIX.ClassInterfaces.ILogicalCondition condition in logicalCondition.LogicalConditions)
                {
                    if (condition.ContainsField(fieldKey))
                    {
                        return true;
                    }
                }
            }
            // Null or empty child lists, or no match at all, give false.
            return false;
        }
    }
}
