/*
 * Applies NACRS Lite BI post-fill to records whose record type is CL, DS or OT. Execute checks the
 * layout module, then Execute_NACRS_Lite writes one-time defaults and calls
 * RemoveBlankProject_96x. Both steps act on the same record in that order. Pruning runs on every
 * call for those record types, while the defaults are written only once.
 */
using System;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.HL7;
using LORLANIX.ClientInterfaces;
using LORLANIX.HL7.Parser;


namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
	/// <summary>
	/// Post-fill for NACRS Lite BI records of type CL, DS or OT.
	/// </summary>
	internal class cLayoutPostFillNACRSLite_BI : LayoutPostFill, ILayoutPostFill
    {
        /// <summary>
        /// Layouts of any other module return without touching the record.
        /// </summary>
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (layout.ModuleId == eModuleID.eModuleNACRS_Lite_BI)
            {
                Execute_NACRS_Lite(layout, record, transmission);
            }
        }
        private void Execute_NACRS_Lite(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // This repeats the module check made in Execute, so a direct call with another layout
            // module also does nothing.
            if (layout.ModuleId != eModuleID.eModuleNACRS_Lite_BI)
                return;
            // The type comes from the record's own settings, not from the transmission. Any other
            // type, including empty, skips both the defaults and the pruning.
            string systemRecordType = record.GetRecordElement(eRecordSettingKey.RecordType);
            if (systemRecordType == "CL" || systemRecordType == "DS" || systemRecordType=="OT")
            {
                // Defaults are applied once, keyed on FK30003 not yet being "30003", so later runs
                // leave edited values alone.
                if (record.GetSystemValue("FK30003", 1) != "30003")
                {
                    // FK30003 is written first, and the guard above compares against this exact
                    // value, so the defaults below are not reapplied on later calls.
                    record.SetSystemValue("FK30003", 1, "30003");
                    // FK30004
                    record.SetSystemValue("FK30004", 1, "7004");
                    //FK30508
                    record.SetInterfaceInValue("FK30508", 1, "0");
                    //FK30417
                    record.SetSystemValue("FK30417", 1, "0");
                    //FK32309
                    if (record.GetSystemValue("FK32309", 1) == "4552")
                    {
                        // Only the exact value "4552" is replaced. Any other FK32309 value is
                        // kept.
                        record.SetSystemValue("FK32309", 1, "4550");
                    }
                }
                // This call sits outside the once-only guard, so blank "96" occurrences are pruned
                // on every call.
                RemoveBlankProject_96x(record);
            }
        }
        /// <summary>
        /// Removes "96"-coded occurrences whose detail fields are all blank. It walks backwards so
        /// deletions do not shift unvisited indexes, and it never removes occurrence 1.
        /// </summary>
        private void RemoveBlankProject_96x(IWinRecsRecord record)
        {

            // With a count of 3, the loop visits 3 and then 2. A count of 0 or 1 never enters the
            // loop.
            for (int i = record.GetOccurrenceCount("FK31202"); i > 1; i--)
            {
                // Only the first two characters are compared, so any code starting with "96"
                // qualifies.
                if (cCommonMethods.Left(record.GetValidateValue("FK31203", i), 2) != "96")
                    continue;
                // Trimming the joined text treats whitespace-only fields as blank. FK31221 and
                // FK31222 are not included, so values in them do not stop the deletion.
                if (string.Concat(record.GetValidateValue("FK31204", i),
                     record.GetValidateValue("FK31205", i),
                     record.GetValidateValue("FK31206", i),
                     record.GetValidateValue("FK31207", i),
                     record.GetValidateValue("FK31208", i),
                     record.GetValidateValue("FK31209", i),
                     record.GetValidateValue("FK31210", i),
                     record.GetValidateValue("FK31211", i),
                     record.GetValidateValue("FK31212", i),
                     record.GetValidateValue("FK31213", i),
                     record.GetValidateValue("FK31214", i),
                     record.GetValidateValue("FK31215", i),
                     record.GetValidateValue("FK31216", i),
                     record.GetValidateValue("FK31217", i),
                     record.GetValidateValue("FK31218", i),
                     record.GetValidateValue("FK31219", i),
                     record.GetValidateValue("FK31220", i),
                     record.GetValidateValue("FK31223", i),
                     record.GetValidateValue("FK31224", i),
                     record.GetValidateValue("FK31225", i),
                     record.GetValidateValue("FK31226", i),
                     record.GetValidateValue("FK31227", i),
                     record.GetValidateValue("FK31228", i),
                     record.GetValidateValue("FK31229", i)).Trim().Length == 0)
                {
                    // Deleting index i cannot shift the lower indexes that are still to be
                    // visited.
                    record.DeleteOccurrence("FK31202", i);
                }
            }
        }
    }
}
