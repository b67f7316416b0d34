/*
 * Edit "04 08 05a" sends FK10308 alone to ReadmissionCode_04_08_05_A of the rule set for the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    public class DAD_ReadmissionCode_04_08_05_A : cEdit
    {
        public DAD_ReadmissionCode_04_08_05_A(IModule module, bool externalOccurrence = false) : base(module, "04 08 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Edits "04 08 05b" and "04 08 05c" add FK10306 after this same field.
            factory?.ReadmissionCode_04_08_05_A(messages,
             Module.Fields["FK10308"].FieldEdit(1)
             );
        }

    }
}
