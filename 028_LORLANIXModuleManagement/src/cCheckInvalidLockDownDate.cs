using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Check for invalid lock down date.
    /// </summary>
    internal static class cCheckInvalidLockDownDate
    {
        /// <summary>
        /// Execute.
        /// </summary>
        /// <param name="lockDownDate">Lock down date.</param>
        /// <param name="module"><see cref="IModule">IModule</see> object.</param>
        /// <returns>True, if invalid, otherwise false.</returns>
        public static bool Execute(string lockDownDate, IModule module)
        {
            string date = module.ModuleElement.RecordElement.RecordDate;
            // An unparseable lock-down or record date is not treated as invalid; only a record
            // dated on or before the lock-down date is.
            if (!cCommonMethods.IsDate(lockDownDate) ||
                !cCommonMethods.IsDate(date) ||
                (cCommonMethods.ParseDateTime(lockDownDate).CompareTo(cCommonMethods.ParseDateTime(date)) < 0))
            {
                return false;
            }
            return true;
        }
    }
}
