/*
 * Runs edit 20b by passing the messages and the single values of FK50125 and FK50102 to
 * TypeOfPrimaryProcedure_20_3 on the fiscal year's edit-method set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 20b: Type of Primary Procedure 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_TypeOfPrimaryProcedure_B : cEdit
    {
        public CJRRK_TypeOfPrimaryProcedure_B (IModule module, bool externalOccurrence) : base(module, "20b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null for that fiscal year, no message is added.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_3(messages, Module.Fields["FK50125"].FieldEdit(), Module.Fields["FK50102"].FieldEdit());
        }
    }
}
