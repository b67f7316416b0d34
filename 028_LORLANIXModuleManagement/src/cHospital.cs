/*
 * Builds a read-only hospital record from one data row by copying its columns into properties,
 * then wraps the CD key rows, under this record's id, and the element and privacy message rows in
 * their own objects.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
  internal class cHospital : IHospital
  {
    internal cHospital(DataRow row, DataRow[] interfaces, DataRow[] cdKey, DataRow[] elements, DataRow[] privacyMessage)
    { 
      // UserID starts at 0, and no constructor argument sets it.
      UserID = 0;
      // The RegionID column is stored as RegionalLink, parsed from its string form.
      RegionalLink = cCommonMethods.ParseLong(row["RegionID"].ToString());
      RecordID = cCommonMethods.ParseLong(row["RecordID"].ToString());
      UserCode = row["UserCode"].ToString();
      ValidateCode = row["ValidateCode"].ToString();
      UserDescription = row["UserDescription"].ToString();
      ValidateDescription = row["ValidateDescription"].ToString();
      LookUpNote = row["LookUpNote"].ToString();
      // Validity dates are kept as strings produced by FormatDateDataType.
      ValidFrom = cCommonMethods.FormatDateDataType(row["ValidFrom"]);
      ValidTo = cCommonMethods.FormatDateDataType(row["ValidTo"]);
      InterfaceOut = row["InterfaceOut"].ToString();
      // RecordID must already be parsed here, because the CD key object is built under it.
      HospitalCDKey = new cHospitalCDKey(RecordID, cdKey);
      HospitalElements = new cHospitalElements(elements, privacyMessage);
    }

    public long UserID { get; private set; }
    public long RegionalLink { get; private set; }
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
    public IProfileCDKey HospitalCDKey { get; private set; }
    public IProfileElements HospitalElements { get; private set; }

  }
}
