/*
 * Out-of-hospital institution number edits on the FK11321 field, each handing its check to the
 * rule set that DAD_EditMethodFactory.Create returns for the record's fiscal year. Three input
 * shapes appear. 11 14 05a, 11 14 05b and 11 14 52 pair the FK11321 collection with the single
 * FK10014 entry from FieldEdit(1). 11 14 16 and 11 14 05c add the FK11304 and FK11320 collections,
 * and 11 14 05d adds FK11304 alone. Only 11 14 05a and 11 14 05b set the occurrence number to 0
 * for an external occurrence.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class DAD_OOHInstitutionNumber_11_14_05_A : cEdit
    {
        public DAD_OOHInstitutionNumber_11_14_05_A(IModule module, bool externalOccurrence)
            : base(module, "11 14 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence the rule is given occurrence 0 in place of the number
            // passed in; the caller's own variable stays as it was, because the int is passed by
            // value.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The rule sees the whole FK11321 collection but just one FK10014 entry, and neither
            // lookup runs when Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.OOHInstitutionNumber_11_14_05_A(
                    messages, occurrenceNumber, Module.Fields["FK11321"].FieldEdits(), Module.Fields["FK10014"].FieldEdit(1));
        }
    }

    public class DAD_OOHInstitutionNumber_11_14_05_B : cEdit
    {
        public DAD_OOHInstitutionNumber_11_14_05_B(IModule module, bool externalOccurrence)
            : base(module, "11 14 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // 11 14 05b takes the same inputs as 11 14 05a, after the same reset.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.OOHInstitutionNumber_11_14_05_B(
                    messages, occurrenceNumber, Module.Fields["FK11321"].FieldEdits(), Module.Fields["FK10014"].FieldEdit(1));
        }
    }

    public class DAD_OOHInstitutionNumber_11_14_16 : cEdit
    {
        public DAD_OOHInstitutionNumber_11_14_16(IModule module, bool externalOccurrence)
            : base(module, "11 14 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 11 14 16 and 11 14 05c send FK11321, FK11304 and FK11320 in the same order; the rule
            // methods they call are the only difference.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.OOHInstitutionNumber_11_14_16(
                    messages, occurrenceNumber, Module.Fields["FK11321"].FieldEdits(), Module.Fields["FK11304"].FieldEdits(),
                    Module.Fields["FK11320"].FieldEdits());
        }
    }

    public class DAD_OOHInstitutionNumber_11_14_05_C : cEdit
    {
        public DAD_OOHInstitutionNumber_11_14_05_C(IModule module, bool externalOccurrence)
            : base(module, "11 14 05c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.OOHInstitutionNumber_11_14_05_C(
                    messages, occurrenceNumber, Module.Fields["FK11321"].FieldEdits(), Module.Fields["FK11304"].FieldEdits(),
                    Module.Fields["FK11320"].FieldEdits());
        }
    }

    public class DAD_OOHInstitutionNumber_11_14_05_D : cEdit
    {
        public DAD_OOHInstitutionNumber_11_14_05_D(IModule module, bool externalOccurrence)
            : base(module, "11 14 05d", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 11 14 05d passes only the FK11321 and FK11304 collections, with the occurrence
            // number unchanged.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.OOHInstitutionNumber_11_14_05_D(
                    messages, occurrenceNumber, Module.Fields["FK11321"].FieldEdits(),
                    Module.Fields["FK11304"].FieldEdits());
        }
    }

    public class DAD_OOHInstitutionNumber_11_14_52 : cEdit
    {
        public DAD_OOHInstitutionNumber_11_14_52(IModule module, bool externalOccurrence)
            : base(module, "11 14 52", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 11 14 52 uses the inputs of 11 14 05a but forwards the occurrence number as
            // received, even for an external occurrence.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.OOHInstitutionNumber_11_14_52(
                    messages, occurrenceNumber, Module.Fields["FK11321"].FieldEdits(), Module.Fields["FK10014"].FieldEdit(1));
        }
    }


}
