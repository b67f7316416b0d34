/*
 * Defines edit "04 13 19a". Validate passes FK20309 and FK20302 to DatePatientLeftED_04_13_19_A.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DatePatientLeftED_04_13_19_A : cEdit
{
    public SDS_DatePatientLeftED_04_13_19_A(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 13 19a", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The implementation depends on the record's FiscalYear. When none is returned, ?. makes
        // Validate a no-op.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DatePatientLeftED_04_13_19_A(
            messages,
            Module.Fields["FK20309"].FieldEdit(1),
            Module.Fields["FK20302"].FieldEdit(1)
        );
    }
}
