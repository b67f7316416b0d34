/*
 * Edit 05 04 05C forwards FieldEdit(1) of FK10404 and FK10405, in that order, to the fiscal-year
 * rule method. The occurrence number is ignored.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InstitutionTo_05_04_05_C : cEdit
    {
        /// <summary>
        /// Because externalOccurrence defaults to false, construction needs only the module.
        /// </summary>
        public DAD_InstitutionTo_05_04_05_C(IModule module, bool externalOccurrence = false)
            : base(module, "05 04 05C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .InstitutionTo_05_04_05_C(
                    messages,
                    Module.Fields["FK10404"].FieldEdit(1),
                    Module.Fields["FK10405"].FieldEdit(1));
        }
    }
}
