using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using EdInterface = LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The administration of this blood product is reported exclusively in field 17.18.02.
    /// If field 17.18.02 does not EQUAL [MD-4112], then field 17.15.05 must not EQUAL [MA-4063] or [MA-4064] or [MA-4065].
    /// </summary>
    public class DAD_C1Inhibitor_17_15_05 : cEdit
    {
        /// <summary>
        /// Registers this check under edit code "17 15 05".
        /// </summary>
        public DAD_C1Inhibitor_17_15_05(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "17 15 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Passes only the first occurrence of FK11852. When no rule set exists, the ?. skips
            // the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.C1Inhibitor_17_15_05(messages, Module.Fields["FK11852"].FieldEdit(1));
        }
    }
}
