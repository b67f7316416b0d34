/*
 * Runs the BirthDate edit: the record's fiscal year selects the state methods, which are given the
 * module's ID, and their result is added to the supplied state results.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_BirthDate : cState
    {
        //TRIGGER FK = FK100208

        public VALREFEN_BirthDate(IModule module, bool externalOccurrence) : base(module, FieldKeysVALREFEN.BirthDate, externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Delegate to the factory-created state methods class.
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Only ModuleID reaches the state method; a null factory result makes the
            // null-conditional call yield null for Include.
            stateResults.Include(stateMethods?.VALREFEN_BirthDate(Module.ModuleElement.ModuleID));
        }
    }
}
