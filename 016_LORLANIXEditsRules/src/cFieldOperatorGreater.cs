/*
 * Returns true when any non-blank main value is greater than any value of the second field. Each
 * pair is compared as whole numbers, then decimals, then dates, whichever check both sides pass
 * first. If none passes, the pair falls back to culture-sensitive string.Compare.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class cFieldOperatorGreater : IFieldConditionOperator
    {
        public cFieldOperatorGreater()
        {
        }
        #region IFieldOperator Members

        public bool Execute(IFieldCondition condition)
        {
            foreach (IFieldConditionValue value in condition.MainFieldValues)
            {
                if (value.Value.Length > 0)
                {
                    // Every second-field value is tried against the current main value before the
                    // next main value is taken.
                    foreach (IFieldConditionValue conditionValue in condition.FieldConditionValues)
                    {
                        // Typed comparison matters here. If both pass IsNumber, "9" against "10"
                        // is false, while the string fallback alone would rank "9" greater.
                        if (LORLANIX.Common.cCommonMethods.IsNumber(value.Value) && LORLANIX.Common.cCommonMethods.IsNumber(conditionValue.Value))
                        {
                            if (LORLANIX.Common.cCommonMethods.ParseLong(value.Value) > LORLANIX.Common.cCommonMethods.ParseLong(conditionValue.Value))
                                return true;
                            else
                                continue;
                        }
                        else if (LORLANIX.Common.cCommonMethods.IsDecimal(value.Value) && LORLANIX.Common.cCommonMethods.IsDecimal(conditionValue.Value))
                        {
                            if (LORLANIX.Common.cCommonMethods.ParseDecimal(value.Value) > LORLANIX.Common.cCommonMethods.ParseDecimal(conditionValue.Value))
                                return true;
                            else
                                continue;
                        }
                        else if (LORLANIX.Common.cCommonMethods.IsDate(value.Value) && LORLANIX.Common.cCommonMethods.IsDate(conditionValue.Value))
                        {
                            if (LORLANIX.Common.cCommonMethods.ParseDateTime(value.Value) > LORLANIX.Common.cCommonMethods.ParseDateTime(conditionValue.Value))
                                return true;
                            else
                                continue;
                        }
                        else if (string.Compare(value.Value, conditionValue.Value) > 0)
                            return true;
                    }
                }
            }
            // False when every pair fails, when the main values are all blank, or when the second
            // set is empty.
            return false;
        }
        #endregion 
    }
    
}
