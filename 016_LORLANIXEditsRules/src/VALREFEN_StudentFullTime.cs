/*
 * Runs the StudentFullTime edit, bound to StudentFullTimeA; state methods matched to the record's
 * fiscal year check the whole module, and the constructor defaults externalOccurrence to false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_StudentFullTime : cState
    {
        //TRIGGER FK = FK100617

        public VALREFEN_StudentFullTime(IModule module, bool externalOccurrence = false) : base(module, FieldKeysVALREFEN.StudentFullTimeA, externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Delegate to the factory-created state methods class.
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The fiscal year is looked up on each call; if the factory yields null, the
            // null-conditional call passes null to Include.
            stateResults.Include(stateMethods?.VALREFEN_StudentFullTime(Module));
        }
    }
}
