/*
 * Declares the date edits that every fiscal-year edit class must supply, each taking the message
 * sink plus the fields it compares; the internal constructor keeps subclasses inside this
 * assembly.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public abstract class VH_EditMethodsBase
    {
        public abstract void BirthDate(IMessages messages, IFieldEdit birthDate, IFieldEdit admitDate);
        public abstract void AdmitDate(IMessages messages, IFieldEdit admitDate, IFieldEdit birthDate);

        public abstract void DischargeDate(IMessages messages, IFieldEdit dischargeDate, IFieldEdit dischargeTime,
            IFieldEdit admissionDate, IFieldEdit admissionTime);

        public abstract void DischargeDateTime(IMessages messages, IFieldEdit dischargeDate, IFieldEdit dischargeTime,
            IFieldEdit admissionDate, IFieldEdit admissionTime);

        internal VH_EditMethodsBase()
        {
        }
    }
}
