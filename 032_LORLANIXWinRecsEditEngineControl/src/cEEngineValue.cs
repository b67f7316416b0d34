namespace LORLANIX.WinRecs.EditEngineControls
{
    using System;

    /// <summary>
    /// Edits Engine Module rule value class.
    /// </summary>
    public class cEEngineValue : IDisposable
    {
        /// <summary>
        /// Create a rule value.
        /// </summary>
        public cEEngineValue(string ruleValue, string ruleDescription)
        {
            // One allowed value of a field condition with its description. cEEngineField does not
            // save a value whose RuleValue is blank.
            this.RuleValue = ruleValue;
            this.RuleDescription = ruleDescription;
        }

        #region IDispose ...

        private bool disposed = false;

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~cEEngineValue()
        {
            Dispose(false);
        }

        /// <summary>
        /// Rule value.
        /// </summary>
        public string RuleValue { get; set; }

        /// <summary>
        /// Rule value description.
        /// </summary>
        public string RuleDescription { get; set; }

        /// <summary>
        /// Release the value.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            // This object will be cleaned up by the Dispose method. Therefore, you should call GC.SupressFinalize to take this object off the finalizationqueue and prevent finalization code for this object from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release the value.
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
