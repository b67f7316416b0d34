/*
 * Extends a lookup row with three main-service text values: the base row's own values are
 * flattened back into an array and passed to the base constructor, and then the extra properties
 * are set.
 */
using System.ComponentModel;

namespace LORLANIX.DataAccess.Cache.LookUps
{
  public class ExtendedLookUpPRVDRLookUpRow: LookUpPRVDRLookUpRow
  {
    public ExtendedLookUpPRVDRLookUpRow(
      LookUpPRVDRLookUpRow row,
      string mainServiceAll, string mainServiceDad, string mainServiceNacrs
    ) : base(ValuesAsArray(row))
    {
      MainServiceAll = mainServiceAll;
      MainServiceDad = mainServiceDad;
      MainServiceNacrs = mainServiceNacrs;
    }

    public static object[] ValuesAsArray(LookUpPRVDRLookUpRow row)
    {
      // The order of these twelve values must match the positions the base constructor reads.
      return new object[]
      {
        row.RecordId,
        row.RegionId,
        row.HospitalId,
        row.FilterLink,
        row.UserCode,
        row.ValidateCode,
        row.UserDescription,
        row.ValidateDescription,
        row.LookUpNote,
        row.ValidFrom,
        row.ValidTo,
        row.InterfaceOut
      };
    }

    /// <summary>
    /// The Description texts act as display names for these properties.
    /// </summary>
    [Description("Main Service (All)")]
    public string MainServiceAll { get; }

    [Description("Main Service (DAD)")]
    public string MainServiceDad { get; }

    [Description("Main Service (NACRS)")]
    public string MainServiceNacrs { get; }
  }
}
