using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Plain negation of Between, so no values or only blank values give true.
	/// </summary>
	public class cEMTFieldOperatorNotBetween : IFieldConditionOperator
	{
		/// <summary>
		/// Constructor for the Not Between evaluator.
		/// </summary>
		public cEMTFieldOperatorNotBetween()
		{
		}


		/// <summary>
		/// Executes the condition, or set of conditions.
		/// </summary>
		/// <returns>true, if the condition evaluates to true.</returns>
		public bool Execute(IFieldCondition condition)
		{
			cEMTFieldOperatorBetween notBetween = new cEMTFieldOperatorBetween();
			return !notBetween.Execute(condition);
		}
	}
}
