/*
 * Three anaesthetist edits share the cEdit pattern: each gives its edit code to the base
 * constructor and, when validated, forwards the FK11318 field edits to a rule method chosen by
 * fiscal year, adding FK11309 for 11 11 58 and 11 11 59. A null result from
 * DAD_EditMethodFactory.Create leaves messages untouched.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class DAD_Anaesthetist_11_11_05 : cEdit
    {
        public DAD_Anaesthetist_11_11_05(IModule module, bool externalOccurrence)
            : base(module, "11 11 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number is forwarded as received, whatever the ExternalOccurrence
            // flag.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.Anaesthetist_11_11_05(
                    messages, occurrenceNumber, Module.Fields["FK11318"].FieldEdits());
        }
    }

    public class DAD_Anaesthetist_11_11_58 : cEdit
    {
        public DAD_Anaesthetist_11_11_58(IModule module, bool externalOccurrence)
            : base(module, "11 11 58", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 11 11 58 and 11 11 59 receive identical arguments in identical order; any difference
            // in outcome lies in the rule methods they call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.Anaesthetist_11_11_58(
                    messages, occurrenceNumber, Module.Fields["FK11318"].FieldEdits(), Module.Fields["FK11309"].FieldEdits());
        }
    }

    public class DAD_Anaesthetist_11_11_59 : cEdit
    {
        public DAD_Anaesthetist_11_11_59(IModule module, bool externalOccurrence)
            : base(module, "11 11 59", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.Anaesthetist_11_11_59(
                    messages, occurrenceNumber, Module.Fields["FK11318"].FieldEdits(), Module.Fields["FK11309"].FieldEdits());
        }
    }
}
