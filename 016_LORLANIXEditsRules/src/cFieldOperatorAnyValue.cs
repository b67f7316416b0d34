using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// True if the engine has any values for the given OccurrenceType.
    /// </summary>
    public class cFieldOperatorAnyValue : IFieldConditionOperator
    {
        public cFieldOperatorAnyValue()
        {
        }

        #region IFieldOperator Members
        /// <summary>
        /// True as soon as one main value is non-blank. When there are no main values, for example
        /// an out-of-range occurrence, the result is false.
        /// </summary>
        public bool Execute(IFieldCondition condition)
        {
            foreach (IFieldConditionValue value in condition.MainFieldValues)
            {
                if (value.Value.Length > 0)
                    return true;
            }
            return false;
        }
        #endregion 

    }
    
}
