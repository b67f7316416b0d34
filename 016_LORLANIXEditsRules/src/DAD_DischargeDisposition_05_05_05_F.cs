/*
 * Edit 05 05 05F takes the same arguments as 05 05 05E, in the same order, FK10405 then FK11104.
 * It dispatches them to DischargeDisposition_05_05_05_F.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DischargeDisposition_05_05_05_F : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false here, unlike in the 05 05 05E edit.
        /// </summary>
        public DAD_DischargeDisposition_05_05_05_F(IModule module, bool externalOccurrence = false)
            : base(module, "05 05 05F", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DischargeDisposition_05_05_05_F(
                    messages,
                    Module.Fields["FK10405"].FieldEdit(1),
                    Module.Fields["FK11104"].FieldEdits());
        }
    }
}
