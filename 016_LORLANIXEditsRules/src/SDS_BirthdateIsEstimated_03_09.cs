/*
 * Two checks on the FK20113 value under codes "03 09 05a" and "03 09 05b". Each passes its
 * arguments to its method on the fiscal-year set from DAD_EditMethodFactory and does nothing if
 * that set is null.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class SDS_BirthdateIsEstimated_03_09_05_A : cEdit
    {
        public SDS_BirthdateIsEstimated_03_09_05_A(IModule module, bool externalOccurrence)
            : base(module, "03 09 05a", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BirthdateIsEstimated_03_09_05_A(messages, Module.Fields["FK20113"].FieldEdit(1));
        }
    }

    public class SDS_BirthdateIsEstimated_03_09_05_B : cEdit
    {
        public SDS_BirthdateIsEstimated_03_09_05_B(IModule module, bool externalOccurrence)
            : base(module, "03 09 05b", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The b variant also passes FK20109 after FK20113, so its rule can weigh the two
            // values together.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BirthdateIsEstimated_03_09_05_B(messages, Module.Fields["FK20113"].FieldEdit(1), Module.Fields["FK20109"].FieldEdit(1));
        }
    }
}
