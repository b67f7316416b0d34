/*
 * Runs edit 20a through the edit-method set chosen by the record's fiscal year, giving it the
 * single values of FK50125 and FK50124 so both are checked in one call.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 20a: Type of Primary Procedure 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_TypeOfPrimaryProcedure_A : cEdit
    {
        public CJRRK_TypeOfPrimaryProcedure_A (IModule module, bool externalOccurrence) : base(module, "20a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Skipped when the factory returns null.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_1(messages, Module.Fields["FK50125"].FieldEdit(), Module.Fields["FK50124"].FieldEdit());
        }
    }
}
