/*
 * Holds one trimmed condition value; because the constructor trims, whitespace-only input becomes
 * blank to the operators, and a null value throws.
 */
namespace LORLANIX.EditsRules
{
    using System;
    using LORLANIX.ClassInterfaces;

    public class cFieldConditionValue : IFieldConditionValue
    {
        public cFieldConditionValue(string value)
        {
            Value = value.Trim();
        }
        #region IFieldConditionValue Members
        public string Value
        {
            get; set;
        }
        #endregion     
    }
}
