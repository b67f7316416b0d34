using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 20e: Type of Primary Procedure 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_TypeOfPrimaryProcedure_E : cEdit
    {
        public CJRRK_TypeOfPrimaryProcedure_E (IModule module, bool externalOccurrence) : base(module, "20e", externalOccurrence) { }
        /// <summary>
        /// Type of Primary Procedure - blank or not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Pairs FK50125 with FK51104 through rule 20_6. Edit 20h uses the same two fields with
            // a different rule, 20_9.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_6(messages, Module.Fields["FK50125"].FieldEdit(), Module.Fields["FK51104"].FieldEdit());
        }
    }
}
