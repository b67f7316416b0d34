using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Also serves OneOf: true when any non-empty main value equals any condition value exactly,
	/// case-sensitive.
	/// </summary>
	public class cEMTFieldOperatorEqual : IFieldConditionOperator
	{
		/// <summary>
		/// Constructor for the "Equal" Operator.
		/// </summary>
		public cEMTFieldOperatorEqual()
		{
		}


		/// <summary>
		/// Executes the condition for the "Equal" Operator
		/// </summary>
		/// <returns>true, if the condition evaluates to true.</returns>
		public bool Execute(IFieldCondition condition)
		{
			int mainIndex = 1;
			foreach (IFieldConditionValue fieldValue in condition.MainFieldValues)
			{
				int fieldIndex = 1;
				if (fieldValue.Value.Length > 0)
					foreach (IFieldConditionValue conditionFieldValue in condition.FieldConditionValues)
					{
						// When both keys name the same field, a value is not compared with itself
						// at the same position; index 1 skips 1 but still meets 2.
						if (condition.FieldKey1 != condition.FieldKey2 || (condition.FieldKey1 == condition.FieldKey2 && mainIndex != fieldIndex))
							if (fieldValue.Value == conditionFieldValue.Value)
								return true;

						fieldIndex++;
					}

				mainIndex++;
			}

			return false;
		}
	}
}
