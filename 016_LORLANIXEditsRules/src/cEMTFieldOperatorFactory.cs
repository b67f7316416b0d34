/*
 * Maps a field condition operator value to a new evaluator instance on each call. Paired operators
 * share one evaluator, and any value not listed yields null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public static class cEMTFieldOperatorFactory
	{
		public static IFieldConditionOperator Create(eEMTFieldConditionOperator ruleOperator)
		{
			switch (ruleOperator)
			{
				case eEMTFieldConditionOperator.AnyValue:
					return new cEMTFieldOperatorAnyValue();

				case eEMTFieldConditionOperator.Blank:
					return new cEMTFieldOperatorBlankValue();

				case eEMTFieldConditionOperator.Equal:
				// OneOf uses the Equal evaluator, which already returns true when a main value
				// matches any one of the condition values.
				case eEMTFieldConditionOperator.OneOf:
					return new cEMTFieldOperatorEqual();

				// NotEqual and NotOneOf both use the evaluator that negates the Equal result.
				case eEMTFieldConditionOperator.NotEqual:
				case eEMTFieldConditionOperator.NotOneOf:
					return new cEMTFieldOperatorNotEqual();

				case eEMTFieldConditionOperator.Less:
					return new cEMTFieldOperatorLess();

				case eEMTFieldConditionOperator.LessEqual:
					return new cEMTFieldOperatorLessEqual();

				case eEMTFieldConditionOperator.Greater:
					return new cEMTFieldOperatorGreater();

				case eEMTFieldConditionOperator.GreaterEqual:
					return new cEMTFieldOperatorGreaterEqual();

				case eEMTFieldConditionOperator.Between:
					return new cEMTFieldOperatorBetween();

				case eEMTFieldConditionOperator.NotBetween:
					return new cEMTFieldOperatorNotBetween();

				// StartWith and NotStartWith map to the prefix evaluator and to its negation.
				case eEMTFieldConditionOperator.StartWith:
					return new cEMTFieldOperatorStartsWith();

				case eEMTFieldConditionOperator.NotStartWith:
					return new cEMTFieldOperatorNotStartsWith();

				case eEMTFieldConditionOperator.Like:
					return new cEMTFieldOperatorLike();

				case eEMTFieldConditionOperator.NotLike:
					return new cEMTFieldOperatorNotLike();

				case eEMTFieldConditionOperator.HasNote:
					return new cEMTFieldOperatorHasNote();

				case eEMTFieldConditionOperator.HasNoteValue:
					return new cEMTFieldOperatorHasNoteValue();

				default:
					// A caller that receives null here and then calls Execute on it throws a
					// NullReferenceException, so callers need to check the result first.
					return null;
			}
		}
	}
}
