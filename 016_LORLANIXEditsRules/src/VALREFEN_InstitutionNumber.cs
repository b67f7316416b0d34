/*
 * Runs the InstitutionNumber edit for a VALREFEN module; state methods chosen by the record's
 * fiscal year get the IsFileCreate field's FieldEdit(1) value plus the module's ID, and their
 * result joins the shared results.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_InstitutionNumber : cState
    {
        //TRIGGER FK = FK100104

        public VALREFEN_InstitutionNumber(IModule module, bool externalOccurrence) : base(module, FieldKeysVALREFEN.InstitutionNumber, externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Delegate to the factory-created state methods class.
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // This edit also reads a second field, IsFileCreate, so that field must be present in
            // Module.Fields; a null factory result hands null to Include.
            stateResults.Include(stateMethods?.VALREFEN_InstitutionNumber(Module.Fields[FieldKeysVALREFEN.IsFileCreate].FieldEdit(1), Module.ModuleElement.ModuleID));
        }
    }
}
