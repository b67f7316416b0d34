using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using EdInterface = LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The administration of this blood component is reported exclusively in field 17.18.02.
    /// If field 17.18.02 does not EQUAL [MD-4112], then field 17.08.05 must not EQUAL [MA-4030]or [MA-4031] or [MA-4032].
    /// </summary>     
    public class DAD_CryoprecipitatePlasma_17_08_05 : cEdit
    {
        /// <summary>
        /// Registers this check under edit code "17 08 05".
        /// </summary>
        public DAD_CryoprecipitatePlasma_17_08_05(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "17 08 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Passes only the first occurrence of FK11824. When the record's fiscal year has no
            // rule set, the ?. makes this check do nothing.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CryoprecipitatePlasma_17_08_05(messages, Module.Fields["FK11824"].FieldEdit(1));
        }
    }
}
