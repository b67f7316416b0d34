/*
 * Runs Nova Scotia project-field edit 16 02 16 for one occurrence: the occurrence number is zeroed
 * for external occurrences, then passed with eight fields to the fiscal year's method set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_ProjectField1_16_02_16 : cEdit
    {
        public DAD_NS_ProjectField1_16_02_16(IModule module, bool externalOccurrence)
            : base(module, "16 02 16 NS", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages) 
        { 
            // An external-occurrence edit ignores the caller's occurrenceNumber and forwards 0, so
            // a call with 5 passes 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // After messages and the occurrence number come FK10014 and FK10903 through
            // FieldEdit(1), then FK11705, FK11726 to FK11729 and FK11703 through FieldEdits(). The
            // order must match the method's parameters. If Create returns null, none of the fields
            // is read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_ProjectField1_16_02_16(messages,
                                            occurrenceNumber,
                                            Module.Fields["FK10014"].FieldEdit(1),
                                            Module.Fields["FK10903"].FieldEdit(1),
                                            Module.Fields["FK11705"].FieldEdits(),
                                            Module.Fields["FK11726"].FieldEdits(),
                                            Module.Fields["FK11727"].FieldEdits(),
                                            Module.Fields["FK11728"].FieldEdits(),
                                            Module.Fields["FK11729"].FieldEdits(),
                                            Module.Fields["FK11703"].FieldEdits()
                    );
        }
    }
}
