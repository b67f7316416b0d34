using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Class that evaluates the "Any Value" operator
	/// </summary>
	public class cEMTFieldOperatorAnyValue : IFieldConditionOperator
	{
		/// <summary>
		/// Constructor for the "Any Value"
		/// </summary>
		public cEMTFieldOperatorAnyValue()
		{
		}




		/// <summary>
		/// Executes the condition, or set of conditions.
		/// </summary>
		/// <returns>true, if the condition evaluates to true.</returns>
		public bool Execute(IFieldCondition condition)
		{
			// True when any main field value is non-empty; no values at all gives false.
			foreach (IFieldConditionValue fieldValue in condition.MainFieldValues)
				if (fieldValue.Value.Length > 0)
					return true;

			return false;
		}
	}
}
