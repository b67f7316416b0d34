using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Code (11 00 53): If there are multiple occurrences, each must be unique. This edit prevents duplicate occurrences preventing the upload file from loading.
    /// Error Number: 0
    /// MED A
    /// </summary>
    public class SDS_InterventionCode_11_00_53 : cEdit
    {
        /// <summary>
        /// The rule ID "11 00 53" goes to the base class. It identifies the intervention code
        /// uniqueness edit.
        /// </summary>
        public SDS_InterventionCode_11_00_53(IModule module, bool externalOccurrence) :
            base(module, "11 00 53", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if(ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The active scheme ID from the record settings and every occurrence of FK21309 are
            // passed. Passing all occurrences lets the edit compare occurrences with each other. A
            // null factory result for the fiscal year skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_00_53(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.ActiveSchemeID],
                Module.Fields["FK21309"].FieldEdits());
        }
    }
}
