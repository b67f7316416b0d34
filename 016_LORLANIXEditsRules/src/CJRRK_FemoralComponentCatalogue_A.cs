/*
 * Runs edit 25a on one occurrence: the record's fiscal year selects an edit-method set, which
 * receives the messages, the occurrence number and every FieldEdits entry of FK51006.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 25a: Femoral Component Catalogue 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_FemoralComponentCatalogue_A : cEdit
    {
        public CJRRK_FemoralComponentCatalogue_A (IModule module, bool externalOccurrence) : base(module, "25a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result skips the check, so nothing is reported.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentCatalogue_25_1(messages, occurrenceNumber, Module.Fields["FK51006"].FieldEdits());
        }
    }
}
