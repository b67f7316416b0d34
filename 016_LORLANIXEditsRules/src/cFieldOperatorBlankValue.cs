namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
    /// True if any of the engine's values for the given OccurrenceType is blank.
    /// </summary>
    public class cFieldOperatorBlankValue : IFieldConditionOperator
    {
        public cFieldOperatorBlankValue()
        {
        }
        #region IFieldOperator Members

        /// <summary>
        /// Only entries that are actually present are tested. A field with no entries gives false,
        /// not true.
        /// </summary>
        public bool Execute(IFieldCondition condition)
        {
            foreach (IFieldConditionValue value in condition.MainFieldValues)
            {
                if (value.Value.Length == 0)
                    return true;
            }
            return false;
        }
        #endregion 

    }
    
}
