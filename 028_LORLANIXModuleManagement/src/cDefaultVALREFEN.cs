/*
 * Prefills a new record from the latest earlier record sharing its link. It loads that record into
 * a system-owned module, stamps the link onto the current record, and copies a fixed set of fields
 * the user has not filled. Admission fields are copied only for the admit module. Two funding
 * fields are copied only when the earlier record's care level input is "1" or "2". The loaded
 * module is closed and released at the end, and every copy before that relies on it having been
 * filled.
 */
using System;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal static class cDefaultVALREFEN
    {
        public static void Execute(IModule module, long linkID)
        {
            // A zero or negative link leaves the record untouched.
            if (linkID <= 0)
                return;

            IModule lastModule = null;

            //-- get last visit record id --//
            string visitDate = DateTime.Now.ToString("yyyy/MM/dd");
            // The search cutoff is today in yyyy/MM/dd form unless FK100007 holds a parseable
            // date, which then takes its place.
            if (Common.cCommonMethods.IsDate(module.Fields["FK100007"].FieldElements[1][eFieldValueKey.System]))
                visitDate = Common.cCommonMethods.FormatDate(module.Fields["FK100007"].FieldElements[1][eFieldValueKey.System]);

            // The first search is bounded by that date. If it finds nothing usable, the next call
            // drops the bound, so a record dated after this visit may still be chosen.
            Utility.cSearchResult recordResult = cGetRecordLastAssessmentVALREFEN.Execute(linkID, module.ModuleDataAccess.RecordKey, visitDate);
            if (recordResult == null || recordResult.ModuleID == eModuleID.None || recordResult.RecordKey <= 0)
                recordResult = cGetRecordLastAssessmentVALREFEN.Execute(linkID, module.ModuleDataAccess.RecordKey);
            // With no earlier record the method returns before any field is written, so the link
            // is not stamped either.
            if (recordResult == null || recordResult.ModuleID == eModuleID.None || recordResult.RecordKey <= 0)
                return;

            // GetModule, setting RecordKey and Fill must run in this order before any parent field
            // is read.
            lastModule = module.CoreController.GetModule(eModuleOwner.System, recordResult.ModuleID);
            lastModule.ModuleDataAccess.RecordKey = recordResult.RecordKey;
            lastModule.Fill();

            //-- assign values --//
            module.Fields["FK100006"].FieldElements[1][eFieldValueKey.System] = linkID.ToString();
            // The link goes both into field FK100006 and into the data access LinkKey, so the
            // saved record carries it.
            module.ModuleDataAccess.LinkKey = linkID;

            AssignInputValue(module, lastModule, "FK100107"); //hospital number
            AssignInputValue(module, lastModule, "FK100908"); //progam
            AssignInputValue(module, lastModule, "FK100114"); //admission date
            AssignInputValue(module, lastModule, "FK100104"); //admit category
            AssignInputValue(module, lastModule, "FK100113"); //source of admission
            AssignInputValue(module, lastModule, "FK100110"); //home telephone
            AssignInputValue(module, lastModule, "FK100112"); //fax
            AssignInputValue(module, lastModule, "FK100111"); //work telephone
            AssignInputValue(module, lastModule, "FK100208"); //gender
            AssignInputValue(module, lastModule, "FK100209"); //dob


            // admin
            if (module.ModuleElement.ModuleID == eModuleID.CurrentVALREFEN_Admit || module.ModuleElement.ModuleID == eModuleID.CurrentVALREFEN_Admit)
            {
                AssignInputValue(module, lastModule, "FK100905"); //admission comments
                AssignInputValue(module, lastModule, "FK101402"); //CCAC Self Managed
            }

            //-- RAI-CMC --//
            if (lastModule.Fields.FieldExists("FK100915")) //type of carelevel
            {
                if (lastModule.Fields["FK100915"].FieldElements[1][eFieldValueKey.Input] == "1" || lastModule.Fields["FK100915"].FieldElements[1][eFieldValueKey.Input] == "2") //MERGED OR MULTI-SITE
                {
                    AssignInputValue(module, lastModule, "FK101837"); //Care/Service Category
                    AssignInputValue(module, lastModule, "FK101839"); //Client Funding Source
                }
            }

            // Close then CloseModule release the borrowed module, so any new copy must go above
            // them.
            lastModule.Close();
            module.CoreController.CloseModule(lastModule);
        }

        /// <summary>
        /// Unlike the chart variant, this copies the parent's System value under the same key. Keys
        /// the current module lacks are skipped, but the parent is read without a check, so each
        /// key passed must exist on the parent module.
        /// </summary>
        private static void AssignInputValue(IModule module, IModule parent, string fKey)
        {
            // Input must be an empty string for the copy to happen, so values the user typed are
            // kept.
            if (module.Fields.FieldExists(fKey) && module.Fields[fKey].FieldElements[1][eFieldValueKey.Input].Length == 0)
                module.Fields[fKey].FieldElements[1][eFieldValueKey.System] = parent.Fields[fKey].FieldElements[1][eFieldValueKey.System];
        }
    }
}
