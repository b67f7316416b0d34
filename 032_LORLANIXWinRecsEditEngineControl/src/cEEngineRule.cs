namespace LORLANIX.WinRecs.EditEngineControls
{
    using System;

    /// <summary>
    /// Edits Engine Module rule class.
    /// </summary>
    public class cEEngineRule : IDisposable
    {
        /// <summary>
        /// Create an edit engine rule.
        /// </summary>
        /// <param name="ruleType">Rule type.</param>
        /// <param name="ruleKey">Rule record key.</param>
        /// <param name="ruleName">Rule name.</param>
        /// <param name="ruleMultipleIndex">Rule multiple index.</param>
        public cEEngineRule(eEngineRuleType ruleType, long ruleKey, string ruleName, string ruleMultipleIndex)
        {
            // This is a link from a logical condition to a field or logical condition, identified
            // by RuleKey. RuleName and RuleMultipleIndex are not saved; SaveTableRules writes only
            // the type and the key.
            this.RuleType = ruleType;
            this.RuleKey = ruleKey;
            this.RuleName = ruleName;
            this.RuleMultipleIndex = ruleMultipleIndex;
        }

        #region IDispose ...

        private bool disposed = false;

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~cEEngineRule()
        {
            Dispose(false);
        }

        /// <summary>
        /// Rule type.
        /// </summary>
        public eEngineRuleType RuleType { get; set; }

        /// <summary>
        /// Rule record key.
        /// </summary>
        public long RuleKey { get; set; }

        /// <summary>
        /// Rule name.
        /// </summary>
        public string RuleName { get; set; }

        /// <summary>
        /// Rule multiple index.
        /// </summary>
        public string RuleMultipleIndex { get; set; }

        /// <summary>
        /// Check the multiple index of the condition for this rule.
        /// </summary>
        /// <param name="recordID">Condition record ID.</param>
        /// <param name="multipleIndex">Multiple index to check.</param>
        /// <returns>True when the condition matches the multiple index.</returns>
        public bool CheckMultipleIndex(long recordID, int multipleIndex)
        {
            // An index of 0 or below, or a type other than Field or Logic, returns false without
            // any lookup.
            if (multipleIndex > 0)
            {
                if (RuleType == eEngineRuleType.Field)
                {
                    return cCheckFieldConditionMultipleIndex.Execute(recordID, multipleIndex);
                }
                else if (RuleType == eEngineRuleType.Logic)
                {
                    return cCheckLogicConditionMultipleIndex.Execute(recordID, multipleIndex);
                }
            }

            return false;
        }

        /// <summary>
        /// Release the rule.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            // This object will be cleaned up by the Dispose method. Therefore, you should call GC.SupressFinalize to take this object off the finalizationqueue and prevent finalization code for this object from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release the rule.
        /// </summary>
        /// <param name="disposing">True when called from Dispose().</param>
        protected virtual void Dispose(bool disposing)
        {
            // Nothing is held to release. Dispose only sets the flag, and repeated calls return
            // here.
            if (disposed)
            {
                return;
            }

            // Indicate that the instance has been disposed.
            disposed = true;
        }

        #endregion
    }
}
