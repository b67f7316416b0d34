using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// True if any non-empty main value is less than or equal to any condition value.
	/// </summary>
	public class cEMTFieldOperatorLessEqual : IFieldConditionOperator
	{
		/// <summary>
		/// Constructor for the Less Than or Equal to evaluator.
		/// </summary>
		public cEMTFieldOperatorLessEqual()
		{
		}



		/// <summary>
		/// Executes the condition for the Less Than or Equal to Operator
		/// </summary>
		/// <returns>true, if the condition evaluates to true.</returns>
		public bool Execute(IFieldCondition condition)
		{
			foreach (IFieldConditionValue fieldValue in condition.MainFieldValues)
			{
				if (fieldValue.Value.Length > 0)
				{
					foreach (IFieldConditionValue conditionFieldValue in condition.FieldConditionValues)
					{
						// Decimal first, then whole number, then date; each branch needs both
						// sides to parse as that type.
						if (cCommonMethods.IsDecimal(fieldValue.Value) && cCommonMethods.IsDecimal(conditionFieldValue.Value))
						{
							if (cCommonMethods.ParseDecimal(fieldValue.Value) <= cCommonMethods.ParseDecimal(conditionFieldValue.Value))
								return true;
						}
						else if (cCommonMethods.IsNumber(fieldValue.Value) && cCommonMethods.IsNumber(conditionFieldValue.Value))
						{
							if (cCommonMethods.ParseLong(fieldValue.Value) <= cCommonMethods.ParseLong(conditionFieldValue.Value))
								return true;
						}
						else if (cCommonMethods.IsDate(fieldValue.Value) && cCommonMethods.IsDate(conditionFieldValue.Value))
						{
							if (cCommonMethods.ParseDateTime(fieldValue.Value) <= cCommonMethods.ParseDateTime(conditionFieldValue.Value))
								return true;
						}
						else if (String.Compare(fieldValue.Value, conditionFieldValue.Value) <= 0)
						{
							return true;
						}
					}
				}
			}

			return false;
		}
	}
}
