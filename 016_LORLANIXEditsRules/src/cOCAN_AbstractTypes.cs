/*
 * Tests which OCAN variant a module ID names. Each method returns true only for its single
 * eModuleID value (CurrentOCAN_Full, CurrentOCAN_Self or CurrentOCAN_Core) and false for every
 * other ID.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public static class cOCAN_AbstractTypes
    {
        public static bool IsOcanFull(eModuleID moduleID)
        {
            if (moduleID == eModuleID.CurrentOCAN_Full)
                return true;
            return false;
        }

        public static bool IsOcanSelf(eModuleID moduleID)
        {
            if (moduleID == eModuleID.CurrentOCAN_Self)
                return true;
            return false;
        }

        public static bool IsOcanCore(eModuleID moduleID)
        {
            if (moduleID == eModuleID.CurrentOCAN_Core)
                return true;
            return false;
        }
    }
}
