/*
 * Negates cFieldOperatorEqual: true unless some non-blank main value equals a second-field value,
 * so an empty second set or all-blank main values give true.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class cFieldOperatorNotEqual : IFieldConditionOperator
    {
        public cFieldOperatorNotEqual()
        {
        }
        #region IFieldOperator Members

        public bool Execute(IFieldCondition condition)
        {
            cFieldOperatorEqual operat = new cFieldOperatorEqual();
            if (operat.Execute(condition))
                return false;
            else
                return true;
        }
        #endregion 
    }
    
}
