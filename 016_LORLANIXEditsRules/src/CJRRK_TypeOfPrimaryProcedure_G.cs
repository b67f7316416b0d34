using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 20g: Type of Primary Procedure 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_TypeOfPrimaryProcedure_G : cEdit
    {
        public CJRRK_TypeOfPrimaryProcedure_G (IModule module, bool externalOccurrence) : base(module, "20g", externalOccurrence) { }
        /// <summary>
        /// Type of Primary Procedure - blank or not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same FK50125 and FK51304 fields as edit 20f, but it calls rule 20_8. Keep both
            // classes when editing either one.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_8(messages, Module.Fields["FK50125"].FieldEdit(), Module.Fields["FK51304"].FieldEdit());
        }
    }
}
