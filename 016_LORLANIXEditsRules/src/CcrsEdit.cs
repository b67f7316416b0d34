namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Represents a CCRS edit that takes all EditMethodsBase validation methods (all CCRS fields and modules) and extracts a 
	/// subsection of the methods (depending on the edit, which uses a certain chapter and year of EditMethodsBase).  EditMethodsBase 
	/// in turn uses a version of EditMethodsBase that is different from the other types of editmethods (in that it can be passed a delegate 
	/// that refers to a subsection of themethods to use).
	/// </summary>
	public class CcrsEdit : cEdit
	{
		/// <summary>
		/// The getter delegate is stored and only invoked at validation time, so one edit
		/// definition can serve every fiscal year.
		/// </summary>
		public CcrsEdit(LORLANIX.ClassInterfaces.IModule module, string messageKey, EditMethodGetterDelegate editMethodGetter
			, bool externalOccurrence)
			: base(module, messageKey, externalOccurrence)
		{
            this.EditMethodGetter = editMethodGetter;
		}

        /// <summary>
        /// The delegate to use to get the method that shall run the edit.
        /// </summary>
        private EditMethodGetterDelegate EditMethodGetter { get; }

        /// <summary>
        /// Gets the method that shall perform the actual validation work and inserts it into the delegate.
        /// </summary>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
		{
			// The fiscal year must already be set on the record element before validation, since
			// it decides which set of edit methods is built.
			CCRS_EditMethodsBase editMethodsBase = CCRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
            // A null result means no edit methods exist for the record's fiscal year, so the edit
            // is skipped without adding any message.
            if (editMethodsBase == null)
            {
                return;
            }
            // The getter picks one method from the fiscal-year-specific instance, and that method
            // then runs against this module with the shared message list.
            EditMethodGetter.Invoke(editMethodsBase).Invoke(messages, this.Module);
		}

		/// <summary>
		/// Module and message key are enough to identify an edit when it is listed or logged.
		/// </summary>
		public override string ToString() => $"CCRS Edit; Module:{Module.ModuleElement.ModuleID}; Message:{MessageKey}";
    }


}
