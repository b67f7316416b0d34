namespace LORLANIX.ClientInterfaces
{
    /*
  Layout-Formatted Critiera (various formats)
    LAYOUTID [PK]
    FIELD_KEY [PK] (e.g. 3001=Billing ID)
    CRITERIA1	NVARCHAR(130)
    CRITERIA2	NVARCHAR(130)
    SEARCH_TYPE (e.g. 0=Equals, 1=Between, 2=Ignore_If_Blank)
    ReCodeID (if the layout's type isn't HL7 to HL7, this would be null)
  */
    public interface ILayoutCriteria
    {
        string FieldKey { get; }
        LayoutCriteriaSearchType SearchType { get; }
        /// <summary>
        /// Per the table note above, this is set only for HL7-to-HL7 layouts.
        /// </summary>
        int ReCodeID { get; }

        string Criteria { get; set; }
        /// <summary>
        /// This is used only by Between, as the upper bound.
        /// </summary>
        string Criteria2 { get; set; }
    }
}
