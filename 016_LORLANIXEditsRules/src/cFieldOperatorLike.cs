/*
 * Returns true when any non-blank main value matches, ignoring case, any second-field value used
 * as a wildcard pattern.
 */
namespace LORLANIX.EditsRules
{
    using System;
    using System.Text.RegularExpressions;
    using LORLANIX.ClassInterfaces;

    public class cFieldOperatorLike : IFieldConditionOperator
    {
        public cFieldOperatorLike()
        {
        }
        #region IFieldOperator Members
        public bool Execute(IFieldCondition condition)
        {
            foreach (IFieldConditionValue mainValue in condition.MainFieldValues)
            {
                if (mainValue.Value.Length > 0)
                {
                    foreach (IFieldConditionValue conditionValue in condition.FieldConditionValues)
                    {
                        // The value is escaped, then the escaped ? becomes any single character
                        // and * becomes any run. With no anchors the match can sit anywhere, so
                        // "b*d" matches "abcde", and an empty pattern matches every value.
                        Regex pattern = new Regex(Regex.Escape(conditionValue.Value).Replace("\\?", ".").Replace("\\*", ".*"), RegexOptions.IgnoreCase | RegexOptions.Compiled);
                        if (pattern.IsMatch(mainValue.Value.ToString()))
                            return true;
                    }
                }
            }
            return false;
        }

        #endregion 

    }
    
}
