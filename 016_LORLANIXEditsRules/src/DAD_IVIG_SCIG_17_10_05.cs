using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using EdInterface = LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The administration of this blood product is reported exclusively in field 17.18.02.
    /// If field 17.18.02 does not EQUAL [MD-4112], then field 17.10.05 must not EQUAL [MA-4048] or [MA-4049] or [MA-4050].
    /// </summary>
    public class DAD_IVIG_SCIG_17_10_05 : cEdit
    {
        /// <summary>
        /// Registers this check under edit code "17 10 05".
        /// </summary>
        public DAD_IVIG_SCIG_17_10_05(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "17 10 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Passes only occurrence 1 of FK11832. When the fiscal year has no rule set, the ?.
            // skips the check silently.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.IVIG_SCIG_17_10_05(messages, Module.Fields["FK11832"].FieldEdit(1));
        }
    }
}
