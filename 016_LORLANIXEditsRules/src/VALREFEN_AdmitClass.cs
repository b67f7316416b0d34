/*
 * Runs the AdmitClass edit: the state methods matching the record's fiscal year check the module,
 * identified only by its ModuleID, and the result is added to the caller's results.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_AdmitClass : cState
    {
        //TRIGGER FK = FK100902

        public VALREFEN_AdmitClass(IModule module, bool externalOccurrence) : base(module, FieldKeysVALREFEN.AdmitClass, externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Delegate to the factory-created state methods class.
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Only the ID is passed, not the module; if the factory returns null, Include receives
            // null.
            stateResults.Include(stateMethods?.VALREFEN_AdmitClass(Module.ModuleElement.ModuleID));
        }
    }
}
