/*
 * Builds the SQL criteria text for lookup queries and hands it to the abstract Command method,
 * which a subclass implements to turn the criteria, row limit, order and record ID into an
 * ICommand. Callers either pass a ready clause or let ConnectCriteria build one from a field
 * element. ConnectCriteria joins up to three parts with " and ": the search, region, hospital and
 * validity filter from FilterCriteria, a filter-link match, and a list-table subquery. Validity
 * filters compare against the module record's SearchDate, and the last two parts read the field
 * element's System value.
 */
using System.Globalization;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement;

public abstract class LookUpSqlQueryBuilder
{
    /// <summary>
    /// Any of top, clause, order and recordID can arrive as null from the overloads below, so
    /// implementations have to accept each of them missing.
    /// </summary>
    protected abstract ICommand Command(IFieldLookUp fieldLookUp, int? top, string clause, string order, long? recordID);

    public ICommand CreateCommand(IFieldLookUp fieldLookUp, string clause)
    {
        return Command(fieldLookUp, null, clause, null, null);
    }

    public ICommand CreateCommand(IFieldLookUp fieldLookUp, IFieldElement fieldElement, string column, string criteria, bool exact)
    {
        // With no field element, no criteria are built at all, not even the layout-driven region,
        // hospital or validity filters, and Command receives a null clause.
        string clause = null;
        if (fieldElement != null)
        {
            clause = ConnectCriteria(fieldLookUp, fieldElement, column, criteria, exact);
        }
        return Command(fieldLookUp, null, clause, null, null);
    }

    public ICommand CreateCommand(IFieldLookUp fieldLookUp, IFieldElement fieldElement, string column, string criteria, bool exact, long? recordID)
    {
        string clause = null;
        if (fieldElement != null)
        {
            clause = ConnectCriteria(fieldLookUp, fieldElement, column, criteria, exact);
        }
        return Command(fieldLookUp, null, clause, null, recordID);
    }

    public ICommand CreateCommand(IFieldLookUp fieldLookUp, IFieldElement fieldElement, string column, string criteria, bool exact, int? top, string order)
    {
        string clause = null;
        if (fieldElement != null)
        {
            clause = ConnectCriteria(fieldLookUp, fieldElement, column, criteria, exact);
        }
        return Command(fieldLookUp, top, clause, order, null);
    }

    public ICommand CreateCommand(IFieldLookUp fieldLookUp, int? top, string clause, string order, long? recordID)
    {
        return Command(fieldLookUp, top, clause, order, recordID);
    }

    /// <summary>
    /// Reads column.Length and criteria.Length through FilterCriteria and fieldElement's value
    /// without null checks, so none of them may be null here. The result is an empty string when no
    /// part applies.
    /// </summary>
    public string ConnectCriteria(IFieldLookUp fieldLookup, IFieldElement fieldElement, string column, string criteria, bool exact)
    {
        StringBuilder sb = new StringBuilder();
        // Counts the parts appended so far, so " and " goes only between parts and never at the
        // start.
        int criteriaCount = 0;
        string Filter = FilterCriteria(fieldLookup, fieldElement, column, criteria, exact);
        if (Filter.Length > 0)
        {
            criteriaCount++;
            sb.Append(Filter);
        }
        // An empty System value becomes "0" in GetFilterValue, so this condition fails and no
        // filter-link part is added.
        if (fieldLookup.FieldLookUpLayout.FilterLinkColumn.Length > 0 && cCommonMethods.ParseLong(GetFilterValue(fieldElement)) > 0)
        {
            string CritLink = CriteriaFilter(fieldLookup, fieldElement);

            if (CritLink.Length > 0)
            {
                if (criteriaCount > 0)
                {
                    sb.Append(" and ");
                }
                criteriaCount++;
                sb.Append(CritLink);
            }
        }
        // Reads the same System value as the filter-link check, so both parts depend on one
        // number. CriteriaListFilter never returns empty text, so no length check is made here.
        if (fieldLookup.FieldLookUpLayout.ListTableName.Length > 0 && cCommonMethods.ParseLong(GetFilterListValue(fieldElement)) > 0)
        {
            if (criteriaCount > 0)
            {
                sb.Append(" and ");
            }
            criteriaCount++;
            sb.Append(CriteriaListFilter(fieldLookup, fieldElement));
        }
        return sb.ToString();
    }

