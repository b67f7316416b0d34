/*
 * Declares the full set of location-transaction field rules as abstract methods, so each concrete
 * rule set must supply every field's enabled flag and status. Thirty-four rules take the
 * transaction type field edit as input, and LOC_LoanHospital takes none.
 * LOC_TransactionType.Validate gets an instance from the method factory and calls each rule
 * through this type. A new abstract rule must be implemented in every subclass, and its result
 * reaches stateResults only if Validate also calls it.
 */
namespace LORLANIX.EditsRules
{
    public abstract class LOC_StateMethodsBase
    {
        /// <summary>
        /// Each rule returns an IStateResult for one field key. The argument is always the
        /// transaction type field's edit, not the edit of the field whose state is returned.
        /// </summary>
        public abstract ClassInterfaces.IStateResult LOC_TransactionType(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_LoanTransactionHeader(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_LoanLocation(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_LoanLocationType(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_LoanBorrower(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_LoanDate(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_LoanTime(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_LoanExpectReturnDate(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_PullTransactionHeader(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_PullListNumber(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_PullLocation(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_PullLocationType(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_PullBorrower(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_PullDate(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_PullTime(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_PullRequestPiority(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_ActualPullDate(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_ActualPullTime(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_PullExpectReturnDate(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_ReturnTransactionHeader(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_ReturnLocation(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_MassMoveTransactionHeader(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_MoveLocation(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_MoveDate(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_MoveTime(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_NewPermLocation(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_BoxNumber(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_RequestTransactionHeader(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_RequestLocation(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_RequestLocationType(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_RequestBorrower(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_RequestDate(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_RequestTime(ClassInterfaces.IFieldEdit transactionType);

        public abstract ClassInterfaces.IStateResult LOC_RequestPiority(ClassInterfaces.IFieldEdit transactionType);

        /// <summary>
        /// The only rule with no parameter, so it gets no field edit to base its result on.
        /// </summary>
        public abstract ClassInterfaces.IStateResult LOC_LoanHospital();

        /// <summary>
        /// Internal constructor: an abstract class with no other constructor can only be subclassed
        /// within this assembly.
        /// </summary>
        internal LOC_StateMethodsBase()
        {
        }

        /// <summary>
        /// Overridable helper that builds a result for any key and occurrence with status None and
        /// false as the last argument. The 2014 rules construct cStateResult directly rather than
        /// calling it.
        /// </summary>
        protected virtual ClassInterfaces.IStateResult SetFieldsStatus(string fieldKey, int occurrenceNumber, ClassInterfaces.eFieldEnabled status)
        {
            return new cStateResult(fieldKey, occurrenceNumber, status, ClassInterfaces.eFieldStatus.None, false);
        }
    }
}
