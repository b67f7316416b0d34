/*
 * Abstract contract for year-specific deficiency edit methods; the internal constructor means only
 * types in this assembly can derive from it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public abstract class DEF_EditMethodsBase
    {
        internal DEF_EditMethodsBase()
        {
        }

        #region "DETAIL"
        public abstract void DEF_DetailStartEndDate_Check(IMessages messages, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> startDate, System.Collections.Generic.List<IFieldEdit> endtDate);
        #endregion
    }
}
