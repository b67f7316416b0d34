/*
 * Builds cache query objects for a lookup field: a record-id query from the field's stored system
 * value, or a search query carrying the search text, the record's search date and optional region,
 * hospital, list and filter restrictions. Each public Create method first stores the field's
 * lookup layout and detail in two instance fields, and the private helpers then read those fields,
 * so the helpers only see correct values after that setup. Region and hospital restrictions come
 * either as a single id or as a set of ids, chosen by comparing the region or hospital table name
 * with the lookup table name.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.DataAccess.Cache.LookUps
{
  public class CachedQueryFactory
  {
    /// <summary>
    /// Set by each Create call and read by the Get and Takes helpers, so they always hold the
    /// values of the most recent call.
    /// </summary>
    IFieldLookUpLayout fieldLookUpLayout;
    IFieldDetail fieldDetail;

    public RecordIdCachedQuery CreateRecordIdQuery(IFieldElement fieldElement)
    {
      fieldLookUpLayout = fieldElement.FieldDetail.FieldLookUp.FieldLookUpLayout;
      fieldDetail = fieldElement.FieldDetail;

      LookUpId lookUpId = NewLookUpId(fieldDetail);

      // A missing or non-numeric system value leaves recordId at 0 instead of throwing.
      int.TryParse(fieldElement[eFieldValueKey.System], out int recordId);

      return new RecordIdCachedQuery(lookUpId, recordId);
    }

    public CachedQuery CreateQuery(IFieldElement fieldElement, string searchValue)
    {
      eModuleType? moduleType = fieldElement.FieldDetail?.ModuleElement.ModuleType;

      // Checked before the layout is read, so a field with no lookup fails with the field key and
      // search value in the message.
      if (fieldElement.FieldDetail.FieldLookUp is null)
      {
        throw new Exception($"NoLookUpFound for {fieldElement.FieldDetail.FieldKey}: {searchValue}");
      }
      fieldLookUpLayout = fieldElement.FieldDetail.FieldLookUp.FieldLookUpLayout;
      fieldDetail = fieldElement.FieldDetail;

      LookUpId lookUpId = NewLookUpId(fieldDetail);

      DateTime searchDate = fieldDetail.ModuleElement.RecordElement.SearchDate;

      return new CachedQuery(lookUpId, searchDate, searchValue)
      {
        RegionLinks = GetRegionLinks(),
        RegionId = GetRegionID(),
        HospitalLinks = GetHospitalLinks(),
        HospitalId = GetHospitalID(),
        ListFilterId = GetListFilterId(fieldElement),
        FilterListFilter = GetFilterListFilter(fieldElement),
        ModuleType = moduleType
      };
    }

    /// <summary>
    /// A list filter id is only sent when the layout names a list table; it is then the element's
    /// List value, parsed as below.
    /// </summary>
    private int? GetListFilterId(IFieldElement fieldElement)
    {
      if (string.IsNullOrWhiteSpace(fieldLookUpLayout.ListTableName))
      {
        return null;
      }
      return GetFilterListValue(fieldElement);
    }

    public LookUpId CreateLookUpId(IFieldElement fieldElement)
    {
      return NewLookUpId(fieldElement.FieldDetail);
    }
    public LookUpId CreateLookUpId(IFieldDetail fieldDetail)
    {
      return NewLookUpId(fieldDetail);
    }

    private static LookUpId NewLookUpId(IFieldDetail fieldDetail)
    {
      var layout = fieldDetail.FieldLookUp.FieldLookUpLayout;
      return new LookUpId(fieldDetail.LookUpID, 
        layout.LookUpTableName, 
        layout.RegionTableName, 
        layout.HospitalTableName, 
        layout.InterchangeTableName,
        layout.ListTableName);     
    }

    private int? GetRegionID()
    {
      //for them to be querying for a region id, we know the columns must
      //be in this field's lookup (lookup, inturchange or list) table
      //the region columns must also only contain one link

      if (TakesSingleRegionLink() == false)
      {
        return null;
      }
      // Yields the first profile region link, or null when the profile has none; for example,
      // links 7 and 9 give 7.
      return ProfileRegionLinks().Select(e => (int?)e).FirstOrDefault();
    }

    private ISet<int> GetRegionLinks()
    {
      if (TakesListRegionLinks() == false)
      {
        return null;
      }
      // Duplicate link ids collapse in the set, and an empty profile gives null rather than an
      // empty set.
      var links = new HashSet<int>(ProfileRegionLinks());
      if (links.Count == 0)
      {
        return null;
      }
      return links;
    }

    private int? GetHospitalID()
    {
      //for them to be querying for a hospital id, we know the columns must
      //be in this field's lookup (lookup, spinner, inturchange or list) table
      //the hospital columns must also only contain one link
      if (TakesSingleHopitalLink() == false)
      {
        return null;
      }
      return ProfileHospitalLinks().Select(e => (int?)e).FirstOrDefault();
    }

    private ISet<int> GetHospitalLinks()
    {
      if (TakesListHopitalLinks() == false)
      {
        return null;
      }
      var links = new HashSet<int>(ProfileHospitalLinks());
      if (links.Count == 0)
      {
        return null;
      }
      return links;
    }

    IEnumerable<int> ProfileRegionLinks()
    {
      return fieldDetail.ModuleElement.RecordProfileLinks.RegionLinks.Select(e => (int)e.LinkID);
    }
    IEnumerable<int> ProfileHospitalLinks()
    {
      return fieldDetail.ModuleElement.RecordProfileLinks.HospitalLinks.Select(e => (int)e.LinkID);
    }

    /// <summary>
    /// When a region table exists, the list and single forms are exact opposites: for example,
    /// region table "Lookup" and lookup table "LOOKUP" match ignoring case, so the single id is
    /// used and the list is null.
    /// </summary>
    bool TakesListRegionLinks()
    {
      if (CanHaveRegionLinks() == false)
      {
        return false;
      }
      //if they are the same then we know we are only looking for one link, so there
      //is no need for the complex query that uses multiple links
      return fieldLookUpLayout.RegionTableName.Equals(fieldLookUpLayout.LookUpTableName, StringComparison.OrdinalIgnoreCase) == false;
    }

    bool TakesSingleRegionLink()
    {
      if (CanHaveRegionLinks() == false)
      {
        return false;
      }
      return fieldLookUpLayout.RegionTableName.Equals(fieldLookUpLayout.LookUpTableName, StringComparison.OrdinalIgnoreCase);
    }

    bool TakesListHopitalLinks()
    {
      if (CanHaveHospitalLinks() == false)
      {
        return false;
      }
      return fieldLookUpLayout.HospitalTableName.Equals(fieldLookUpLayout.LookUpTableName, StringComparison.OrdinalIgnoreCase) == false;
    }

    bool TakesSingleHopitalLink()
    {
      if (CanHaveHospitalLinks() == false)
      {
        return false;
      }
      return fieldLookUpLayout.HospitalTableName.Equals(fieldLookUpLayout.LookUpTableName, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// A null, empty or whitespace table name means the field takes no region restriction, so both
    /// region Takes checks return false.
    /// </summary>
    bool CanHaveRegionLinks()
    {
      return fieldLookUpLayout.RegionTableName.IsNullOrWhiteSpace() == false;
    }

    bool CanHaveHospitalLinks()
    {
      return fieldLookUpLayout.HospitalTableName.IsNullOrWhiteSpace() == false;
    }

    ISet<string> GetFilterListFilter(IFieldElement fieldElement)
    {
      if (string.IsNullOrWhiteSpace(fieldLookUpLayout.FilterLinkColumn))
      {
        return null;
      }
      if (long.TryParse(fieldElement[eFieldValueKey.Filter], out long filterLink) == false)
      {
        return null;
      }
      if (filterLink <= 0)
      {
        return null;
      }
      // For example, a Filter value of "42" gives the set {"", "0", "42"}, while a blank filter
      // column, a non-numeric value or a value of 0 or less gives null.
      return new HashSet<string> { "", "0", $"{filterLink}" };
    }

    private int? GetFilterListValue(IFieldElement fieldElement)
    {
      if (int.TryParse(fieldElement[eFieldValueKey.List], out int id) == false)
      {
        return null;
      }
      // A List value of "0" is treated like no value and gives null.
      if (id == 0)
      {
        return null;
      }
      return id;
    }
  }
}
