/*
 * Defines edit "05 04 21". Validate sends FK20404 alone to InstitutionTo_05_04_21.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InstitutionTo_05_04_21 : cEdit
{
    public SDS_InstitutionTo_05_04_21(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "05 04 21", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null result from the FiscalYear factory makes ?. skip the check.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.InstitutionTo_05_04_21(
            messages,
            Module.Fields["FK20404"].FieldEdit(1)
        );
    }
}
