using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Negation of Equal, also used for NotOneOf; blank or absent values give true.
	/// </summary>
	public class cEMTFieldOperatorNotEqual : IFieldConditionOperator
	{
		/// <summary>
		/// Constructor for the Not Equal to evaluator.
		/// </summary>
		public cEMTFieldOperatorNotEqual()
		{
		}



		/// <summary>
		/// Executes the condition, or set of conditions.
		/// </summary>
		/// <returns>true, if the condition evaluates to true.</returns>
		public bool Execute(IFieldCondition condition)
		{
			cEMTFieldOperatorEqual notEQ = new cEMTFieldOperatorEqual();
			return !notEQ.Execute(condition);
		}
	}
}
