using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 21b: Diagnosis Grouping 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_DiagnosisGrouping_B : cEdit
    {
        public CJRRK_DiagnosisGrouping_B (IModule module, bool externalOccurrence) : base(module, "21b", externalOccurrence) { }
        /// <summary>
        /// Diagnosis Grouping: blank or not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Takes the same three fields as edit 21a, in the same order, through rule 21_2. The
            // two edits differ only in which rule method they call.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisGrouping_21_2(messages, Module.Fields["FK50126"].FieldEdit(), Module.Fields["FK50102"].FieldEdit(), Module.Fields["FK50124"].FieldEdit());
        }
    }
}
