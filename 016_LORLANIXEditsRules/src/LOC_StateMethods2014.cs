/*
 * Decides, for the 2014 rule set, which location-transaction fields are enabled and which are
 * system-required. Each method gets the value of the transaction type field. It starts from
 * Disable with status None, switches on only when the value equals its group's one-letter code (L,
 * P, R, M or C), and wraps the outcome in a new cStateResult for a fixed field key and occurrence
 * 1. The methods share no state, so they can run in any order; LOC_TransactionType.Validate calls
 * all of them in turn with the same field edit.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Concrete 2014 implementation of LOC_StateMethodsBase; its internal constructor means only
    /// code inside this assembly can create it.
    /// </summary>
    public class LOC_StateMethods2014 : LOC_StateMethodsBase
    {
        internal LOC_StateMethods2014()
        {
        }

        /// <summary>
        /// The transaction type field is enabled only while its value is empty or whitespace, so
        /// once a code such as "L" is entered the field turns disabled. It is marked SystemRequire
        /// whatever its value.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_TransactionType(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            // Trimming makes "   " count as empty here. The group methods below compare the raw
            // value, so " L" leaves this field disabled and also matches no group code.
            if (transactionType.ValidateValue.Trim().Length == 0)
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
            }
            return new cStateResult("FK2060002", 1, status, ClassInterfaces.eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// Loan fields use keys starting FK20601 and open only for the code "L". The header is
        /// enabled for a loan but keeps status None, so it is never required.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_LoanTransactionHeader(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            // == is an exact, case-sensitive match: "l" or "L " leaves every loan field disabled,
            // just like any other code.
            if (transactionType.ValidateValue == "L")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
            }
            return new cStateResult("FK2060101", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Location, date and time fields follow a second pattern: a matching code makes them both
        /// Enable and SystemRequire, and any other value gives Disable with None. A field from
        /// another transaction type is therefore never demanded.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_LoanLocation(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            ClassInterfaces.eFieldStatus eFieldStatus = ClassInterfaces.eFieldStatus.None;
            if (transactionType.ValidateValue == "L")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
                eFieldStatus = ClassInterfaces.eFieldStatus.SystemRequire;
            }
            return new cStateResult("FK2060102", 1, status, eFieldStatus, false);
        }

        /// <summary>
        /// Ignores its argument and returns Disable with status None for every value, including
        /// "L".
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_LoanLocationType(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            return new cStateResult("FK2060103", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Borrower is enabled for a loan but stays optional, with status None in both branches.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_LoanBorrower(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            if (transactionType.ValidateValue == "L")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
            }
            return new cStateResult("FK2060104", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Same rule as the loan location: "L" gives Enable with SystemRequire, and anything else
        /// gives Disable with None.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_LoanDate(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            ClassInterfaces.eFieldStatus eFieldStatus = ClassInterfaces.eFieldStatus.None;
            if (transactionType.ValidateValue == "L")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
                eFieldStatus = ClassInterfaces.eFieldStatus.SystemRequire;
            }
            return new cStateResult("FK2060105", 1, status, eFieldStatus, false);
        }

        /// <summary>
        /// Loan time is required alongside loan date, so a loan needs both filled in.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_LoanTime(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            ClassInterfaces.eFieldStatus eFieldStatus = ClassInterfaces.eFieldStatus.None;
            if (transactionType.ValidateValue == "L")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
                eFieldStatus = ClassInterfaces.eFieldStatus.SystemRequire;
            }
            return new cStateResult("FK2060106", 1, status, eFieldStatus, false);
        }

        /// <summary>
        /// Expected return date ignores the transaction type and is disabled for every value.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_LoanExpectReturnDate(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            return new cStateResult("FK2060107", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Pull fields use keys starting FK20602 and the code "P". Traced for "P": header, list
        /// number, location, borrower, date, time, priority, actual date and actual time are
        /// enabled, and only list number, location, date and time are SystemRequire. Every loan,
        /// return, move and request field comes back disabled, as does the transaction type field
        /// itself, since its value is no longer empty.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_PullTransactionHeader(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            if (transactionType.ValidateValue == "P")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
            }
            return new cStateResult("FK2060201", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// The pull list number is required on a pull, unlike the loan group, which has no matching
        /// number field.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_PullListNumber(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            ClassInterfaces.eFieldStatus eFieldStatus = ClassInterfaces.eFieldStatus.None;
            if (transactionType.ValidateValue == "P")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
                eFieldStatus = ClassInterfaces.eFieldStatus.SystemRequire;
            }
            return new cStateResult("FK2060202", 1, status, eFieldStatus, false);
        }

        /// <summary>
        /// Required for "P"; disabled with None otherwise.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_PullLocation(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            ClassInterfaces.eFieldStatus eFieldStatus = ClassInterfaces.eFieldStatus.None;
            if (transactionType.ValidateValue == "P")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
                eFieldStatus = ClassInterfaces.eFieldStatus.SystemRequire;
            }
            return new cStateResult("FK2060203", 1, status, eFieldStatus, false);
        }

        /// <summary>
        /// Disabled for every value, matching the loan and request location type rules.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_PullLocationType(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            return new cStateResult("FK2060204", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Enabled for a pull but optional.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_PullBorrower(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            if (transactionType.ValidateValue == "P")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
            }
            return new cStateResult("FK2060205", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Required for "P", like the other pull date and time fields.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_PullDate(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            ClassInterfaces.eFieldStatus eFieldStatus = ClassInterfaces.eFieldStatus.None;
            if (transactionType.ValidateValue == "P")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
                eFieldStatus = ClassInterfaces.eFieldStatus.SystemRequire;
            }
            return new cStateResult("FK2060206", 1, status, eFieldStatus, false);
        }

        /// <summary>
        /// Required for "P"; disabled with None for any other code.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_PullTime(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            ClassInterfaces.eFieldStatus eFieldStatus = ClassInterfaces.eFieldStatus.None;
            if (transactionType.ValidateValue == "P")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
                eFieldStatus = ClassInterfaces.eFieldStatus.SystemRequire;
            }
            return new cStateResult("FK2060207", 1, status, eFieldStatus, false);
        }

        /// <summary>
        /// Priority is enabled for a pull but carries status None, so it may stay blank.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_PullRequestPiority(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            if (transactionType.ValidateValue == "P")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
            }
            return new cStateResult("FK2060208", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Actual pull date opens for "P" but, unlike PullDate, is not SystemRequire, so a pull can
        /// be saved without it.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_ActualPullDate(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            if (transactionType.ValidateValue == "P")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
            }
            return new cStateResult("FK2060209", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Same as the actual pull date: enabled for "P", never required.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_ActualPullTime(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            if (transactionType.ValidateValue == "P")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
            }
            return new cStateResult("FK2060210", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Disabled for every value, including "P".
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_PullExpectReturnDate(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            return new cStateResult("FK2060211", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Return fields use keys starting FK20603 and the code "R". Only two fields exist for a
        /// return.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_ReturnTransactionHeader(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            if (transactionType.ValidateValue == "R")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
            }
            return new cStateResult("FK2060301", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Unlike the loan, pull, move and request locations, the return location is enabled for
        /// "R" but not required.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_ReturnLocation(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            if (transactionType.ValidateValue == "R")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
            }
            return new cStateResult("FK2060302", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Mass move fields use keys starting FK20604 and the code "M". The header is enabled but
        /// optional.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_MassMoveTransactionHeader(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            if (transactionType.ValidateValue == "M")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
            }
            return new cStateResult("FK2060401", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Required for "M"; disabled with None otherwise.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_MoveLocation(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            ClassInterfaces.eFieldStatus eFieldStatus = ClassInterfaces.eFieldStatus.None;
            if (transactionType.ValidateValue == "M")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
                eFieldStatus = ClassInterfaces.eFieldStatus.SystemRequire;
            }
            return new cStateResult("FK2060402", 1, status, eFieldStatus, false);
        }

        /// <summary>
        /// Move date is required for "M".
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_MoveDate(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            ClassInterfaces.eFieldStatus eFieldStatus = ClassInterfaces.eFieldStatus.None;
            if (transactionType.ValidateValue == "M")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
                eFieldStatus = ClassInterfaces.eFieldStatus.SystemRequire;
            }
            return new cStateResult("FK2060403", 1, status, eFieldStatus, false);
        }

        /// <summary>
        /// Move time is required for "M", together with move date.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_MoveTime(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            ClassInterfaces.eFieldStatus eFieldStatus = ClassInterfaces.eFieldStatus.None;
            if (transactionType.ValidateValue == "M")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
                eFieldStatus = ClassInterfaces.eFieldStatus.SystemRequire;
            }
            return new cStateResult("FK2060404", 1, status, eFieldStatus, false);
        }

        /// <summary>
        /// The new permanent location is required for "M", so a move needs both a move location and
        /// a new permanent location.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_NewPermLocation(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            ClassInterfaces.eFieldStatus eFieldStatus = ClassInterfaces.eFieldStatus.None;
            if (transactionType.ValidateValue == "M")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
                eFieldStatus = ClassInterfaces.eFieldStatus.SystemRequire;
            }
            return new cStateResult("FK2060405", 1, status, eFieldStatus, false);
        }

        /// <summary>
        /// Box number is enabled for "M", but its status is None in both branches, so it is never
        /// required.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_BoxNumber(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            ClassInterfaces.eFieldStatus eFieldStatus = ClassInterfaces.eFieldStatus.None;
            if (transactionType.ValidateValue == "M")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
                eFieldStatus = ClassInterfaces.eFieldStatus.None;
            }
            return new cStateResult("FK2060406", 1, status, eFieldStatus, false);
        }

        /// <summary>
        /// Request fields use keys starting FK20605 and the code "C". The header is enabled for "C"
        /// but optional.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_RequestTransactionHeader(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            if (transactionType.ValidateValue == "C")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
            }
            return new cStateResult("FK2060501", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Required for "C"; disabled with None otherwise.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_RequestLocation(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            ClassInterfaces.eFieldStatus eFieldStatus = ClassInterfaces.eFieldStatus.None;
            if (transactionType.ValidateValue == "C")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
                eFieldStatus = ClassInterfaces.eFieldStatus.SystemRequire;
            }
            return new cStateResult("FK2060502", 1, status, eFieldStatus, false);
        }

        /// <summary>
        /// Disabled for every value.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_RequestLocationType(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            return new cStateResult("FK2060503", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Enabled for "C" but optional.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_RequestBorrower(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            if (transactionType.ValidateValue == "C")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
            }
            return new cStateResult("FK2060504", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Request date is required for "C".
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_RequestDate(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            ClassInterfaces.eFieldStatus eFieldStatus = ClassInterfaces.eFieldStatus.None;
            if (transactionType.ValidateValue == "C")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
                eFieldStatus = ClassInterfaces.eFieldStatus.SystemRequire;
            }
            return new cStateResult("FK2060505", 1, status, eFieldStatus, false);
        }

        /// <summary>
        /// For "C" the result is Enable with SystemRequire; any other value leaves Disable with
        /// None.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_RequestTime(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            ClassInterfaces.eFieldStatus eFieldStatus = ClassInterfaces.eFieldStatus.None;
            if (transactionType.ValidateValue == "C")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
                eFieldStatus = ClassInterfaces.eFieldStatus.SystemRequire;
            }
            if (transactionType.ValidateValue == "C")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
            }
            return new cStateResult("FK2060506", 1, status, eFieldStatus, false);
        }

        /// <summary>
        /// Request priority is enabled for "C" but optional, like the pull request priority.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_RequestPiority(ClassInterfaces.IFieldEdit transactionType)
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            if (transactionType.ValidateValue == "C")
            {
                status = ClassInterfaces.eFieldEnabled.Enable;
            }
            return new cStateResult("FK2060507", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Takes no input and is always disabled, under the loan hospital key FK2060701.
        /// </summary>
        public override ClassInterfaces.IStateResult LOC_LoanHospital()
        {
            ClassInterfaces.eFieldEnabled status = ClassInterfaces.eFieldEnabled.Disable;
            return new cStateResult("FK2060701", 1, status, ClassInterfaces.eFieldStatus.None, false);
        }
    }
}
