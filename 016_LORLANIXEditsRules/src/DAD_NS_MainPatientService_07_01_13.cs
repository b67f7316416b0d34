/*
 * Runs Nova Scotia main-patient-service edit 07 01 13 with three field values, on the method set
 * for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_MainPatientService_07_01_13 : cEdit
    {
        /// <summary>
        /// Callers may omit externalOccurrence, which then defaults to false.
        /// </summary>
        public DAD_NS_MainPatientService_07_01_13(IModule module, bool externalOccurrence = false)
                : base(module, "07 01 13 NS", externalOccurrence)    
        { }

        /// <summary>
        /// The arguments match edits 07 01 05 and 07 01 52; only the method called differs. A null
        /// from Create skips the call silently.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_MainPatientService_07_01_13(messages,
                                                            Module.Fields["FK10014"].FieldEdit(1),
                                                            Module.Fields["FK10903"].FieldEdit(1),
                                                            Module.Fields["FK10306"].FieldEdit(1));
    }
}
