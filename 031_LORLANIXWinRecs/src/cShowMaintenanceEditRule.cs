using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Controls the logic behind the edit rule search.
    /// </summary>
    internal static class cShowMaintenanceEditRule
    {
        /// <summary>
        /// Controls the logic behind the edit rule search.
        /// </summary>
        /// <param name="coreControlDetail">Supplies core control functionality supporting security and user data.</param>
        /// <param name="moduleID">Supplies the logic module from which edit rules are to be selected.</param>
        /// <param name="recordID">Supplies the record ID vitally required for exclusion purposes in cases where an edit rule object's edit ID is being interrogated (otherwise it'll always return itself as a result).</param>
        /// <param name="criteria">Supplies optional search criteria which on the Search Results form is to match the result Name.</param>
        /// <returns>A <see cref="cEditResult"/> object containing the name and record ID details of the edit rule when required to be sable to retrieve it, otherwise null.</returns>
        public static IQueryResult Execute(ICoreControlDetail coreControlDetail, eModuleID moduleID, long recordID, string criteria, string multipleIndex)
        {
            fQueryResults form;

            form = new fQueryResults(coreControlDetail, new cMaintenanceEditRuleQuerySearch(moduleID, recordID, criteria, multipleIndex), false, true);
            // A single match is returned without showing the form. No match or a failed search
            // (-1) returns null. Two or more matches open the dialog so the user can choose, and
            // the result can still be null if the dialog is cancelled.
            switch (form.SearchCount)
            {
                case 1:
                    return form.QueryResult;

                case -1:
                case 0:
                    return null;

                default:
                    form.ShowDialog();
                    return form.QueryResult;
            }
        }
    }
}
