namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This function is the BASE for defaulting Residence Codes among any and all datasets
    /// It is based on CACTIE logic only.
    /// If the patient IS consider to be a CANADIAN RESIDENT, the residence code will be a value contained
    /// in the Residence Code Lookup but has a "special" structure.  Therefore, a FLAG exits that can be used during
    /// reporting SOLELY TO IDENTIFY THAT the patient is deemed to be a CANADIAN RESIDENT or TEMPORARY RESIDENT.
    /// The reporting function that uses the flag to identify the patient will be required tom determine the residence
    /// code value to be used when sending data to CACTIE
    /// 
    /// This function uses the last occurrence of the Health Card Province Code field.
    /// The default residence code is the value in the logic table where Jurisdiction Code equals Health Card Province Code.
    /// If no match is found or Health Card Province Code is blank, the value used is the logic table default where
    /// Jurisdiction Code is Null for that Facility at that point in the Fiscal Year.
    ///
    /// FC[#cDefRescode/ Rescode]
    /// This function is used by all datasets.  Therefore, when customizing new datasets.  This default function
    /// need not be eliminated and replaced with another.
    /// This function can also be called for other reasons, such as when generating an SDS submission and the
    /// Residence Status Flag field is 0, then call this function to determine what the resident code should be BUT
    /// do not update the Account when calling for this reason.
    ///
    /// $133-Under 'Lookup Tables for Special Data Collection' in Fastrak for SDS4, the table name for "Residence Codes" 
    /// was LUTablesRescode. Now, the custom lookup table name in Fastrak for SDS5 is 
    /// LUTablesRescodeJurisConv to make it easier to distinguish where it is being used.
    ///
    /// This function replaces this Fastrak function: cRescode_Default#0
    /// This has been coded in C#.
    /// </summary>
    public class SDS_DefaultResidenceCode : cFunction
    {
        #region " Constructors"
        /// <summary>
        /// Base class has the module 
        /// </summary>
        /// <param name="module">The module with an active demographic data reference</param>
        public SDS_DefaultResidenceCode(ClassInterfaces.IModule module)
            : base(module, "SDS_ResCode_Default")
        {
        }
        #endregion // Constructors

        #region " Methods" // ----------------------------------------------------------------------------------
        /// <summary>
        /// This function default the residence code based on information given in the account.
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence of the field whose values are used and updated.</param>
        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 or less does nothing, so this call never writes to a whole-field
            // default.
            if (occurrenceNumber > 0)
            {
                long rescode;
                // The lookup uses the province SystemValue from FK20104, not its validated text,
                // and the record search date formatted yyyy/MM/dd, so the result depends on the
                // point in the fiscal year.
                rescode = cDefaultResidenceCode.Execute(Module.Fields["FK20104"].FieldElements[occurrenceNumber][ClassInterfaces.eFieldValueKey.System],
                    Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
                // A result of 0 or less means no code was found; the current residence code is
                // then kept rather than cleared.
                if (rescode > 0 && Module.Fields["FK20105"].FieldElements[occurrenceNumber][ClassInterfaces.eFieldValueKey.Validate] != rescode.ToString())
                {
                    Module.Fields["FK20105"].FieldElements[occurrenceNumber][ClassInterfaces.eFieldValueKey.Validate] = rescode.ToString();
                }
            }
        }
        #endregion // Methods
    }
}
