using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 20h: Type of Primary Procedure 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_TypeOfPrimaryProcedure_H : cEdit
    {
        public CJRRK_TypeOfPrimaryProcedure_H (IModule module, bool externalOccurrence) : base(module, "20h", externalOccurrence) { }
        /// <summary>
        /// Type of Primary Procedure - blank or not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same FK50125 and FK51104 fields as edit 20e, but it calls rule 20_9. Nothing runs
            // when the fiscal year has no rule set.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_9(messages, Module.Fields["FK50125"].FieldEdit(), Module.Fields["FK51104"].FieldEdit());
        }
    }
}
