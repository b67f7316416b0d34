/*
 * Runs Nova Scotia main-patient-service edit 07 01 52 with three field values, on the method set
 * chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_MainPatientService_07_01_52 : cEdit
    {
        /// <summary>
        /// externalOccurrence is optional here and defaults to false.
        /// </summary>
        public DAD_NS_MainPatientService_07_01_52(IModule module, bool externalOccurrence = false)
                : base (module, "07 01 52 NS", externalOccurrence)    
        { }

        /// <summary>
        /// FK10014, FK10903 and FK10306 go by position; if the factory has nothing for the fiscal
        /// year, the ?. skips the call and no message is added.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_MainPatientService_07_01_52(messages,
                                                            Module.Fields["FK10014"].FieldEdit(1),
                                                            Module.Fields["FK10903"].FieldEdit(1),
                                                            Module.Fields["FK10306"].FieldEdit(1));
    }
}
