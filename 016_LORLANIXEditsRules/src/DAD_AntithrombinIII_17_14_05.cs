using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using EdInterface = LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The administration of this blood product is reported exclusively in field 17.18.02.
    /// If field 17.18.02 does not EQUAL [MD-4112], then field 17.14.05 must not EQUAL [MA-4060] or [MA-4061] or [MA-4062].
    /// </summary>
    public class DAD_AntithrombinIII_17_14_05 : cEdit
    {
        /// <summary>
        /// Registers this check under edit code "17 14 05".
        /// </summary>
        public DAD_AntithrombinIII_17_14_05(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "17 14 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Passes only occurrence 1 of FK11848. When the fiscal year has no rule set, Create
            // returns null and nothing is validated.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AntithrombinIII_17_14_05(messages, Module.Fields["FK11848"].FieldEdit(1));
        }
    }
}
