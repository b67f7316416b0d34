using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 20i: Type of Primary Procedure 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_TypeOfPrimaryProcedure_I : cEdit
    {
        public CJRRK_TypeOfPrimaryProcedure_I (IModule module, bool externalOccurrence) : base(module, "20i", externalOccurrence) { }
        /// <summary>
        /// Type of Primary Procedure - blank or not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Pairs FK50125 with FK51204 through rule 20_10. A null rule set for the record's
            // fiscal year leaves this edit silent.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_10(messages, Module.Fields["FK50125"].FieldEdit(), Module.Fields["FK51204"].FieldEdit());
        }
    }
}
