/*
 * Defines edit "04 13 01". Validate hands FK20309 alone to DatePatientLeftED_04_13_01 on the
 * object the factory returns for the record's FiscalYear.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DatePatientLeftED_04_13_01 : cEdit
{
    public SDS_DatePatientLeftED_04_13_01(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 13 01", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // When the factory has no object for that FiscalYear, ?. skips the call.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DatePatientLeftED_04_13_01(
            messages,
            Module.Fields["FK20309"].FieldEdit(1)
        );
    }
}
