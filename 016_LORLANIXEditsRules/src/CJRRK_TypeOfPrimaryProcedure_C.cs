/*
 * Runs edit 20c with the same two fields as edit 20b, FK50125 and FK50102, but through
 * TypeOfPrimaryProcedure_20_4 on the fiscal year's edit-method set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 20c: Type of Primary Procedure 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_TypeOfPrimaryProcedure_C : cEdit
    {
        public CJRRK_TypeOfPrimaryProcedure_C (IModule module, bool externalOccurrence) : base(module, "20c", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The null-conditional call leaves messages untouched when no edit-method set exists
            // for the fiscal year.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_4(messages, Module.Fields["FK50125"].FieldEdit(), Module.Fields["FK50102"].FieldEdit());
        }
    }
}
