/*
 * Turns a field condition operator code into a new evaluator object on each call.
 */
namespace LORLANIX.EditsRules
{
    public static class cFieldOperatorFactory
    {
        public static LORLANIX.ClassInterfaces.IFieldConditionOperator Create(LORLANIX.EditsRules.eFieldConditionOperator ruleOperator)
        {
            switch (ruleOperator)
            {
                case LORLANIX.EditsRules.eFieldConditionOperator.AnyValue: return new cFieldOperatorAnyValue();
                case LORLANIX.EditsRules.eFieldConditionOperator.Blank: return new cFieldOperatorBlankValue();
                // Equal and OneOf get the same cFieldOperatorEqual evaluator, and NotEqual and
                // NotOneOf the same cFieldOperatorNotEqual, so each pair behaves alike. Every
                // other listed code has its own class.
                case LORLANIX.EditsRules.eFieldConditionOperator.Equal:
                case LORLANIX.EditsRules.eFieldConditionOperator.OneOf: return new cFieldOperatorEqual();
                case LORLANIX.EditsRules.eFieldConditionOperator.NotEqual:
                case LORLANIX.EditsRules.eFieldConditionOperator.NotOneOf: return new cFieldOperatorNotEqual();
                case LORLANIX.EditsRules.eFieldConditionOperator.Less: return new cFieldOperatorLess();
                case LORLANIX.EditsRules.eFieldConditionOperator.LessEqual: return new cFieldOperatorLessEqual();
                case LORLANIX.EditsRules.eFieldConditionOperator.Greater: return new cFieldOperatorGreater();
                case LORLANIX.EditsRules.eFieldConditionOperator.GreaterEqual: return new cFieldOperatorGreaterEqual();
                case LORLANIX.EditsRules.eFieldConditionOperator.Between: return new cFieldOperatorBetween();
                case LORLANIX.EditsRules.eFieldConditionOperator.NotBetween: return new cFieldOperatorNotBetween();
                case LORLANIX.EditsRules.eFieldConditionOperator.StartWith: return new cFieldOperatorStartsWith();
                case LORLANIX.EditsRules.eFieldConditionOperator.NotStartWith: return new cFieldOperatorNotStartsWith();
                case LORLANIX.EditsRules.eFieldConditionOperator.Like: return new cFieldOperatorLike();
                case LORLANIX.EditsRules.eFieldConditionOperator.NotLike: return new cFieldOperatorNotLike();
            }
            // Any code without a case returns null instead of throwing.
            return null;
        }
    }
}
