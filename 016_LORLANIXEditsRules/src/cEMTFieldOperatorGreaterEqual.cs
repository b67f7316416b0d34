using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// True if any non-empty main value is greater than or equal to any condition value.
	/// </summary>
	public class cEMTFieldOperatorGreaterEqual : IFieldConditionOperator
	{
		/// <summary>
		/// Constructor for the Greater than or Equal to evaluator.
		/// </summary>
		public cEMTFieldOperatorGreaterEqual()
		{
		}



		/// <summary>
		/// Executes the condition for the Greater than or Equal to Operator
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
						// Decimal comes first, then whole number, then date; both sides must parse
						// as the same type for it to apply.
						if (cCommonMethods.IsDecimal(fieldValue.Value) && cCommonMethods.IsDecimal(conditionFieldValue.Value))
						{
							if (cCommonMethods.ParseDecimal(fieldValue.Value) >= cCommonMethods.ParseDecimal(conditionFieldValue.Value))
								return true;
						}
						else if (cCommonMethods.IsNumber(fieldValue.Value) && cCommonMethods.IsNumber(conditionFieldValue.Value))
						{
							if (cCommonMethods.ParseLong(fieldValue.Value) >= cCommonMethods.ParseLong(conditionFieldValue.Value))
								return true;
						}
						else if (cCommonMethods.IsDate(fieldValue.Value) && cCommonMethods.IsDate(conditionFieldValue.Value))
						{
							if (cCommonMethods.ParseDateTime(fieldValue.Value) >= cCommonMethods.ParseDateTime(conditionFieldValue.Value))
								return true;
						}
						else if (String.Compare(fieldValue.Value, conditionFieldValue.Value) >= 0)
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
