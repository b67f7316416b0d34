/*
 * Two checks on the FK20107 value under "03 05 16" and "03 05 05". Both run through the
 * fiscal-year method set from DAD_EditMethodFactory and are skipped when that set is null.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class SDS_ProvinceIssuingHCN_03_05_16 : cEdit
    {
        public SDS_ProvinceIssuingHCN_03_05_16(IModule module, bool externalOccurrence)
            : base(module, "03 05 16", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProvinceIssuingHCN_03_05_16(messages, Module.Fields["FK20107"].FieldEdit(1));
        }
    }

    public class SDS_ProvinceIssuingHCN_03_05_05 : cEdit
    {
        public SDS_ProvinceIssuingHCN_03_05_05(IModule module, bool externalOccurrence)
            : base(module, "03 05 05", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 03 05 05 also passes FK20014 after FK20107, so its rule can relate the two values.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProvinceIssuingHCN_03_05_05(messages, Module.Fields["FK20107"].FieldEdit(1), Module.Fields["FK20014"].FieldEdit(1));
        }
    }
}
