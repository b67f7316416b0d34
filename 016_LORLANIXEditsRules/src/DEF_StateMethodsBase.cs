/*
 * Abstract contract for year-specific field state rules, grouped into header, provider and detail
 * parts. Header and provider rules each return a single IStateResult. Detail rules take an
 * IStateResults collection and an occurrence number and add their results to it, so one call can
 * cover many occurrences. The internal constructor limits subclasses to this assembly.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public abstract class DEF_StateMethodsBase
    {
        internal DEF_StateMethodsBase()
        {
        }

        #region "HEADER"
        public abstract IStateResult DEF_DeficiencyNumber();
        public abstract IStateResult DEF_HeaderStatus();
        public abstract IStateResult DEF_ChartNumber(eFieldEnabled Enable);
        public abstract IStateResult DEF_LastName(IFieldEdit ChartNumber);
        public abstract IStateResult DEF_FirstName(IFieldEdit ChartNumber);
        public abstract IStateResult DEF_BirthDate(IFieldEdit ChartNumber);
        public abstract IStateResult DEF_InstitutionNumber(IFieldEdit VisitDate);
        #endregion

        #region "PROVIDER"
        public abstract IStateResult DEF_ProviderNumber();
        public abstract IStateResult DEF_ProviderStatus();
        #endregion

        #region "DETAIL"
        public abstract void DEF_DeficiencyCode(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> DeficiencyCode);
        public abstract void DEF_DetailStartDate(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> DetailStartDate);
        public abstract void DEF_DeficiencyMessage(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> DEFOccurrence, System.Collections.Generic.List<IFieldEdit> codeType );
        public abstract void DEF_DeficiencyResident(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> DEFOccurrence, IFieldEdit providerResident);
        #endregion

        /// <summary>
        /// Helper for subclasses: builds an IStateResult for the given field and occurrence with
        /// status None and the final flag false, the same shape the 2014 rules build inline.
        /// </summary>
        protected virtual IStateResult SetFieldsStatus(string fieldKey, int occurrenceNumber, eFieldEnabled status)
        {
            return new cStateResult(fieldKey, occurrenceNumber, status, eFieldStatus.None, false);
        }
    }
}
