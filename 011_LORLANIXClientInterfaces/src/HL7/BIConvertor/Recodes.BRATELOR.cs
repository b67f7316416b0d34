/*
 * Supplies one recode that strips leading zeros from the field value by dropping the first
 * character while it is '0' and more than one character is left.
 */
using LORLANIX.Common;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.HL7.BIConvertor;
public static partial class Recodes
{
  public static class BRATELOR
  {
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RemoveLeadingZeros"/> for BRATELOR to remove Leading Zeros
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RemoveLeadingZeros()
    {
      return DelegatedHL7Recode.Create("Remove Leading Zeros",
        (parameters, message, setID, value) =>
        {
          while (value.Length > 1 && value[0] == '0') value = value.Substring(1);
          // For example, "000123" becomes "123", "0000" keeps its last "0", and an empty value
          // comes back empty.
          return value;
        });
    }
  }
}
