using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 17a: Surgery Date 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_SurgeryDate_A : cEdit
    {
        public CJRRK_SurgeryDate_A (IModule module, bool externalOccurrence) : base(module, "17a", externalOccurrence) { }
        /// <summary>
        /// Surgery Date: missing or not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Surgery date FK50122 also feeds edit 12b. Here it is checked alone for being missing
            // or badly formed, under the fiscal year's rules.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SurgeryDate_17_1(messages, Module.Fields["FK50122"].FieldEdit());
        }
    }
}
