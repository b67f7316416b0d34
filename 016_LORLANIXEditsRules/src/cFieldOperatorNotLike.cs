/*
 * Returns the opposite of cFieldOperatorLike for every input.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class cFieldOperatorNotLike : IFieldConditionOperator
    {
        public cFieldOperatorNotLike()
        {
        }
        #region IFieldOperator Members

        public bool Execute(IFieldCondition condition)
        {
            foreach (IFieldConditionValue mainValue in condition.MainFieldValues)
            {
                if (mainValue.Value.Length > 0)
                {
                    // The first pass of this loop runs Like over the whole condition, so the
                    // result is settled there. When either loop has nothing to visit, Like would
                    // also be false, and the method returns true.
                    foreach (IFieldConditionValue conditionValue in condition.FieldConditionValues)
                    {
                        cFieldOperatorLike operat = new cFieldOperatorLike();
                        if (operat.Execute(condition))
                            return false;
                    }
                }
            }
            return true;
        }
        #endregion 

    }
    
}
