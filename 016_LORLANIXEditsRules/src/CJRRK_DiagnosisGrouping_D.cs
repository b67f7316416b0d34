using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 21d: Diagnosis Grouping 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_DiagnosisGrouping_D : cEdit
    {
        public CJRRK_DiagnosisGrouping_D (IModule module, bool externalOccurrence) : base(module, "21d", externalOccurrence) { }
        /// <summary>
        /// Diagnosis Grouping: blank or not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Takes the same two fields as edit 21c through rule 21_4. Nothing runs when the
            // factory returns null for the record's fiscal year.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisGrouping_21_4(messages, Module.Fields["FK50126"].FieldEdit(), Module.Fields["FK50124"].FieldEdit());
        }
    }
}
