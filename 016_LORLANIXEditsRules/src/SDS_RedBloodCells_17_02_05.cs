/*
 * Runs edit 17 02 05 by passing field FK21803, read with FieldEdit(1), to RedBloodCells_17_02_05
 * on the fiscal-year edit-methods object. The occurrence number given to Validate is not used, and
 * a null from Create means no check runs.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 17 02 05
    /// Edit Method: SDS_RedBloodCells_17_02_05
    /// From 014 ValidateIf: FieldItem[3803] > 0
    /// </summary>
    public class SDS_RedBloodCells_17_02_05 : cEdit
    {
        public SDS_RedBloodCells_17_02_05(IModule module, bool externalOccurrence)
            : base(module, "17 02 05", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            DAD?.RedBloodCells_17_02_05(messages, Module.Fields["FK21803"].FieldEdit(1));
        }
    }
}
