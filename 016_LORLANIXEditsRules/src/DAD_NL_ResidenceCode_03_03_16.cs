/*
 * Edit "03 03 16 NL" passes FK10014 and FK10105 to the edit methods for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_ResidenceCode_03_03_16 : cEdit
    {
        public DAD_NL_ResidenceCode_03_03_16(IModule module, bool externalOccurrence)
            : base(module, "03 03 16 NL", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // occurrenceNumber is ignored, and nothing runs when Create returns null.
            mod?.NL_ResidenceCode_03_03_16(messages, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10105"].FieldEdit(1));
        }
    }
}
