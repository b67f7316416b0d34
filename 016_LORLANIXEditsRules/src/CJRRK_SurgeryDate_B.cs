using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 17b: Surgery Date 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_SurgeryDate_B : cEdit
    {
        public CJRRK_SurgeryDate_B (IModule module, bool externalOccurrence) : base(module, "17b", externalOccurrence) { }
        /// <summary>
        /// Inconsistent with type of surgery / max a patient time span
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Surgery date FK50122 is passed first and FK50103 second. Edit 17b calls rule 17_3,
            // so keep that order and numbering when changing it.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SurgeryDate_17_3(messages, Module.Fields["FK50122"].FieldEdit(), Module.Fields["FK50103"].FieldEdit());
        }
    }
}
