/*
 * Abstract contract for the per-fiscal-year state methods that VOL_StateMethodFactory returns,
 * with one method per VOL field rule. Its internal constructor limits subclassing to this
 * assembly.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public abstract class VOL_StateMethodsBase
    {
        public abstract IStateResult VOL_ChartNumber(IFieldEdit PatientID);
        public abstract IStateResult VOL_Volume();
        public abstract IStateResult VOL_PermanentLocation();
        public abstract IStateResult VOL_CurrentLocation(eFieldEnabled enable);
        public abstract IStateResult VOL_CurrentTransactionType();
        public abstract IStateResult VOL_MircoFilmNumber(IFieldEdit containsMicrofilm);


        internal VOL_StateMethodsBase()
        {
        }

        /// <summary>
        /// Helper that builds a result with no status for any field and occurrence; derived classes
        /// may override it.
        /// </summary>
        protected virtual IStateResult SetFieldsStatus(string fieldKey, int occurrenceNumber, eFieldEnabled status)
        {
            return new cStateResult(fieldKey, occurrenceNumber, status, eFieldStatus.None);
        }
    }
}
