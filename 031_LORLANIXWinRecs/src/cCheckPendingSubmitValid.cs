/*
 * Allows sending when the record type exactly matches First, DFirst, TFirst, Return, DReturn or
 * TReturn, or when field FK704410 holds a non-blank validate value. Otherwise it shows an error
 * and returns false.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.WinRecs
{
    internal static class cCheckPendingSubmitValid
    {
        public static bool Execute(IModule module)
        {
            string cat = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (cat == "First" || cat == "DFirst" || cat == "TFirst" || cat == "Return" || cat == "DReturn" || cat == "TReturn")
                return true;

            if (module.GetFieldElement("FK704410", 1).ValidateValue.Trim().Length > 0)
                return true;

            cShowMessageWindow.Execute(eMessageType.Error, "The first/return assessment must be submitted to CIHI before this assessment can be sent");
            return false;
        }
    }
}
