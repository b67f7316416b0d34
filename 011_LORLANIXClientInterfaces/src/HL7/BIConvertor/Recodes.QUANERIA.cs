using LORLANIX.Common;
using LORLANIX.ClientInterfaces;
using System;

namespace LORLANIX.HL7.BIConvertor;
public static partial class Recodes
{
  /// ---------------------------------------------------------------------------
  /// <remarks>
  ///   <para>ABS = GTS Meditech 5.x.</para>
  ///   <para>ClinicInfo, from 2015 to onward (?) is M570; but in 2019, that was updated to M570.1</para>
  /// </remarks>
  /// 
  ///  <summary>
  ///    Formerly called AtTalveRix, QUANERIA includes ONLY TalveRix Inpatient and Laboratory (ABS) interfaces and associated recodes.
  ///  </summary>
  /// ---------------------------------------------------------------------------
  public static class QUANERIA
  {
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeHealthCareNumber"/> for TalveRix (Meditech 5.6)
    ///  </summary>
    ///  <returns>
    ///    If <paramref name="value"/> is not populated per specifications...
    ///  </returns>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeHealthCareNumber()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          string newValue = value;
          // Splits a health card number of ten digits plus a letter suffix, e.g. "1234567890AB"
          // gives "1234567890"; anything else passes through unchanged.
          if (newValue.Length > 10)
          {
            if (cCommonMethods.IsNumber(newValue.Substring(0, 10)) &&
                cCommonMethods.IsAlpha(newValue.Right(1)))
              newValue = newValue.Substring(0, 10);
          }
          return newValue;
        });
    }

    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeHCNVersion"/> for TalveRix (Meditech 5.6)
    ///  </summary>
    ///  <remarks>
    ///    <para>
    ///      We are only checking to see if <paramref name="value"/> is not populated per
    ///      specifications. We are not checking whether the province value (e.g., <em>PID.11.9.1 for
    ///      Meditech 5.7+, or EHN-7 for Meditech 5.6</em>) is valid.
    ///    </para>
    ///  </remarks>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeHCNVersion()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          string newValue = value;
          string hcnVersion = "";
          if (newValue.Length > 10)
          {
            if (cCommonMethods.IsNumber(newValue.Substring(0, 10)) &&
                cCommonMethods.IsAlpha(newValue.Right(1)))
              hcnVersion = newValue.SubString(10, 2);
          }
          return hcnVersion;
        });
    }

    /// <summary>
    /// Recode Register Number for TalveRix (Meditech 5.6)
    /// </summary>
    public static IHL7Recode RecodeRegisterNumber()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // Values shorter than seven non-blank characters give "".
          if (value.Trim().Length < 7)
            return "";
          // Slashes are removed after taking the right seven, so "12/3456" gives "123456", six
          // digits; non-numeric results give "".
          string registerNumber = value.Right(7).Replace("/", "");
          if (!cCommonMethods.IsNumber(registerNumber))
          {
            return "";
          }
          return registerNumber;
        });
    }
  }
}
