/*
 * Opens a modal search window limited to the Central Patient Index and returns its result. If the
 * user chooses to create a new chart, it first opens that module and starts a new record there. It
 * then copies each search criterion into the field with the same key, at element 1 and the System
 * value.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    internal static class cGetDefaultChartNumber
    {
        public static cSearchResult Execute(ICoreController coreController, IModule module)
        {
            if(null == module) return null;

            // Link and encounter key names are passed as "0", unlike cGetDefaultChartLink, which
            // passes the module's own names.
            fFind window = new fFind(coreController, module.ModuleDataAccess.JoinSearchTableF5, "0", "0", module.ModuleDataAccess.ExtraSearchCriteriaF5, module.ModuleDataAccess.CanCreateNewChartF5);
            window.OnlyModuleID = eModuleID.CentralPatientIndex;

            window.ShowDialog();

            if(window.SearchResult.CreateNew)
            {
                IModule baseModule = cModuleCreate.Execute(coreController, window.SearchResult.ModuleID);

                // If the new record cannot be started, null is returned instead of the search
                // result.
                if(!cRecordNew.Execute(coreController, baseModule, false, 0, 0, 0))
                {
                    return null;
                }
                foreach(cSearchField searchField in window.SearchResult.SearchFields)
                {
                    IField field = baseModule.Fields[searchField.Field.FieldDetail.FieldKey];
                    // Search fields with no matching field in the new module are skipped.
                    if( null != field)
                    {
                        field.FieldElements[1][eFieldValueKey.System] = searchField.Criteria;
                    }
                }
            }

            cSearchResult returnResult = window.SearchResult;
            window.Dispose();
            System.GC.Collect();

            return returnResult;
        }
    }
}
