/*
 * Binds rule code DIN_Length and forwards the occurrence-level check to the fiscal-year edit
 * methods, exactly as MHRS_X70_DrugIdentificationNumber_Length does.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_DrugIdentificationNumber_Length : cEdit
{
    public MHRS_DrugIdentificationNumber_Length(IModule module, bool externalOccurrence) : base(
        module, "DIN_Length", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // occurrenceNumber is passed on so the factory method receives the occurrence being
        // validated.
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.X70_DrugIdentificationNumber_Length(messages, Module, occurrenceNumber);
    }

}
