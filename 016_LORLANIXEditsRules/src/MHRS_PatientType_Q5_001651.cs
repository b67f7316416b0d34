/*
 * Runs edit Q5_001651 by passing the messages collection and module to the edit methods chosen for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_PatientType_Q5_001651 : cEdit
    {
        public MHRS_PatientType_Q5_001651(IModule module, bool externalOccurrence)
            : base(module, "Q5_001651", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the factory returns null for the year, the edit does nothing.
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientType_Q5_001651(messages, Module);
        }
    }
}
