/*
 * Validates the chest-compressions field by calling the matching method of the fiscal-year rule
 * set and including its result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_ChestCompressions : cState
    {
        public MADE_DAD_ChestCompressions(IModule module, bool externalOccurrence)
            : base(module, "FK12111", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The arguments are the same five that MADE_DAD_BagVentilation passes, ending with the
            // FK12105 edit owned by MADE_DAD_RoutineCare.
            stateResults
                .Include(stateMethods?.MADE_ChestCompressions(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10602"].FieldEdit(), Module.Fields["FK10306"].FieldEdit(), Module.Fields["FK12105"].FieldEdit()));
        }
    }
}
