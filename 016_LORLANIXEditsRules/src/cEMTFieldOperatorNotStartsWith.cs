using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Negation of StartsWith, so blank or absent values give true.
	/// </summary>
	public class cEMTFieldOperatorNotStartsWith : IFieldConditionOperator
	{
		/// <summary>
		/// Constructor for the Not Starts With evaluator.
		/// </summary>
		public cEMTFieldOperatorNotStartsWith()
		{
		}




		/// <summary>
		/// Executes the condition, or set of conditions.
		/// </summary>
		/// <returns>true, if the condition evaluates to true.</returns>
		public bool Execute(IFieldCondition condition)
		{
			cEMTFieldOperatorStartsWith notStartsWith = new cEMTFieldOperatorStartsWith();
			return !notStartsWith.Execute(condition);
		}
	}
}
