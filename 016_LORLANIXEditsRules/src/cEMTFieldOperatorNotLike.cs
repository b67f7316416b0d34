using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Negation of Like, so blank or absent values give true.
	/// </summary>
	public class cEMTFieldOperatorNotLike : IFieldConditionOperator
	{
		/// <summary>
		/// Constructor for the Not Like evaluator.
		/// </summary>
		public cEMTFieldOperatorNotLike()
		{
		}


		/// <summary>
		/// Executes the condition, or set of conditions.
		/// </summary>
		/// <returns>true, if the condition evaluates to true.</returns>
		public bool Execute(IFieldCondition condition)
		{
			cEMTFieldOperatorLike notLike = new cEMTFieldOperatorLike();
			return !notLike.Execute(condition);
		}
	}
}
