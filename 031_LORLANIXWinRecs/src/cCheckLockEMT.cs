/*
 * Tells the caller whether a record is locked for editing. ID 0 means nothing is selected and
 * counts as not locked. When cRecordLockEMT reports the Edit state for this user, record and rule
 * type, it shows the lock list window before returning true.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
{
    //
    // Check record is locked
    //
    internal static class cCheckLockEMT
    {
        public static bool Execute(ICoreController coreController, eEngineRuleType ruleType, long recordID)
        {

            // nothing selected
            if (recordID == 0)
                return false;

            // check locked
            if (cRecordLockEMT.CheckRecord(coreController.CoreControlDetail.User, recordID, ruleType) == eRecordState.Edit)
            {
                // ShowDialog is modal, so true reaches the caller only after the user closes the
                // lock list.
                new fEMTRecordLockList(coreController, ruleType, recordID).ShowDialog();
                return true;
            }

            return false;
        }
    }
}
