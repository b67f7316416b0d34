using LORLANIX.Common;
using LORLANIX.ClientInterfaces;
using System;
using System.Collections.Generic;
using System.Text;

namespace LORLANIX.HL7.BIConvertor;
public static partial class Recodes
{
  public static partial class GALNEVIK
  {
    /// <summary>
    /// Joins the three NK1-2 parts with single spaces; blank parts leave extra spaces, and a result
    /// of two or fewer non-blank characters (like two spaces) gives "".
    /// </summary>
    public static IHL7Recode RecodeContactName()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          StringBuilder builderName = new StringBuilder();
          builderName.Append(message.GetValue("NK1", setID, 2, 1, 1, 1));
          builderName.Append(" ");
          builderName.Append(message.GetValue("NK1", setID, 2, 1, 2, 1));
          builderName.Append(" ");
          builderName.Append(message.GetValue("NK1", setID, 2, 1, 3, 1));
          if (builderName.ToString().Trim().Length <= 2)
          {
            return "";
          }
          else
          {
            return builderName.ToString();
          }
        });
    }
    #region NK1.3 (Contact Type) RECODES ...
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeContactTypeNK"/> for GALNEVIK
    ///  </summary>
    ///  <remarks>
    ///    At least one of <em>NK1.2.1</em>, <em>NK1.2.2</em>, and <em>NK1.2.3</em> must be populated
    ///    to be compliant.
    ///  </remarks>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeContactTypeNK()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          var nk121 = message.GetValue("NK1", setID, 2, 1, 1, 1);
          var nk122 = message.GetValue("NK1", setID, 2, 1, 2, 1);
          var nk123 = message.GetValue("NK1", setID, 2, 1, 3, 1);
          // Whitespace-only parts count as blank, so "NK" needs at least one real name part.
          if (string.IsNullOrWhiteSpace(nk121) && string.IsNullOrWhiteSpace(nk122) && string.IsNullOrWhiteSpace(nk123))
          {
            return "";
          }
          else
          {
            return "NK";
          }
        });
    }
    #endregion

    #region RecodeAddressTypePrimary
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeAddressTypePrimary"/> for GALNEVIK
    ///  </summary>
    ///  <remarks>
    ///    <para>
    ///      Returns "P" when PID-11.1.1 has a value; otherwise an empty string.
    ///    </para>
    ///  </remarks>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeAddressTypePrimary()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // The incoming value is ignored; only PID-11.1.1 decides.
          return message.GetValue("PID", setID, 11, 1, 1, 1).Trim().Length != 0 ? "P" : "";
        });
    }
    #endregion

    #region RecodeAddressTypeAlternate
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeAddressTypeAlternate"/> for GALNEVIK
    ///  </summary>
    ///  <remarks>
    ///    <para>
    ///      Returns "A" when PID-11.2.1 has a value; otherwise an empty string.
    ///    </para>
    ///  </remarks>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeAddressTypeAlternate()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          return message.GetValue("PID", setID, 11, 2, 1, 1).Trim().Length != 0 ? "A" : "";
        });
    }
    #endregion

    #region RecodeInstitutionGALNEVIK
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeInstitutionGALNEVIK"/> for GALNEVIK
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeInstitutionGALNEVIK()
    {
      return DelegatedHL7Recode.Create("Returns the Inst # for GALNEVIK or EVRINEX",
        (parameters, message, setID, value) =>
        {
          // If a value is present in "PV1.39.1" (ZV1.43.1), then return it
          if (value.Length > 0)
            return value;
          // The order is incoming value, then PV1-39.1, then the map lookup on MSH-3.1 and
          // PV1-18.1; a failed lookup gives "".
          var defVendorHospID = message.GetValue("PV1", setID, 39, 1, 1, 1).Trim();
          if (defVendorHospID.Length > 0)
            return defVendorHospID;
          // Try more lookups based ON MSH-3-1 and PV1-18-1
          var msh31Value = message.GetValue("MSH", setID, 3, 1, 1, 1).Trim();
          var pv118 = message.GetValue("PV1", setID, 18, 1, 1, 1).Trim();
          return GALNEVIK.GALNEVIKInstitutionMap.FindInstNo(msh31Value, pv118) ?? string.Empty;
        });
    }
    #endregion

    #region RecodeHCNProvinceGALNEVIK
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeHCNProvinceGALNEVIK"/> for GALNEVIK
    ///  </summary>
    ///  <remarks>
    ///    <para>
    ///      Retrieve the Health Care Number province from the appropriate field,
    ///      as determined by the Vendor.
    ///    </para>
    ///  </remarks>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeHCNProvinceGALNEVIK()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          var vendorHospID = message.GetValue("MSH", setID, 3, 1, 1, 1).Trim();
          // Sites listed here use PID-19.3; all other sending sites use ZNA-3.1. Keep this list in
          // step with the one in the triage recode.
          var galnevikHospList = new List<string> {"LGH", "SGH", "SSH", "BCG", "RWL", "BCCA", "CVA", "BCH", "BCW", "HCW"};
          return galnevikHospList.Contains(vendorHospID)
            ? message.GetValue("PID", setID, 19, 1, 3, 1).Trim() : 
            message.GetValue("ZNA", setID, 3, 1, 1, 1).Trim();
        });
    }
    #endregion

    #region RecodeTriageLevelGALNEVIK
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeTriageLevelGALNEVIK"/> for GALNEVIK
    ///  </summary>
    ///  <remarks>
    ///    <para>
    ///      Retrieve Triage Level from the appropriate field, as determined by the Vendor.
    ///    </para>
    ///  </remarks>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeTriageLevelGALNEVIK()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          var vendorHospID = message.GetValue("MSH", setID, 3, 1, 1, 1).Trim();
          // The same site list as the province recode; listed sites use ZVA-4.1, others ZNA-11.1.
          var galnevikHospList = new List<string> {"LGH", "SGH", "SSH", "BCG", "RWL", "BCCA", "CVA", "BCH", "BCW", "HCW"};
          // GALNEVIK Hospitals
          return galnevikHospList.Contains(vendorHospID)
            // GALNEVIK Hospitals, the value will be ties into the ZVA.4.1
            ? message.GetValue("ZVA", setID, 4, 1, 1, 1).Trim() 
            // EVRINEX..., the value will be ties into the ZNA.11.1
            : message.GetValue("ZNA", setID, 11, 1, 1, 1).Trim();
        });
    }
    #endregion
  }
}
