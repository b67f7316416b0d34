/*
 * Defines edit "05 04 05b". Validate passes FK20404 and FK20014 to InstitutionTo_05_04_05_B.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InstitutionTo_05_04_05_B : cEdit
{
    public SDS_InstitutionTo_05_04_05_B(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "05 04 05b", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The record's FiscalYear selects the method object. If none is returned, nothing is
        // checked.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.InstitutionTo_05_04_05_B(
            messages,
            Module.Fields["FK20404"].FieldEdit(1),
            Module.Fields["FK20014"].FieldEdit(1)
        );
    }
}
