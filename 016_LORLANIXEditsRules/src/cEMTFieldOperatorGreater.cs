/*
 * Evaluates greater-than. It returns true as soon as any non-empty main field value exceeds any
 * condition value, and false otherwise, including when either list is empty.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class cEMTFieldOperatorGreater : IFieldConditionOperator
	{
		/// <summary>
		/// Constructor for the Greater than evaluator.
		/// </summary>
		public cEMTFieldOperatorGreater()
		{
		}



		/// <summary>
		/// Executes the condition for the Greater than Operator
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
						// The pair is compared as decimals, then as longs, then as dates, and only
						// then as strings. The order matters: "10" versus "9" gives 10 > 9 as
						// decimals, but as strings "10" sorts before "9".
						if (cCommonMethods.IsDecimal(fieldValue.Value) && cCommonMethods.IsDecimal(conditionFieldValue.Value))
						{
							if (cCommonMethods.ParseDecimal(fieldValue.Value) > cCommonMethods.ParseDecimal(conditionFieldValue.Value))
								return true;
						}
						else if (cCommonMethods.IsNumber(fieldValue.Value) && cCommonMethods.IsNumber(conditionFieldValue.Value))
						{
							if (cCommonMethods.ParseLong(fieldValue.Value) > cCommonMethods.ParseLong(conditionFieldValue.Value))
								return true;
						}
						else if (cCommonMethods.IsDate(fieldValue.Value) && cCommonMethods.IsDate(conditionFieldValue.Value))
						{
							if (cCommonMethods.ParseDateTime(fieldValue.Value) > cCommonMethods.ParseDateTime(conditionFieldValue.Value))
								return true;
						}
						else if (String.Compare(fieldValue.Value, conditionFieldValue.Value) > 0)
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
