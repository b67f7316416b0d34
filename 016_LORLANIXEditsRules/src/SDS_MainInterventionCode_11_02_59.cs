using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Main Intervention Code (11 02 59): The main on-OR procedure is not null if all interventions are empty and intervention location is in an OR (07 05 22 - 24)
    /// Error Number: 30218
    /// MED A
    /// </summary>
    public class SDS_MainInterventionCode_11_02_59 : cEdit
    {
        /// <summary>
        /// The rule ID "11 02 59" goes to the base class.
        /// </summary>
        public SDS_MainInterventionCode_11_02_59(IModule module, bool externalOccurrence) :
            base(module, "11 02 59", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Only the first occurrences of FK21309, FK21104 and FK21312 are passed, so the check
            // concerns the main entry.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainInterventionCode_11_02_59(
                messages, 
                Module.Fields["FK21309"].FieldEdit(1), 
                Module.Fields["FK21104"].FieldEdit(1), 
                Module.Fields["FK21312"].FieldEdit(1));
        }
    }
}
