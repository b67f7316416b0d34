/*
 * Builds a read-only region record from one REGN_LookUp row. It copies the text columns, parses
 * RecordID to a long, formats the validity dates, and wraps the element and privacy message rows
 * in a cRegionElements.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement;

internal class cRegion : IRegion
{
    internal cRegion(DataRow row, DataRow[] interfaces, DataRow[] elements, DataRow[] privacyMessage)
    {
        // UserID and FilterLink are fixed at 0 and an empty string, because the region query
        // selects neither column.
        UserID = 0;
        RecordID = cCommonMethods.ParseLong(row["RecordID"].ToString());
        FilterLink = "";
        UserCode = row["UserCode"].ToString();
        ValidateCode = row["ValidateCode"].ToString();
        UserDescription = row["UserDescription"].ToString();
        ValidateDescription = row["ValidateDescription"].ToString();
        LookUpNote = row["LookUpNote"].ToString();
        // ValidFrom and ValidTo are stored as the strings FormatDateDataType returns, not as
        // dates.
        ValidFrom = cCommonMethods.FormatDateDataType(row["ValidFrom"]);
        ValidTo = cCommonMethods.FormatDateDataType(row["ValidTo"]);
        InterfaceOut = row["InterfaceOut"].ToString();
        RegionElements = new cRegionElements(elements, privacyMessage);
    }

    #region IRegion Members

    public long UserID { get; private set; }

    public long RecordID { get; private set; }

    public string FilterLink { get; private set; }

    public string UserCode { get; private set; }

    public string ValidateCode { get; private set; }

    public string UserDescription { get; private set; }

    public string ValidateDescription { get; private set; }

    public string LookUpNote { get; private set; }

    public string ValidFrom { get; private set; }

    public string ValidTo { get; private set; }

    public string InterfaceOut { get; private set; }

    public IProfileElements RegionElements { get; private set; }

    #endregion
}
