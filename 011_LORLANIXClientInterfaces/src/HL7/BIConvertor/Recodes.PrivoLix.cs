using LORLANIX.Common;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.HL7.BIConvertor;

public static partial class Recodes
{
  public static class PrivoLix
  {
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeAdmitDate"/> for PrivoLix
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeAdmitDate()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // IF EVN.1.1="A08" AND "PV1.2.1" + "PV1.3.1" in UD lookup4 (PATIENT CLASS TO MSH-3-1) is <> "ZCW" THEN MSH-3-1 = "ZCW" THEN ZCW.3.1 ELSE SUBSTRING (PV-44.1)
          string newAdmitTime = GetNewAdmitTime(message, setID);
          IHL7Recode recode = Bravivik.RecodeDate();
          if (newAdmitTime.Length > 0)
          {
            value = newAdmitTime;
          }
          // The override or original value goes through the same Bravivik recode as normal, so
          // both inputs are formatted alike.
          return recode.Execute(parameters.NewValue(value));
        });
    }

    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeAdmitTime"/> for PrivoLix
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeAdmitTime()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // IF EVN.1.1="A08" AND "PV1.2.1" + "PV1.3.1" in UD lookup4 (PATIENT CLASS TO MSH-3-1) is <> "ZCW" THEN MSH-3-1="ZCW" THEN ZCW.3.1 ELSE SUBSTRING (PV-44.1)
          string newAdmitTime = GetNewAdmitTime(message, setID);
          IHL7Recode recode = Bravivik.RecodeTimeSubString();
          if (newAdmitTime.Length > 0)
          {
            value = newAdmitTime;
          }
          return recode.Execute(parameters.NewValue(value));
        });
    }

    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Helper function for <see cref="RecodeAdmitDate"/> and <see cref="RecodeAdmitTime"/>
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    private static string GetNewAdmitTime(HMessage message, int setID)
    {
      // IF EVN.1.1="A08" AND "PV1.2.1" + "PV1.3.1" in UD lookup4 (PATIENT CLASS TO MSH-3-1) is <> "ZCW" THEN MSH-3-1 = "ZCW" THEN ZCW.3.1 ELSE SUBSTRING (PV-44.1)
      var evn11 = message.GetValue("EVN", setID, 1, 1, 1, 1).Trim();
      string newAdmitTime = "";
      // The override applies only to A08 events whose PV1-2.1 plus PV1-3.1, with quotes removed,
      // is non-empty and maps to "ZCW"; otherwise it returns "".
      if (evn11 == "A08")
      {
        var pv121 = message.GetValue("PV1", setID, 2, 1, 1, 1).Trim();
        var pv131 = message.GetValue("PV1", setID, 3, 1, 1, 1).Trim();
        var pty = (pv121 + pv131).Replace("\"", "");
        if (pty.Length > 0 && cGetUDLookup4_PrivoLix.Execute(pty, 0) == "ZCW")
        {
          // ZCW is read from set 1, not the caller's set ID.
          newAdmitTime = message.GetValue("ZCW", 1, 3, 1, 1, 1);
        }
      }
      return newAdmitTime;
    }

    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeIntitutionNumber"/> for PrivoLix
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeIntitutionNumber()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // IF "PV1.3.1" = ONCC_BWS THEN USE TABLE LOOKUP3 (CCMNETWORK COLUMN CCMNETWORK.1 = MSH-6_GPN, RETURN CORRESPONDING CCMNETWORK.3 IN PV-39.1
          if (message.GetValue("PV1", 1, 3, 1, 1, 1) == "ONCC_BWS")
          {
            string lookup3 = cGetZENVAFEN_Institution_PrivoLix.Execute();
            if (lookup3.Length > 0)
            {
              value = lookup3;
            }
          }
          return value;
        });
    }

    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeRegisterNumber_ABS"/> for PrivoLix
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeRegisterNumber_ABS()
    {
      return DelegatedHL7Recode.Create("Return Register Number (based on the encounter number)",
        (parameters, message, setID, value) =>
        {
          // Pull the register number from the Encounter Number
          // The register number should be entered in the "EN" field of the Meditech system.
          // It should be - 7 alphanumeric characters in length.
          // The register number should be extracted from the right side of the Encounter Number,
          // which in Meditech can be 8 to 12 digits/characters long.
          // Ex: 00200000053 has a register number of "0000053".
          string registerNumber = value.Trim();
          // Seven or more characters give the right seven; shorter values give "".
          if (registerNumber.Length > 6)
          {
            registerNumber = registerNumber.Right(7);
          }
          else
          {
            registerNumber = "";
          }
          return registerNumber;
        });
    }

    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeRegisterNumber_Clinic"/> for PrivoLix
    ///  </summary>
    ///  <remarks>
    ///    At PrivoLix, the clinic site uses lab interface. Get RegisterNumber from Encounter Number instead.<br/>
    ///    Any "-" suffix is removed, the right 5 characters are kept and leading zeros are dropped.<br/>
    ///  </remarks>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeRegisterNumber_Clinic()
    {
      return DelegatedHL7Recode.Create("Return Register Number (based on the encounter number)",
        (parameters, message, setID, value) =>
        {
          // At PrivoLix CLINIC SITE ONLY, use the lab interface. Get RegisterNumber from Encounter Number instead.
          string registerNumber = value.Trim();
          if (registerNumber.Length > 0)
          {
            // Remove any "-####" if populated. We only have potential for 5 digits.
            int pos = registerNumber.IndexOf('-');
            // A dash at position 0 is not treated as a suffix, so "-123" keeps its dash.
            if (pos > 0)
            {
              registerNumber = registerNumber.Substring(0, pos);
            }
            // We just need the last 5 characters. If there are more than 5 characters left in the Encounter Number, we can strip it out leaving the last 5 characters.
            registerNumber = registerNumber.Right(5);
            // Now if there are any leading zero's we need to get rid of them.
            // Don't strip if everything is zero or only the last character is non-zero.
            int nonZeroIndex = -1;
            for (int lpCount = 0; lpCount < registerNumber.Length; lpCount++)
            {
              if (registerNumber[lpCount] != '0')
              {
                nonZeroIndex = lpCount;
                break;
              }
            }
            // Zeros are stripped only when a non-zero appears before the last character, e.g.
            // "00120" gives "120", while "00005" and "00000" are left unchanged.
            if (nonZeroIndex > 0 && (nonZeroIndex + 1) != registerNumber.Length)
            {
              registerNumber = registerNumber.Substring(nonZeroIndex);
            }
          }
          return registerNumber;
        });
    }

    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodePatientClass"/> for PrivoLix
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodePatientClass()
    {
      return DelegatedHL7Recode.Create("Return PV1.2.1 + PV1.3.1",
        (parameters, message, setID, value) =>
        {
          string locationClass = message.GetValue("PV1", 1, 3, 1, 1, 1);
          // Adds PV1-3.1 from set 1 to the value; trimming affects only the ends.
          return (value + locationClass).Trim();
        });
    }
  }
}
