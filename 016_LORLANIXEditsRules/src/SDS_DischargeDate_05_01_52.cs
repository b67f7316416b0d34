/*
 * Defines edit "05 01 52". Validate passes FK20402 and then FK20302 to DischargeDate_05_01_52.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DischargeDate_05_01_52 : cEdit
{
    public SDS_DischargeDate_05_01_52(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "05 01 52", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The FiscalYear selects the method object. A null result makes ?. skip the check.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DischargeDate_05_01_52(
            messages,
            Module.Fields["FK20402"].FieldEdit(1),
            Module.Fields["FK20302"].FieldEdit(1)
        );
    }
}
