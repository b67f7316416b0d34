using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using EdInterface = LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The administration of this blood acomponent is reported exclusively in field 17.18.02.
    /// If field 17.18.02 does not EQUAL [MD-4112], then field 17.13.05 must not EQUAL [MA-4057] or [MA-4058] or [MA-4059].
    /// </summary>
    public class DAD_AntiInhibitorCoagulant_FEIBA_17_13_05 : cEdit
    {
        /// <summary>
        /// Registers this check under edit code "17 13 05".
        /// </summary>
        public DAD_AntiInhibitorCoagulant_FEIBA_17_13_05(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "17 13 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Passes only the first occurrence of FK11844. When no rule set exists for the fiscal
            // year, the check is skipped.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AntiInhibitorCoagulant_FEIBA_17_13_05(messages, Module.Fields["FK11844"].FieldEdit(1));
        }
    }
}
