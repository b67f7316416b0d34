/*
 * Runs edit 17 01 05c by passing field FK21802, read with FieldEdit(1), to
 * TransfusionIndicator_17_01_05_C on the edit-methods object chosen by the record's fiscal year.
 * The occurrence number is ignored, and when Create returns null no check runs and no message is
 * added.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 17 01 05c
    /// Edit Method: SDS_TransfusionIndicator_17_01_05_C
    /// From 014 ValidateIf: FieldItem[3802] > 0
    /// </summary>
    public class SDS_TransfusionIndicator_17_01_05_C : cEdit
    {
        public SDS_TransfusionIndicator_17_01_05_C(IModule module, bool externalOccurrence)
            : base(module, "17 01 05c", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            DAD?.TransfusionIndicator_17_01_05_C(messages, Module.Fields["FK21802"].FieldEdit(1));
        }
    }
}
