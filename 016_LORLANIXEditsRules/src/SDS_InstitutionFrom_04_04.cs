/*
 * Five checks on the FK20304 value under "04 04" codes, each calling its method on the fiscal-year
 * set from DAD_EditMethodFactory and skipping the check if no set is returned. The second argument
 * varies: FK20306 for 04 04 51, FK20014 for 04 04 52 and 04 04 05, FK20903 for 04 04 53, and none
 * for 04 04 21.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class SDS_InstitutionFrom_04_04_51 : cEdit
    {
        public SDS_InstitutionFrom_04_04_51(IModule module, bool externalOccurrence)
            : base(module, "04 04 51", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK20306 is the same field the gender, birth-date and admit-date checks pair with
            // their own values.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionFrom_04_04_51(messages, Module.Fields["FK20304"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));
        }
    }

    public class SDS_InstitutionFrom_04_04_52 : cEdit
    {
        public SDS_InstitutionFrom_04_04_52(IModule module, bool externalOccurrence)
            : base(module, "04 04 52", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 04 04 52 and 04 04 05 pass the same two fields in the same order; only the factory
            // method and the code differ.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionFrom_04_04_52(messages, Module.Fields["FK20304"].FieldEdit(1), Module.Fields["FK20014"].FieldEdit(1));
        }
    }

    public class SDS_InstitutionFrom_04_04_05 : cEdit
    {
        public SDS_InstitutionFrom_04_04_05(IModule module, bool externalOccurrence)
            : base(module, "04 04 05", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionFrom_04_04_05(messages, Module.Fields["FK20304"].FieldEdit(1), Module.Fields["FK20014"].FieldEdit(1));
        }
    }

    public class SDS_InstitutionFrom_04_04_53 : cEdit
    {
        public SDS_InstitutionFrom_04_04_53(IModule module, bool externalOccurrence)
            : base(module, "04 04 53", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 04 04 53 is the only check among these classes that reads FK20903.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionFrom_04_04_53(messages, Module.Fields["FK20304"].FieldEdit(1), Module.Fields["FK20903"].FieldEdit(1));
        }
    }

    public class SDS_InstitutionFrom_04_04_21 : cEdit
    {
        public SDS_InstitutionFrom_04_04_21(IModule module, bool externalOccurrence)
            : base(module, "04 04 21", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 04 04 21 reads FK20304 alone, so its rule depends on no other field.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionFrom_04_04_21(messages, Module.Fields["FK20304"].FieldEdit(1));
        }
    }
}
