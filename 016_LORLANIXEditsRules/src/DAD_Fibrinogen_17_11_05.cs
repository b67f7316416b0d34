using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using EdInterface = LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The administration of this blood infraction product is reported exclusively in field 17.18.02.
    /// If field 17.18.02 does not EQUAL [MD-4112], then field 17.11.05 must not EQUAL [MA-4051] or [MA-4052] or [MA-4053].
    /// </summary>
    public class DAD_Fibrinogen_17_11_05 : cEdit
    {
        /// <summary>
        /// Registers this check under edit code "17 11 05".
        /// </summary>
        public DAD_Fibrinogen_17_11_05(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "17 11 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Passes only the first occurrence of FK11836. When Create returns null for the fiscal
            // year, no message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Fibrinogen_17_11_05(messages, Module.Fields["FK11836"].FieldEdit(1));
        }
    }
}
