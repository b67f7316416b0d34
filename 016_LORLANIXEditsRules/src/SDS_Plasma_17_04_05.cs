/*
 * Runs edit 17 04 05 by passing field FK21811, read with FieldEdit(1), to Plasma_17_04_05 on the
 * fiscal-year edit-methods object. The occurrence number passed to Validate is not used, and a
 * null from Create means nothing is checked.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 17 04 05
    /// Edit Method: SDS_Plasma_17_04_05
    /// From 014 ValidateIf: FieldItem[3811] > 0
    /// </summary>
    public class SDS_Plasma_17_04_05 : cEdit
    {
        public SDS_Plasma_17_04_05(IModule module, bool externalOccurrence)
            : base(module, "17 04 05", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            DAD?.Plasma_17_04_05(messages, Module.Fields["FK21811"].FieldEdit(1));
        }
    }
}
