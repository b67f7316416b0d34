using LORLANIX.Common;
using LORLANIX.ClientInterfaces;
using System.Text;

namespace LORLANIX.HL7.BIConvertor;
public static partial class Recodes
{
  /// <summary>
  /// Each factory builds a new recode with an empty description; the lambda gets the parameters,
  /// the message, the segment set ID and the current field value, and returns the replacement
  /// value.
  /// </summary>
  public static class Obvenex
  {
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="IHL7RecodeFactory.RecodeUDNote"/> for Obvenex
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeUDNote()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // CONCATENATION OF FIELDS FROM ZPI SEGMENTS WITH SPACES IN BETWEEN EACH VALUE
          StringBuilder sb = new StringBuilder();
          sb.Append(message.GetValue("ZPI", setID, 10, 1, 2, 1));
          sb.Append(" ");
          // NOTE: WE DO NOT ALWAYS WANT TO DISPLAY THE MIDDLE NAME; THIS IS N A ZPI; THE FIRST INSTANCE HAS THE MIDDLE NAME INCLUDED AS PART OF THE FIRST NAME; 
          //       THE SECOND INSTANCE (WHICH IS NOT ALWAYS PRESENT) SPECIFIES THE MIDDLE NAME
          string middleName = message.GetValue("ZPI", setID, 10, 1, 3, 1).Trim();
          // The middle name and its trailing space are added only when non-blank, so an absent
          // second instance adds nothing.
          if (middleName.Length > 0)
          {
            sb.Append(middleName);
            sb.Append(" ");
          }
          sb.Append(message.GetValue("ZPI", setID, 10, 1, 4, 1));
          // Collapses the double space left when a name part is empty, e.g. "ANN" + " " + "" gives
          // "ANN " and then "ANN"; only one pass is made, so a run of three or more spaces is only
          // shortened.
          return sb.ToString().Replace("  ", " ").Trim();
        });
    }

    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="IHL7RecodeFactory.HCNProvince"/> for Obvenex
    ///  </summary>
    ///  <remarks>
    ///    <para>
    ///      Mapping is based on Obvenex, ON. Any changes would need to be reflected in the <code>ZIP</code>
    ///      and <code>ZDL</code> programs.
    ///    </para>
    ///  </remarks>
    ///  <returns></returns>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode HCNProvince()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // A province already given in the value is kept; PID-11.9.1 is read only when the value
          // is blank.
          if (value.Trim().Length == 0)
          {
            int intHCPostalCode = cCommonMethods.ParseInteger(message.GetValue("PID", setID, 11, 1, 9, 1).Trim());
            // An unparsed or out-of-range code (for example 5043 to 5099, or 5101) matches no
            // branch and leaves the blank value as it was.
            if (intHCPostalCode >= 101 && intHCPostalCode <= 5042)
              value = "ON";
            else if (intHCPostalCode == 5100)
              value = "QC";
            else if (intHCPostalCode == 5200)
              value = "MB";
            else if (intHCPostalCode == 5300)
              value = "AB";
            else if (intHCPostalCode == 5400)
              value = "BC";
            else if (intHCPostalCode == 5500)
              value = "NB";
            else if (intHCPostalCode == 5600)
              value = "NL";
            else if (intHCPostalCode == 5700)
              value = "NT";
            else if (intHCPostalCode == 5710)
              value = "NU";
            else if (intHCPostalCode == 5800)
              value = "NS";
            else if (intHCPostalCode == 5900)
              value = "PE";
            else if (intHCPostalCode == 6000)
              value = "SK";
            else if (intHCPostalCode == 6100)
              value = "YT";
            else if (intHCPostalCode >= 6200)
              value = "OC";
          }
          return value;
        });
    }

    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="IHL7RecodeFactory.RecodeAddressTypePrimary"/> for Obvenex
    ///  </summary>
    ///  <remarks>
    ///    If <em>PID-11</em> is "present" but the type is not set, then set it to "P".
    ///    This avoids the extra parsing that would have to occur if MEDITECH just set it.
    ///  </remarks>
    ///  <returns></returns>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeAddressTypePrimary()
    {

      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // An existing type is kept; otherwise "P" is given only when PID-11.1.1 is non-blank,
          // e.g. blank type with street "12 MAIN" gives "P".
          return value.Trim().Length != 0 ? value : message.GetValue("PID", setID, 11, 1, 1, 1).Trim().Length > 0 ? "P" : value;
        });
    }
  }
}
