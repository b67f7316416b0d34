using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 21c: Diagnosis Grouping 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_DiagnosisGrouping_C : cEdit
    {
        public CJRRK_DiagnosisGrouping_C (IModule module, bool externalOccurrence) : base(module, "21c", externalOccurrence) { }
        /// <summary>
        /// Diagnosis Grouping: blank or not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Drops FK50102 and passes only diagnosis FK50126 and replacement type FK50124. This
            // edit cannot react to that field, unlike edits 21a and 21b.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisGrouping_21_3(messages, Module.Fields["FK50126"].FieldEdit(), Module.Fields["FK50124"].FieldEdit());
        }
    }
}
