using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using EdInterface = LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The administration of this blood component is reported exclusively in field 17.18.02.
    /// If field 17.18.02 does not EQUAL [MD-4112], then field 17.16.05 must not EQUAL [MA-4066] or [MA-4067] or [MA-4068].
    /// </summary>
    public class DAD_ProteinC_OtherFactors_17_16_05 : cEdit
    {
        /// <summary>
        /// Registers this check under edit code "17 16 05".
        /// </summary>
        public DAD_ProteinC_OtherFactors_17_16_05(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "17 16 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Passes only occurrence 1 of FK11856. When the record's fiscal year has no rule set,
            // no message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProteinC_OtherFactors_17_16_05(messages, Module.Fields["FK11856"].FieldEdit(1));
        }
    }
}
