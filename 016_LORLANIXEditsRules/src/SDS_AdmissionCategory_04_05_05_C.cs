/*
 * Defines edit "04 05 05c" on cEdit. On Validate it forwards fields FK20305 and FK20306, in that
 * order, to AdmissionCategory_04_05_05_C.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_AdmissionCategory_04_05_05_C : cEdit
{
    public SDS_AdmissionCategory_04_05_05_C(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 05 05c", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The record's FiscalYear decides which method object runs. If Create returns null, the ?.
        // operator skips the call and this edit checks nothing.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.AdmissionCategory_04_05_05_C(
            messages,
            Module.Fields["FK20305"].FieldEdit(1),
            Module.Fields["FK20306"].FieldEdit(1)
        );
    }
}
