using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Episode Start Date (11 01 19 A): Episode start date not before institution start date (date at which the institution provider number is in effect
    /// Error Number: 20134
    /// MED A
    /// </summary>
    public class SDS_EpisodeStartDate_11_01_19_A : cEdit
    {
        /// <summary>
        /// The rule ID uses a lowercase suffix, "11 01 19a", although the class name ends in _A.
        /// The string is what identifies the rule.
        /// </summary>
        public SDS_EpisodeStartDate_11_01_19_A(IModule module, bool externalOccurrence) :
            base(module, "11 01 19a", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence the index is forced to 0 before being passed. The edit
            // therefore sees 0 rather than the caller's occurrence number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Every occurrence of FK21304 is checked against only the first occurrence of FK20109.
            // Without an edit set for the fiscal year, nothing runs.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                EpisodeStartDate_11_01_19_A(messages, occurrenceNumber, Module.Fields["FK21304"].FieldEdits(),Module.Fields["FK20109"].FieldEdit(1));
        }
    }
}
