/*
 * Binds rule code DIN_Length and forwards the occurrence-level check to the fiscal-year edit
 * methods, matching MHRS_DrugIdentificationNumber_Length in both code and target method.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_X70_DrugIdentificationNumber_Length : cEdit
{
    public MHRS_X70_DrugIdentificationNumber_Length(IModule module, bool externalOccurrence) : base(
        module, "DIN_Length", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // occurrenceNumber is passed on with messages and Module; a null factory result skips the
        // call.
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.X70_DrugIdentificationNumber_Length(messages, Module, occurrenceNumber);
    }

}
