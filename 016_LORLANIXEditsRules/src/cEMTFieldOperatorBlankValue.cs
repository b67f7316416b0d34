using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Class that evaluates the "Blank Value" operator
	/// </summary>
	public class cEMTFieldOperatorBlankValue : IFieldConditionOperator
	{
		/// <summary>
		/// Constructor for the "Blank Value" Condition.
		/// </summary>
		public cEMTFieldOperatorBlankValue()
		{
		}

		/// <summary>
		/// Executes the condition, or set of conditions.
		/// </summary>
		/// <returns>true, if the condition evaluates to true.</returns>
		public bool Execute(IFieldCondition condition)
		{
			// True as soon as one main value is empty; no values at all gives false.
			foreach (IFieldConditionValue fieldValue in condition.MainFieldValues)
				if (fieldValue.Value.Length == 0)
					return true;

			return false;
		}
	}
}
