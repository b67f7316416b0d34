/*
 * Fills empty fields of the module from the most recent other record on the same link, looking
 * first on or before the module's visit date and then at any date. The found record is loaded as a
 * system-owned module, its System values are copied across for a fixed list of keys, and it is
 * then closed and released.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using System;

namespace LORLANIX.ModuleManagement
{
    internal static class cDefaultMHRS
    {
        public static void Execute(IModule module, long linkID)
        {
            // Returns when the link ID is zero or below, or when it equals the module's own record
            // key.
            if (linkID <= 0 || module.ModuleDataAccess.RecordKey == linkID)
            {
                return;
            }

            IModule currgAssessment = null;

            string visitDate = DateTime.Now.ToString("yyyy/MM/dd");
            if (cCommonMethods.IsDate(module.Fields["FK300007"].FieldElements[1][eFieldValueKey.System]))
            {
                visitDate = cCommonMethods.FormatDate(module.Fields["FK300007"].FieldElements[1][eFieldValueKey.System]);
            }

            // The first lookup is bounded by the visit date, which defaults to today unless
            // FK300007 holds a date; a null or empty result falls back to the unbounded lookup.
            cSearchResult searchResult = cGetRecordLastAssessmentMHRS.Execute(linkID, module.ModuleDataAccess.RecordKey, visitDate);
            if (searchResult == null ||
               (searchResult.ModuleID == eModuleID.None || searchResult.RecordKey <= 0))
            {
                searchResult = cGetRecordLastAssessmentMHRS.Execute(linkID, module.ModuleDataAccess.RecordKey);
            }
            if (searchResult == null ||
                (searchResult.ModuleID == eModuleID.None || searchResult.RecordKey <= 0))
            {
                return;
            }

            currgAssessment = module.CoreController.GetModule(eModuleOwner.System, searchResult.ModuleID);
            currgAssessment.ModuleDataAccess.RecordKey = searchResult.RecordKey;
            currgAssessment.Fill();

            // FK300006 is always set to the link ID, unlike the copied fields, which are written
            // only when empty.
            module.Fields["FK300006"].FieldElements[1][eFieldValueKey.System] = linkID.ToString();
            AssignInputValue(module, currgAssessment, "FK300103");
            AssignInputValue(module, currgAssessment, "FK300204");
            AssignInputValue(module, currgAssessment, "FK300201");
            AssignInputValue(module, currgAssessment, "FK300203");
            AssignInputValue(module, currgAssessment, "FK300202");
            AssignInputValue(module, currgAssessment, "FK300302");
            AssignInputValue(module, currgAssessment, "FK300303");
            AssignInputValue(module, currgAssessment, "FK300304");
            AssignInputValue(module, currgAssessment, "FK300305");
            AssignInputValue(module, currgAssessment, "FK300208");
            AssignInputValue(module, currgAssessment, "FK300209");
            AssignInputValue(module, currgAssessment, "FK300206");
            AssignInputValue(module, currgAssessment, "FK300207");
            AssignInputValue(module, currgAssessment, "FK300205");
            AssignInputValue(module, currgAssessment, "FK300410");
            AssignInputValue(module, currgAssessment, "FK300401");
            AssignInputValue(module, currgAssessment, "FK300210");
            AssignInputValue(module, currgAssessment, "FK300212");
            AssignInputValue(module, currgAssessment, "FK300211");

            currgAssessment.Close();
            module.CoreController.CloseModule(currgAssessment);
        }
        /// <summary>
        /// Keys the module does not define are skipped, and a key is copied System to System only
        /// when the module's Display value is empty. The source module is expected to define every
        /// key in the list.
        /// </summary>
        private static void AssignInputValue(IModule module, IModule parent, string fKey)
        {
            if (module.Fields.FieldExists(fKey) && module.Fields[fKey].FieldElements[1][eFieldValueKey.Display].Length == 0)
            {
                module.Fields[fKey].FieldElements[1][eFieldValueKey.System] = parent.Fields[fKey].FieldElements[1][eFieldValueKey.System];
            }
        }

    }
}
