/*
 * Runs the "03 11 08 YT" edit by passing FK10014 and the four values FK10211 through FK10214 to
 * the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_YT_Ancillary_03_11_08 : cEdit
    {
        public DAD_YT_Ancillary_03_11_08(IModule module, bool externalOccurrence)
            : base(module, "03 11 08 YT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The five values are positional, so the rule's parameter order decides which field it
            // reads. A null rule object from the factory skips the check.
            editMethods?.YT_Ancillary_03_11_08(
                messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10211"].FieldEdit(1),
                Module.Fields["FK10212"].FieldEdit(1),
                Module.Fields["FK10213"].FieldEdit(1),
                Module.Fields["FK10214"].FieldEdit(1)
            );
        }
    }
}
