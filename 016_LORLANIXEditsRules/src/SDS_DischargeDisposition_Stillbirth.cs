/*
 * Unlike the numbered edits, this one passes the word "DischargeDisposition_Stillbirth" to cEdit
 * as its code. Validate forwards FK20405 and FK20306 to the method of that name.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DischargeDisposition_Stillbirth : cEdit
{
    public SDS_DischargeDisposition_Stillbirth(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "DischargeDisposition_Stillbirth", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The method object comes from the record's FiscalYear. A null from Create skips the
        // check.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DischargeDisposition_Stillbirth(
            messages,
            Module.Fields["FK20405"].FieldEdit(1),
            Module.Fields["FK20306"].FieldEdit(1)
        );
    }
}
