namespace LORLANIX.EditsRules
{
    public static class cFieldOperatorFactory
    {
        /// <summary>
        /// Maps a stored field operator to its evaluator. Equal and OneOf share one evaluator, as
        /// do NotEqual and NotOneOf, so a single value and a value list are compared the same way.
        /// </summary>
        public static LORLANIX.ClassInterfaces.IFieldConditionOperator Create(LORLANIX.ClassInterfaces.eFieldConditionOperator ruleOperator)
        {
            switch (ruleOperator)
            {
                case LORLANIX.ClassInterfaces.eFieldConditionOperator.AnyValue: return new cFieldOperatorAnyValue();
                case LORLANIX.ClassInterfaces.eFieldConditionOperator.Blank: return new cFieldOperatorBlankValue();
                case LORLANIX.ClassInterfaces.eFieldConditionOperator.Equal:
                case LORLANIX.ClassInterfaces.eFieldConditionOperator.OneOf: return new cFieldOperatorEqual();
                case LORLANIX.ClassInterfaces.eFieldConditionOperator.NotEqual:
                case LORLANIX.ClassInterfaces.eFieldConditionOperator.NotOneOf: return new cFieldOperatorNotEqual();
                case LORLANIX.ClassInterfaces.eFieldConditionOperator.Less: return new cFieldOperatorLess();
                case LORLANIX.ClassInterfaces.eFieldConditionOperator.LessEqual: return new cFieldOperatorLessEqual();
                case LORLANIX.ClassInterfaces.eFieldConditionOperator.Greater: return new cFieldOperatorGreater();
                case LORLANIX.ClassInterfaces.eFieldConditionOperator.GreaterEqual: return new cFieldOperatorGreaterEqual();
                case LORLANIX.ClassInterfaces.eFieldConditionOperator.Between: return new cFieldOperatorBetween();
                case LORLANIX.ClassInterfaces.eFieldConditionOperator.NotBetween: return new cFieldOperatorNotBetween();
                case LORLANIX.ClassInterfaces.eFieldConditionOperator.StartWith: return new cFieldOperatorStartsWith();
                case LORLANIX.ClassInterfaces.eFieldConditionOperator.NotStartWith: return new cFieldOperatorNotStartsWith();
                case LORLANIX.ClassInterfaces.eFieldConditionOperator.Like: return new cFieldOperatorLike();
                case LORLANIX.ClassInterfaces.eFieldConditionOperator.NotLike: return new cFieldOperatorNotLike();
            }
            // Any operator not listed, including one added to the enum later, yields null, and
            // callers get no evaluator to run.
            return null;
        }
    }
}
