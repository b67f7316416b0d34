using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class reports under its own code "03 11 08 PE", and it checks ancillary fields FK10211
    /// through FK10214.
    /// </summary>
    public class DAD_PE_Ancillary_03_11_08 : cEdit
    {
        public DAD_PE_Ancillary_03_11_08(IModule module, bool externalOccurrence)
            : base(module, "03 11 08 PE", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.PE_Ancillary_03_11_08(messages, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10211"].FieldEdit(1), Module.Fields["FK10212"].FieldEdit(1), Module.Fields["FK10213"].FieldEdit(1), Module.Fields["FK10214"].FieldEdit(1));
        }
    }
}
