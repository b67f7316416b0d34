/*
 * Tests whether any non-blank main value lies within the condition's start and end bounds,
 * inclusive at both ends. Each value is tried as a whole number, then a decimal, then a date. It
 * compares in a type only when that type's check passes for the value and both bounds; otherwise
 * it falls back to culture-sensitive string ordering. The second field's values are not read.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.Common;
    using LORLANIX.ClassInterfaces;

    public class cFieldOperatorBetween : IFieldConditionOperator
    {
        public cFieldOperatorBetween()
        {
        }
        #region IFieldOperator Members
       public bool Execute(IFieldCondition condition)
        {
            foreach (IFieldConditionValue value in condition.MainFieldValues)
            {
                // Blank values are skipped rather than compared.
                if (value.Value.Length > 0)
                {
                    // All three strings must pass the same check. If "5", "1" and "10" pass
                    // IsNumber, the numeric test succeeds, whereas the string fallback would fail
                    // because "5" sorts after "10".
                    if (cCommonMethods.IsNumber(value.Value) && cCommonMethods.IsNumber(condition.BetweenStartValue) && cCommonMethods.IsNumber(condition.BetweenEndValue))
                    {
                        long valueToCompare = cCommonMethods.ParseLong(value.Value);
                        long betweenValueStart = cCommonMethods.ParseLong(condition.BetweenStartValue);
                        long betweenValueEnd = cCommonMethods.ParseLong(condition.BetweenEndValue);
                        // A start above the end makes the range empty, so no value in this type
                        // satisfies it.
                        if (valueToCompare >= betweenValueStart && valueToCompare <= betweenValueEnd)
                            return true;
                        else
                            continue;
                    }
                    else if (cCommonMethods.IsDecimal(value.Value) && cCommonMethods.IsDecimal(condition.BetweenStartValue) && cCommonMethods.IsDecimal(condition.BetweenEndValue))
                    {
                        decimal valueToCompare = cCommonMethods.ParseDecimal(value.Value);
                        decimal betweenValueStart = cCommonMethods.ParseDecimal(condition.BetweenStartValue);
                        decimal betweenValueEnd = cCommonMethods.ParseDecimal(condition.BetweenEndValue);
                        if (valueToCompare >= betweenValueStart && valueToCompare <= betweenValueEnd)
                            return true;
                        else
                            continue;
                    }
                    else if (cCommonMethods.IsDate(value.Value) && cCommonMethods.IsDate(condition.BetweenStartValue) && cCommonMethods.IsDate(condition.BetweenEndValue))
                    {
                        System.DateTime valueToCompare = cCommonMethods.ParseDateTime(value.Value);
                        System.DateTime betweenValueStart = cCommonMethods.ParseDateTime(condition.BetweenStartValue);
                        System.DateTime betweenValueEnd = cCommonMethods.ParseDateTime(condition.BetweenEndValue);
                        if (valueToCompare >= betweenValueStart && valueToCompare <= betweenValueEnd)
                            return true;
                        else
                            continue;
                    }
                    else if (string.Compare(value.Value, condition.BetweenStartValue) >= 0 && string.Compare(value.Value, condition.BetweenEndValue) <= 0)
                        return true;
                }
            }
            // An empty set, or no non-blank value in range, gives false.
            return false;
        }
        #endregion 

    }
    
}
