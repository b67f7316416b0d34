/*
 * Evaluates the enable and require state of every location-transaction field when the transaction
 * type field FK2060002 is checked. Validate asks the method factory for the rule set matching the
 * record's fiscal year. It then passes the first occurrence of FK2060002 to each of the 35 rules
 * and adds each returned result to stateResults in call order.
 */
namespace LORLANIX.EditsRules
{
    public class LOC_TransactionType : cState
    {
        /// <summary>
        /// Binds this state to field key FK2060002; externalOccurrence is passed straight to
        /// cState.
        /// </summary>
        public LOC_TransactionType(ClassInterfaces.IModule module, bool externalOccurrence) 
            : base(module, "FK2060002", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IStateResults stateResults)
        {
            // The rule set is chosen by fiscal year. If the factory returns null, each ?. call
            // below evaluates to null without running a rule, and that null is what Include
            // receives.
            LOC_StateMethodsBase stateMethods = EditsRules.LOC_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            
            // Each call reads occurrence 1 of FK2060002, whatever occurrenceNumber is. So all 35
            // results reflect one transaction type value.
            stateResults.Include(stateMethods?.LOC_TransactionType(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_LoanTransactionHeader(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_LoanLocation(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_LoanLocationType(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_LoanBorrower(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_LoanDate(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_LoanTime(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_LoanExpectReturnDate(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_PullTransactionHeader(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_PullListNumber(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_PullLocation(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_PullLocationType(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_PullBorrower(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_PullDate(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_PullTime(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_PullRequestPiority(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_ActualPullDate(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_ActualPullTime(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_PullExpectReturnDate(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_ReturnTransactionHeader(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_ReturnLocation(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_MassMoveTransactionHeader(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_MoveLocation(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_MoveDate(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_MoveTime(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_NewPermLocation(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_BoxNumber(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_RequestTransactionHeader(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_RequestLocation(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_RequestLocationType(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_RequestBorrower(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_RequestDate(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_RequestTime(Module.Fields["FK2060002"].FieldEdit(1)));
            stateResults.Include(stateMethods?.LOC_RequestPiority(Module.Fields["FK2060002"].FieldEdit(1)));
            // LOC_LoanHospital receives no field edit, so the transaction type value is not passed
            // to it.
            stateResults.Include(stateMethods?.LOC_LoanHospital());
        }
    }
}
