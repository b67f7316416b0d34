using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 20d: Type of Primary Procedure 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_TypeOfPrimaryProcedure_D : cEdit
    {
        public CJRRK_TypeOfPrimaryProcedure_D (IModule module, bool externalOccurrence) : base(module, "20d", externalOccurrence) { }
        /// <summary>
        /// Type of Primary Procedure blank or not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Pairs FK50125 with the single-value FK51004 field, which is also used by the femoral
            // manufacturer edits. Rule 20_5 compares the two.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_5(messages, Module.Fields["FK50125"].FieldEdit(), Module.Fields["FK51004"].FieldEdit());
        }
    }
}
