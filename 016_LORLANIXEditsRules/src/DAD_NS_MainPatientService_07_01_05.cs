/*
 * Runs Nova Scotia main-patient-service edit 07 01 05 with three field values, on the method set
 * chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_MainPatientService_07_01_05 : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, so callers may leave it out.
        /// </summary>
        public DAD_NS_MainPatientService_07_01_05(IModule module, bool externalOccurrence = false)
                : base (module, "07 01 05 NS", externalOccurrence)    
        { }

        /// <summary>
        /// The arguments are FK10014, FK10903 and FK10306, in that order; when Create returns null,
        /// no field is read and no message is added.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_MainPatientService_07_01_05(messages,
                                                            Module.Fields["FK10014"].FieldEdit(1),
                                                            Module.Fields["FK10903"].FieldEdit(1),
                                                            Module.Fields["FK10306"].FieldEdit(1));
    }
}
