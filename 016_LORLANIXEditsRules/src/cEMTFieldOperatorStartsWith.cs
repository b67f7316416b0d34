using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Case-sensitive prefix test of any non-empty main value against any condition value.
	/// </summary>
	public class cEMTFieldOperatorStartsWith : IFieldConditionOperator
	{
		/// <summary>
		/// Constructor for the Starts With evaluator.
		/// </summary>
		public cEMTFieldOperatorStartsWith()
		{
		}



		/// <summary>
		/// Executes the condition, or set of conditions.
		/// </summary>
		/// <returns>true, if the condition evaluates to true.</returns>
		public bool Execute(IFieldCondition condition)
		{
			foreach (IFieldConditionValue fieldValue in condition.MainFieldValues)
			{
				if (fieldValue.Value.Length > 0)
				{
					// An empty condition value matches every non-empty main value, since Left of
					// length 0 is empty.
					foreach (IFieldConditionValue fieldConditionValue in condition.FieldConditionValues)
						if (cCommonMethods.Left(fieldValue.Value, fieldConditionValue.Value.Length) == fieldConditionValue.Value)
							return true;
				}
			}

			return false;
		}
	}
}
