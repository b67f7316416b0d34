/*
 * Runs edit "03 11 05B NB". It reads the same ten fields as the 03 11 05 NB edit, FK10014 then
 * FK10211 to FK10219, but calls NB_Ancillary_03_11_05B on the fiscal year's rule set from
 * DAD_EditMethodFactory, with findings added to messages.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NB_Ancillary_03_11_05B
    /// </summary>
    public class DAD_NB_Ancillary_03_11_05B : cEdit
    {
        /// <summary>
        /// DAD_NB_Ancillary_03_11_05B
        /// </summary>
        public DAD_NB_Ancillary_03_11_05B(IModule module, bool externalOccurrence)
            : base(module, "03 11 05B NB", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Each field is fetched by key from Module.Fields at call time, and only after the
            // factory has returned a non-null rule set.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NB_Ancillary_03_11_05B(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10211"].FieldEdit(1),
                Module.Fields["FK10212"].FieldEdit(1),
                Module.Fields["FK10213"].FieldEdit(1),
                Module.Fields["FK10214"].FieldEdit(1),
                Module.Fields["FK10215"].FieldEdit(1),
                Module.Fields["FK10216"].FieldEdit(1),
                Module.Fields["FK10217"].FieldEdit(1),
                Module.Fields["FK10218"].FieldEdit(1),
                Module.Fields["FK10219"].FieldEdit(1)
            );
        }
    }
}
