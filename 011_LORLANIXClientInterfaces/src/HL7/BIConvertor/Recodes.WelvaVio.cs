using LORLANIX.Common;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.HL7.BIConvertor;
public static partial class Recodes
{
  /// <summary>
  /// WelvaVio wants institution and chart numbers as plain codes and digits.
  /// </summary>
  public static class WelvaVio
  {
    /// <summary>
    /// Recode <see cref="IHL7RecodeFactory.InstitutionNumber"/> for WelvaVio
    /// </summary>
    /// 
    /// <returns>
    ///   The first two characters of the value, or <c>51437</c> when
    ///   they are <c>GR</c> or <c>CR</c>.
    /// </returns>
    public static IHL7Recode InstitutionNumber()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          string retValue = value.Left(2);
          // Any other value is cut to two characters, e.g. "AB123" gives "AB"; a value shorter
          // than two is returned as Left gives it.
          return retValue != "GR" && retValue != "CR" ? retValue : "51437";
        });
    }

    /// <summary>
    ///   Recode Chart Number for WelvaVio
    /// </summary>
    /// <remarks>
    ///   <para>
    ///     Chart Numbers coming down from MEDITECH have a prefix of "HI" immediately
    ///     preceding them. WelvaVio does not like these, as it wants simply digits.
    ///     This function will strip the "HI" off of the front of the Chart Number, if it
    ///     is present.
    ///   </para>
    /// </remarks>
    public static IHL7Recode RecodeChartNumber(IHL7Recode innerRecode)
    {
      IHL7Recode otherRecode = innerRecode;
      return DelegatedHL7Recode.Create(
        "Recode to remove Health Chart Prefix HI",
        (parameters, message, setID, value) =>
        {
          if (!string.IsNullOrEmpty(value))
          {
            // The inner recode runs before the prefix check, so "HI" is stripped from its result,
            // not from the raw value.
            value = otherRecode.Execute(parameters.NewValue(value));
            // If the Value is not null/empty, and it contains "HI" at the start of it, then strip
            // it out of the Chart Number
            if (value.Left(2) == "HI" && value.Length > 2)
            {
              value = value.Substring(2);
            }
          }
          return value;
        });
    }
  }
}
