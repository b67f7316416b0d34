/*
 * Defines edit "04 07 05". Validate sends the single field FK20307, read through FieldEdit(1), to
 * AdmitByAmbulance_04_07_05.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_AdmitByAmbulance_04_07_05 : cEdit
{
    public SDS_AdmitByAmbulance_04_07_05(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 07 05", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The method object is picked by the record's FiscalYear. A null result from Create makes
        // ?. skip the check.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.AdmitByAmbulance_04_07_05(
            messages,
            Module.Fields["FK20307"].FieldEdit(1)
        );
    }
}