    /// <summary>
    /// Parts are appended in a fixed order: search column, region links, hospital links,
    /// valid-from, valid-to. The validity parts are added even when no search text is given.
    /// </summary>
    private string FilterCriteria(IFieldLookUp fieldLookup, IFieldElement fieldElement, string column, string criteria, bool exact)
    {
        int criteriaCount = 0;
        StringBuilder filter = new StringBuilder();
        if (column.Length > 0 && criteria.Length > 0)
        {
            criteriaCount++;
            filter.Append(column);
            // Exact mode compares with "="; every other case uses a "like" match.
            if (exact)
            {
                filter.Append(" = ");
                filter.Append(cCommonMethods.FormatVarchar(criteria));
            }
            else if (column.ToUpper() == "CHARTNUMBER")
            {
                // CHARTNUMBER is matched case-insensitively and gets an inline prefix pattern with
                // quotes doubled, so O'Neil becomes like 'O''Neil%'.
                filter.Append($" like '{criteria.Replace("'", "''")}%'");
            }
            else
            {
                filter.Append(" like ");
                filter.Append(cCommonMethods.FormatVarcharLike(criteria));
            }
        }
        // Added only when the layout names a region table and the record has at least one region
        // link.
        if (fieldLookup.FieldLookUpLayout.RegionTableName.Length > 0 && fieldLookup.FieldDetail.ModuleElement.RecordProfileLinks.RegionLinks.Count > 0)
        {
            if (criteriaCount > 0)
            {
                filter.Append(" and ");
            }
            criteriaCount++;
            filter.Append(CriteriaRegionLink(fieldLookup));
        }
        if (fieldLookup.FieldLookUpLayout.HospitalTableName.Length > 0 && fieldLookup.FieldDetail.ModuleElement.RecordProfileLinks.HospitalLinks.Count > 0)
        {
            if (criteriaCount > 0)
            {
                filter.Append(" and ");
            }
            criteriaCount++;
            filter.Append(CriteriaHospitalLink(fieldLookup));
        }
        if (fieldLookup.FieldLookUpLayout.ValidFromColumn.Length > 0)
        {
            if (criteriaCount > 0)
            {
                filter.Append(" and ");
            }
            criteriaCount++;
            filter.Append(CriteriaValidFrom(fieldLookup));
        }
        if (fieldLookup.FieldLookUpLayout.ValidToColumn.Length > 0)
        {
            if (criteriaCount > 0)
            {
                filter.Append(" and ");
            }
            criteriaCount++;
            filter.Append(CriteriaValidTo(fieldLookup));
        }
        return filter.ToString();
    }

    /// <summary>
    /// Yields an empty string for empty criteria, otherwise "column like" followed by the
    /// FormatVarcharLike pattern.
    /// </summary>
    private string CriteriaColumn(IFieldElement fieldElement, string column, string criteria)
    {
        StringBuilder sb = new StringBuilder();
        if (criteria.Length > 0)
        {
            sb.Append(column);
            sb.Append(" like ");
            sb.Append(cCommonMethods.FormatVarcharLike(criteria));
        }
        return sb.ToString();
    }

    /// <summary>
    /// Picks the column by table: l.RecordID when the region table is REGN_LookUp, RegionID when it
    /// is the lookup table itself, and RegionLink otherwise. Links 5 and 9 give "(RegionLink is
    /// null or RegionLink in (0 ,5,9))", so rows with null or 0 also match.
    /// </summary>
    private string CriteriaRegionLink(IFieldLookUp fieldLookup)
    {
        if (fieldLookup.FieldLookUpLayout.RegionTableName.Length == 0)
        {
            return "";
        }
        StringBuilder link = new StringBuilder();
        if (fieldLookup.FieldLookUpLayout.RegionTableName == "REGN_LookUp")
        {
            link.Append("(l.RecordID is null or l.RecordID in (0 ");
        }
        else if (fieldLookup.FieldLookUpLayout.RegionTableName == fieldLookup.FieldLookUpLayout.LookUpTableName)
        {
            link.Append("(RegionID is null or RegionID in (0 ");
        }
        else
        {
            link.Append("(RegionLink is null or RegionLink in (0 ");
        }
        foreach (IUserProfileLink regionLink in fieldLookup.FieldDetail.ModuleElement.RecordProfileLinks.RegionLinks)
        {
            link.Append(",");
            link.Append(regionLink.LinkID);
        }
        link.Append("))");
        return link.ToString();
    }

    /// <summary>
    /// Uses the same column choice and list building as CriteriaRegionLink, with HOSP_LookUp,
    /// HospitalID and HospitalLink. The output ends in "))" followed by a space.
    /// </summary>
    private string CriteriaHospitalLink(IFieldLookUp fieldLookup)
    {
        if (fieldLookup.FieldLookUpLayout.HospitalTableName.Length == 0)
        {
            return "";
        }
        StringBuilder link = new StringBuilder();
        if (fieldLookup.FieldLookUpLayout.HospitalTableName == "HOSP_LookUp")
        {
            link.Append("(l.RecordID is null or l.RecordID in (0 ");
        }
        else if (fieldLookup.FieldLookUpLayout.HospitalTableName == fieldLookup.FieldLookUpLayout.LookUpTableName)
        {
            link.Append("(HospitalID is null or HospitalID in (0 ");
        }
        else
        {
            link.Append("(HospitalLink is null or HospitalLink in (0 ");
        }
        foreach (IUserProfileLink HospitalLink in fieldLookup.FieldDetail.ModuleElement.RecordProfileLinks.HospitalLinks)
        {
            link.Append(",");
            link.Append(HospitalLink.LinkID);
        }
        link.Append(")) ");
        return link.ToString();
    }

    /// <summary>
    /// SearchDate is written as yyyy/MM/dd with the invariant culture, so the "/" separators do not
    /// depend on the thread's culture.
    /// </summary>
    private string CriteriaValidFrom(IFieldLookUp fieldLookup)
    {
        StringBuilder result = new StringBuilder();
        result.Append(fieldLookup.FieldLookUpLayout.ValidFromColumn);
        result.Append(" <= ");
        result.Append(cCommonMethods.FormatVarchar(fieldLookup.FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)));
        return result.ToString();
    }

