/*
 * Runs the module's pre-verify step and always returns true; the module must not be null.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Utility
{
    internal static class cRecordVerifyPre
    {
        public static Boolean Execute(IModule module)
        {
            Boolean continuing = true;
            module.PreVerify();

            return continuing;
        }

    }
}
