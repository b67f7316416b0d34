/*
 * Runs edit "03 11 05 NB" by passing FK10014 and FK10211 through FK10219, each read with
 * FieldEdit(1), to NB_Ancillary_03_11_05 on the rule set chosen from the record's fiscal year.
 * Findings are added to messages.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NB_Ancillary_03_11_05
    /// </summary>
    public class DAD_NB_Ancillary_03_11_05 : cEdit
    {
        /// <summary>
        /// DAD_NB_Ancillary_03_11_05
        /// </summary>
        public DAD_NB_Ancillary_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 NB", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The ten field values are positional and must stay in this order to match the
            // method's parameters. None of them is read if the factory returns null for the year.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NB_Ancillary_03_11_05(messages,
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