    /// <summary>
    /// Together with CriteriaValidFrom, this keeps rows where from &lt;= SearchDate &lt;= to.
    /// </summary>
    private string CriteriaValidTo(IFieldLookUp fieldLookup)
    {
        StringBuilder result = new StringBuilder();
        result.Append(fieldLookup.FieldLookUpLayout.ValidToColumn);
        result.Append(" >= ");
        result.Append(cCommonMethods.FormatVarchar(fieldLookup.FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)));
        return result.ToString();
    }

    /// <summary>
    /// Produces "(l.Col is null or l.Col = '0' or l.Col = &lt;value&gt;)", so rows with no link
    /// still match. The &gt; 0 check repeats the caller's check, and the result is empty when it
    /// fails.
    /// </summary>
    private string CriteriaFilter(IFieldLookUp fieldLookup, IFieldElement fieldElement)
    {
        StringBuilder filter = new StringBuilder();
        if (cCommonMethods.ParseLong(GetFilterValue(fieldElement)) > 0)
        {
            filter.Append(" (l.");
            filter.Append(fieldLookup.FieldLookUpLayout.FilterLinkColumn);
            filter.Append(" is null or l.");
            filter.Append(fieldLookup.FieldLookUpLayout.FilterLinkColumn);
            filter.Append(" = '0' or l.");
            filter.Append(fieldLookup.FieldLookUpLayout.FilterLinkColumn);
            filter.Append(" = ");
            filter.Append(cCommonMethods.FormatVarchar(GetFilterValue(fieldElement)));
            filter.Append(") ");
        }
        return filter.ToString();
    }

    /// <summary>
    /// Restricts l's record key to keys from the list table whose link column equals the parsed
    /// number, for example " l.Key in ( select K from T where Link = 12) ". The lookup's validity
    /// columns are reused unqualified inside this subquery.
    /// </summary>
    private string CriteriaListFilter(IFieldLookUp fieldLookup, IFieldElement fieldElement)
    {
        StringBuilder filter = new StringBuilder();
        filter.Append(" l.");
        filter.Append(fieldLookup.FieldLookUpLayout.RecordKeyColumn);
        filter.Append(" in ( select ");
        filter.Append(fieldLookup.FieldLookUpLayout.ListRecordKeyColumn);
        filter.Append(" from ");
        filter.Append(fieldLookup.FieldLookUpLayout.ListTableName);
        filter.Append(" where ");
        filter.Append(fieldLookup.FieldLookUpLayout.ListFilterLinkColumn);
        filter.Append(" = ");
        filter.Append(cCommonMethods.ParseLong(GetFilterListValue(fieldElement)));
        if (fieldLookup.FieldLookUpLayout.ValidFromColumn.Length > 0)
        {
            filter.Append(" and ");
            filter.Append(CriteriaValidFrom(fieldLookup));
        }
        if (fieldLookup.FieldLookUpLayout.ValidToColumn.Length > 0)
        {
            filter.Append(" and ");
            filter.Append(CriteriaValidTo(fieldLookup));
        }
        filter.Append(") ");
        return filter.ToString();
    }

    /// <summary>
    /// Empty values map to "0" so that ParseLong callers treat a blank field as "no filter".
    /// </summary>
    private string GetFilterValue(IFieldElement fieldElement)
    {
        string value = fieldElement[eFieldValueKey.System];
        if (value.Length == 0)
        {
            return "0";
        }
        return value;
    }

    private string GetFilterListValue(IFieldElement fieldElement)
    {
        string value = fieldElement[eFieldValueKey.System];
        if (value.Length == 0)
        {
            return "0";
        }
        return value;
    }
}
