/*
 * Negates cFieldOperatorBetween, so it is true when no non-blank main value lies in the range,
 * including when every main value is blank.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class cFieldOperatorNotBetween : IFieldConditionOperator
    {
        public cFieldOperatorNotBetween()
        {
        }
        #region IFieldOperator Members

        public bool Execute(IFieldCondition condition)
        {
            cFieldOperatorBetween operat = new cFieldOperatorBetween();
            if (operat.Execute(condition))
                return false;
            else
                return true;
        }
        #endregion 

    }
    
}
