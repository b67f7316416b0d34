/*
 * Runs edit "AB07 01 52". Its external-occurrence flag is optional and defaults to false. The
 * record's fiscal year selects a rule set from DAD_EditMethodFactory, and
 * AB_MainPatientService_07_01_52 receives FK10014, FK10306 and FK10903.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_AB_MainPatientService_07_01_52
    /// </summary>
    public class DAD_AB_MainPatientService_07_01_52 : cEdit
    {
        /// <summary>
        /// DAD_AB_MainPatientService_07_01_52
        /// </summary>
        public DAD_AB_MainPatientService_07_01_52(IModule module, bool externalOccurrence = false)
            : base(module, "AB07 01 52", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // A null rule set for the year leaves messages untouched, because ?. skips both the
            // call and its field lookups.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_MainPatientService_07_01_52(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1),
                Module.Fields["FK10903"].FieldEdit(1)
            );
        }
    }
}
