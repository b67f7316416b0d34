/*
 * Returns false as soon as any non-blank main value begins with any second-field value, taking the
 * prefix through cCommonMethods.Left and comparing ordinally, and true otherwise. Its result is
 * therefore always the opposite of cFieldOperatorStartsWith.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class cFieldOperatorNotStartsWith : IFieldConditionOperator
    {
        public cFieldOperatorNotStartsWith()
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
                            return false;
                    }
                }
            }
            // All-blank main values or an empty second set give true.
            return true;
        }
        #endregion 

    }
    
}
