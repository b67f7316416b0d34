using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using EdInterface = LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The administration of this blood  product is reported exclusively in field 17.18.02.
    /// If field 17.18.02 does not EQUAL [MD-4112], then field 17.12.05 must not EQUAL [MA-4054] or [MA-4055] or [MA-4056].
    /// </summary>
    public class DAD_ProthrombinComplexConcentrate_PCC_17_12_05 : cEdit
    {
        /// <summary>
        /// Registers this check under edit code "17 12 05".
        /// </summary>
        public DAD_ProthrombinComplexConcentrate_PCC_17_12_05(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "17 12 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Passes only occurrence 1 of FK11840. When the record's fiscal year has no rule set,
            // the ?. makes this check a no-op.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProthrombinComplexConcentrate_PCC_17_12_05(messages, Module.Fields["FK11840"].FieldEdit(1));
        }
    }
}
