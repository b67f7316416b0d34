/*
 * Runs edit "10 00 53" on one module. Looks up the rule object for the record's fiscal year
 * through DAD_EditMethodFactory.Create, then passes it all edits of FK11104 and FK11105 and the
 * FieldEdit(1) of each of the seven fields FK11202 through FK11208.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_00_53 : cEdit {
    public DAD_DiagnosisCode_10_00_53(IModule module, bool externalOccurrence)
        : base(module, "10 00 53", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        if (ExternalOccurrence) occurrenceNumber = 0;

        // The null-conditional call means that if Create returns null for this fiscal year,
        // nothing runs, no message is added and none of the Module.Fields lookups in the argument
        // list are evaluated.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_00_53(
                messages,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits(),
                Module.Fields["FK11202"].FieldEdit(1),
                Module.Fields["FK11203"].FieldEdit(1),
                Module.Fields["FK11204"].FieldEdit(1),
                Module.Fields["FK11205"].FieldEdit(1),
                Module.Fields["FK11206"].FieldEdit(1),
                Module.Fields["FK11207"].FieldEdit(1),
                Module.Fields["FK11208"].FieldEdit(1));
    }
}
