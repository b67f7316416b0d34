namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class host Intervention Operative validations.
    /// </summary>
    public static class CheckInterventionOperative
    {
        #region Public 

        /// <summary>
        /// Executes
        /// </summary>
        /// <param name="interventionCode">The intervention code.</param>
        /// <returns></returns>
        public static bool Execute(string interventionCode)
        {
            // Every intervention code returns false, whatever its value.
            return false;
        }
        #endregion
    }
}
