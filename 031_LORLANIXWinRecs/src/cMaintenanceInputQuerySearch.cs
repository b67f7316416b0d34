using System.Data;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The look-up search of a maintenance input (cShowMaintenanceLookUp): the input property's look-up
    /// rows whose display code starts with/contains the criteria (cFetchLookUpSearchResult); a chart look-up (LookChart) searches charts by number
    /// (cFetchLookUpChartSearchResult). Written from its caller.
    /// </summary>
    public class cMaintenanceInputQuerySearch : IQuerySearch
    {
        public cMaintenanceInputQuerySearch(ICoreControlDetail coreControlDetail, cMaintenanceInputProperty maintenanceInputProperty, string criteria)
        {
            CoreControlDetail = coreControlDetail;
            MaintenanceInputProperty = maintenanceInputProperty;
            SearchName = "MaintenanceInput" + maintenanceInputProperty.LookUpTableName;
            TitleHeader = maintenanceInputProperty.TitleHeader;
            Criteria = criteria ?? "";
        }

        private ICoreControlDetail CoreControlDetail { get; set; }
        private cMaintenanceInputProperty MaintenanceInputProperty { get; set; }

        public string SearchName { get; private set; }
        public string TitleHeader { get; set; }
        public string Criteria { get; set; }
        public bool ActiveValuesOnly { get; set; }
        public bool UseTopCount { get; set; }

        public DataSet Query()
        {
            if (MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.LookChart)
            {
                return cFetchLookUpChartSearchResult.Execute(CoreControlDetail, eLookUpSearchClause.DisplayLike, MaintenanceInputProperty, Criteria);
            }

            return cFetchLookUpSearchResult.Execute(eLookUpSearchClause.DisplayLike, MaintenanceInputProperty, "", Criteria);
        }
    }
}
