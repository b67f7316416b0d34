namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Defaults Date/Time of Admission  
    /// The function is used by all datasets.  Therefore, when customizing new datasets, it is necessary
    /// that you only modify what is contained within the comments.
    /// function that defaults the In date and time fields for each occurrence automatically .  It is positioned
    /// when we are creating a new account (internal new, internal new double, and download create), or if we are 
    /// running this function after a download update (rename, select and procedures, reporting) .
    /// There is a line inside each function that if removed, will stop the function from running during "Update"
    /// and "Download Update"
    /// This function replaces this Fastrak function: cDefaultDateTimeAdmit#0
    /// This has been coded in C# 
    /// </summary>
    public class SDS_DefaultDateTimeAdmit : cFunction
    {
        #region " Constructors"
        /// <summary>
        /// Base class has the module 
        /// </summary>
        /// <param name="module">The module with an active demographic data reference</param>
        public SDS_DefaultDateTimeAdmit(ClassInterfaces.IModule module)
            : base(module, "SDS_DefaultDateTimeAdmit")
        {
        }
        #endregion // Constructors

        #region " Methods" // ----------------------------------------------------------------------------------
        /// <summary>
        /// Defaults the admit date/time based on fiscal year beginning  
        /// and whether the value is set yet in the module or not.
        /// </summary>
        /// <param name="occurrenceNumber">Occurrences for the field.</param>
        public override void Execute(int occurrenceNumber)
        {
            // Without a verify level, the call runs as Accept, which takes the occurrence,
            // record-state and saved-status path rather than the import path.
            Execute(occurrenceNumber, ClassInterfaces.eVerifyLevel.Load);
        }

        /// <summary>
        /// Defaults the admit date/time based on fiscal year beginning  
        /// and whether the value is set yet in the module or not
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence of the field.</param>
        /// <param name="verifyLevel">The verification level of the call.</param>
        public override void Execute(int occurrenceNumber, ClassInterfaces.eVerifyLevel verifyLevel)
        {
            // #defaultDateTimeAdmit(H20302v,H20303v)
            if (verifyLevel == ClassInterfaces.eVerifyLevel.Full
                || (occurrenceNumber > 0 &&
                (Module.ModuleElement.RecordElement.RecordState == ClassInterfaces.eRecordState.New
                || Module.GetUserSaved() == ClassInterfaces.eUserSavedStatus.User)))
            {
                // Passes the FK20302 date and the FK20303 time of this occurrence. Under import
                // the occurrence can be 0 or less, so the field elements must accept that index.
                Module.Fields.DefaultDateTimeAdmit(Module.Fields["FK20302"].FieldElements[occurrenceNumber][ClassInterfaces.eFieldValueKey.Validate],
                    Module.Fields["FK20303"].FieldElements[occurrenceNumber][ClassInterfaces.eFieldValueKey.Validate]);
            }
        }
        #endregion // Methods
    }
}
