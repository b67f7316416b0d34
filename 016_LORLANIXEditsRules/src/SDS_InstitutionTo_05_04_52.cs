/*
 * Defines edit "05 04 52". It passes FK20404 and FK20014, the same pair as 05 04 05b, to
 * InstitutionTo_05_04_52.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InstitutionTo_05_04_52 : cEdit
{
    public SDS_InstitutionTo_05_04_52(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "05 04 52", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // If Create returns null for the record's FiscalYear, the call is skipped.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.InstitutionTo_05_04_52(
            messages,
            Module.Fields["FK20404"].FieldEdit(1),
            Module.Fields["FK20014"].FieldEdit(1)
        );
    }
}
