using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 20f: Type of Primary Procedure 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_TypeOfPrimaryProcedure_F : cEdit
    {
        public CJRRK_TypeOfPrimaryProcedure_F (IModule module, bool externalOccurrence) : base(module, "20f", externalOccurrence) { }
        /// <summary>
        /// Type of Primary Procedure - blank or not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Pairs FK50125 with FK51304 through rule 20_7. Edit 20g passes the same fields to
            // rule 20_8, so the two are told apart only by rule.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_7(messages, Module.Fields["FK50125"].FieldEdit(), Module.Fields["FK51304"].FieldEdit());
        }
    }
}
