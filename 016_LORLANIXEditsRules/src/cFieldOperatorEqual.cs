/*
 * Returns true when any non-blank main value is exactly equal to any value of the second field,
 * using a case-sensitive ordinal comparison of the trimmed strings. For example, main "a" against
 * "A" is false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class cFieldOperatorEqual : IFieldConditionOperator
    {
        public cFieldOperatorEqual()
        {
        }
        #region IFieldOperator Members

        public bool Execute(IFieldCondition condition)
        {
            bool result = false;
            foreach (IFieldConditionValue mainValue in condition.MainFieldValues)
            {
                if (mainValue.Value.Length > 0)
                {
                    // An empty second set yields false.
                    foreach (IFieldConditionValue conditionValue in condition.FieldConditionValues)
                    {
                        if (mainValue.Value == conditionValue.Value)
                            return true;
                    }
                }
            }
            return result;
        }
        #endregion 

    }
    
}
