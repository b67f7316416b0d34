/*
 * Returns true when any non-blank main value's leading characters, taken by cCommonMethods.Left to
 * the length of a second-field value, equal that value under a case-sensitive comparison.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class cFieldOperatorStartsWith : IFieldConditionOperator
    {
        public cFieldOperatorStartsWith()
        {
        }
        #region IFieldOperator Members

        public bool Execute(IFieldCondition condition)
        {
            foreach (IFieldConditionValue mainValue in condition.MainFieldValues)
            {
                if (mainValue.Value.Length > 0)
                {
                    foreach (IFieldConditionValue conditionValue in condition.FieldConditionValues)
                    {
                        if (LORLANIX.Common.cCommonMethods.Left(mainValue.Value, conditionValue.Value.Length) == conditionValue.Value)
                            return true;
                    }
                }
            }
            // All-blank main values or an empty second set give false.
            return false;
        }
        #endregion 
    }
    
}
