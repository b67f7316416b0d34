/*
 * Criteria for one field: field key, search type and recode ID are fixed at construction, while
 * Criteria and Criteria2 start as empty strings and can be set afterwards.
 */
namespace LORLANIX.ClientInterfaces
{
    public class cLayoutCriteria : ILayoutCriteria
    {
        public cLayoutCriteria(string fieldKey, LayoutCriteriaSearchType searchType, int reCodeID)
        {
            FieldKey = fieldKey;
            SearchType = searchType;
            ReCodeID = reCodeID;
            Criteria = "";
            Criteria2 = "";
        }

        public string FieldKey { get; }
        public LayoutCriteriaSearchType SearchType { get; }
        public int ReCodeID { get; }
        public string Criteria { set; get; }
        public string Criteria2 { set; get; }
    }
}
