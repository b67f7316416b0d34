/*
 * A single check under code "03 03 05" that passes the FK20105 value to ResidenceCode_03_03_05 on
 * the fiscal-year method set from DAD_EditMethodFactory, doing nothing when that set is null.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class SDS_ResidenceCode_03_03_05 : cEdit
    {
        public SDS_ResidenceCode_03_03_05(IModule module, bool externalOccurrence)
            : base(module, "03 03 05", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResidenceCode_03_03_05(messages, Module.Fields["FK20105"].FieldEdit(1));
        }
    }
}
