/*
 * Runs the module's pre-fill step. It returns false for a null module and true otherwise, so with
 * a non-null module cRecordFill always goes on to Fill.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Utility
{
    internal static class cRecordFillPre
    {

        public static Boolean Execute(IModule module)
        {
            if (module == null)
                return false;
            
            Boolean continuing = true;
            
            module.PreFill();

            return continuing;
        }
    }
}
