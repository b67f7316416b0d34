namespace LORLANIX.EditsRules
{
    using CommonMethods = LORLANIX.Common.cCommonMethods;

    /// <summary>
    /// This function default the entry code base it the birthdate and admit date among the fields H20302 and H20109.
    /// This function replaces this Fastrak function: cDefaultEntryCodeNewborn#0
    /// This function has been coded in C#.
    /// </summary>
    public class SDS_DefaultEntryCodeNewborn : cFunction
    {
        #region " Constructors"
        /// <summary>
        /// Base class has the module
        /// </summary>
        /// <param name="module">The module with an active demographic data reference</param>
        public SDS_DefaultEntryCodeNewborn(ClassInterfaces.IModule module)
            : base(module, "SDS_DefEntry_N")
        {
        }
        #endregion // Constructors

        #region " Methods" // ----------------------------------------------------------------------------------
        /// <summary>
        /// This function sets the birthdate to the admit date among the field values.
        /// It updates the entry code to the lookup row with code 54.
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence of the date fields.</param>
        public override void Execute(int occurrenceNumber)
        {
            // This runs only when the admit category SystemValue is exactly "N"; the match is
            // case-sensitive, unlike the upper-cased checks elsewhere.
            if (Module.Fields["FK20306"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] == "N")
            {
                // The birth date is set to the admit date only when the admit date is valid and
                // the two differ. An invalid admit date leaves the birth date unchanged.
                if (CommonMethods.IsDate(Module.Fields["FK20302"].FieldElements[occurrenceNumber][ClassInterfaces.eFieldValueKey.Validate])
                    && (Module.Fields["FK20109"].FieldElements[occurrenceNumber][ClassInterfaces.eFieldValueKey.Validate]
                        != Module.Fields["FK20302"].FieldElements[occurrenceNumber][ClassInterfaces.eFieldValueKey.Validate]))
                {
                    Module.Fields["FK20109"].FieldElements[occurrenceNumber][ClassInterfaces.eFieldValueKey.Validate]
                        = Module.Fields["FK20302"].FieldElements[occurrenceNumber][ClassInterfaces.eFieldValueKey.Validate];
                }
                ClassInterfaces.IFieldElement refEntry = Module.Fields["FK20903"].FieldElements[1];
                // The entry code lookup runs only when the current code does not already start
                // with "54", so repeated calls leave an existing 54 entry unchanged.
                if (CommonMethods.Left(refEntry[ClassInterfaces.eFieldValueKey.System], 2) != "54")
                {
                    string filter = "54";
                    DataAccess.Cache.LookUps.CachedQuery query = new DataAccess.Cache.LookUps.CachedQueryFactory().CreateQuery(refEntry, filter);
                    DataAccess.Cache.LookUps.ICachedLookUpRow foundRow = DataAccess.Cache.LookUps.CachedLookUps.GetInstance().FindByValidationCode(query);
                    // The found row is cast to a record-id row and its id is stored, not the code
                    // text; the code assumes the lookup finds a row for "54".
                    refEntry[ClassInterfaces.eFieldValueKey.Validate] = ((DataAccess.Cache.LookUps.ICachedRecordIdRow)foundRow).RecordId.ToString();
                }
            }
        }
        #endregion // Methods
    }
}
