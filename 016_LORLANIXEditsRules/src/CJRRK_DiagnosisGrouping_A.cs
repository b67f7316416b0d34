using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 21a: Diagnosis Grouping 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_DiagnosisGrouping_A : cEdit
    {
        public CJRRK_DiagnosisGrouping_A (IModule module, bool externalOccurrence) : base(module, "21a", externalOccurrence) { }
        /// <summary>
        /// Diagnosis Grouping: blank or not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Diagnosis FK50126 is judged with FK50102 and the type of replacement FK50124.
            // Argument order matters, because the rule method receives these three fields by
            // position.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisGrouping_21_1(messages, Module.Fields["FK50126"].FieldEdit(), Module.Fields["FK50102"].FieldEdit(), Module.Fields["FK50124"].FieldEdit());
        }
    }
}
