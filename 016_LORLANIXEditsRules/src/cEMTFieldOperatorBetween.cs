/*
 * Tests whether any non-empty main field value lies in the inclusive range set by the condition's
 * start and end values. The value and both bounds are read as decimals, then as longs, then as
 * dates, and otherwise compared as strings.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class cEMTFieldOperatorBetween : IFieldConditionOperator
	{
		/// <summary>
		/// Constructor for the Between evaluator.
		/// </summary>
		public cEMTFieldOperatorBetween()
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
				// Empty main values are skipped, so a condition whose main values are all empty
				// never matches.
				if (fieldValue.Value.Length > 0)
				{
					// All three strings must parse as the same type for that branch to be used. If
					// any one fails, the next type is tried. For example, value "5" with bounds
					// "1" and "10" takes the decimal branch, and since 1 <= 5 <= 10 it returns
					// true.
					if (cCommonMethods.IsDecimal(fieldValue.Value) && cCommonMethods.IsDecimal(condition.BetweenStartValue) && cCommonMethods.IsDecimal(condition.BetweenEndValue))
					{
						decimal fieldValue_ = cCommonMethods.ParseDecimal(fieldValue.Value);
						decimal startValue = cCommonMethods.ParseDecimal(condition.BetweenStartValue);
						decimal endValue = cCommonMethods.ParseDecimal(condition.BetweenEndValue);

						if (fieldValue_ >= startValue && fieldValue_ <= endValue)
							return true;
					}
					else if (cCommonMethods.IsNumber(fieldValue.Value) && cCommonMethods.IsNumber(condition.BetweenStartValue) && cCommonMethods.IsNumber(condition.BetweenEndValue))
					{
						long fieldValue_ = cCommonMethods.ParseLong(fieldValue.Value);
						long startValue = cCommonMethods.ParseLong(condition.BetweenStartValue);
						long endValue = cCommonMethods.ParseLong(condition.BetweenEndValue);

						if (fieldValue_ >= startValue && fieldValue_ <= endValue)
							return true;
					}
					else if (cCommonMethods.IsDate(fieldValue.Value) && cCommonMethods.IsDate(condition.BetweenStartValue) && cCommonMethods.IsDate(condition.BetweenEndValue))
					{
						DateTime fieldValue_ = cCommonMethods.ParseDateTime(fieldValue.Value);
						DateTime startValue = cCommonMethods.ParseDateTime(condition.BetweenStartValue);
						DateTime endValue = cCommonMethods.ParseDateTime(condition.BetweenEndValue);

						if (fieldValue_ >= startValue && fieldValue_ <= endValue)
							return true;
					}
					else if (String.Compare(fieldValue.Value, condition.BetweenStartValue) >= 0 && String.Compare(fieldValue.Value, condition.BetweenEndValue) <= 0)
						return true;
				}
			}

			// Reached when no main value falls in the range, and also when MainFieldValues is
			// empty.
			return false;
		}
	}
}
