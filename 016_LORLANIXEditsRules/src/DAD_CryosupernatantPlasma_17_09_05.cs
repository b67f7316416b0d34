using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using EdInterface = LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The administration of this blood component is reported exclusively in field 17.18.02.
    /// If field 17.18.02 does not EQUAL [MD-4112], then field 17.09.05 must not EQUAL [MA-4045] or [MA-4046] or [MA-4047].
    /// </summary>
    public class DAD_CryosupernatantPlasma_17_09_05 : cEdit
    {
        /// <summary>
        /// Registers this check under edit code "17 09 05".
        /// </summary>
        public DAD_CryosupernatantPlasma_17_09_05(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "17 09 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Passes only occurrence 1 of FK11828. When no rule set exists for the fiscal year,
            // Create returns null and the check is skipped.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CryosupernatantPlasma_17_09_05(messages, Module.Fields["FK11828"].FieldEdit(1));
        }
    }
}
