/*
 * Turns one NACRS record into line-based text of KEY:value pairs, written in a fixed order and
 * closed by an EOR: line. Execute reads single values through GetData, which always takes
 * occurrence 1 of a field, and reads settings from the core controller's profile. It then appends
 * the ICD block and the CCI block, each built in its own StringBuilder by looping over every
 * occurrence of a repeating code field and reading the same occurrence of sibling fields through
 * GetDataOcc. GetAlternateEncounterNumber and GetInstitutionNumber choose which stored value feeds
 * the VISITNUM and FACID lines.
 */
using System;
using System.Text;
using System.Globalization;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
/// <summary>
/// Builds the code finder file that the code finder bridging program will read to find the codes.
/// </summary>
internal static class cBuildCodeFinderNACRS
{
   /// <summary>
   /// Some keys are written on every call, with a fallback such as -1 or 0 when the source is blank
   /// or invalid: CMD, PAY, PID, SYS, AGE, SEX, DSP, DDT, ADT, AMBCT, MOV, PRGA, EVI, TRFFR and
   /// TRFTO. Others, such as GAGEDL, VISITNUM, CODER, FACID, BPI and HCINSTID, are left out
   /// entirely when blank.
   /// </summary>
   public static string Execute(IModule module)
   {
      string data = "";

      // CMD and PAY copy their profile values as they are. In the PID line the FK30210 encounter
      // date, as yyyyMMdd, runs straight into the FK30211 time, as HHmm, with no separator. For
      // example, 2020-07-01 and 14:05 give 202007011405. A non-date leaves the date part empty.
      // The remaining three fields are joined by a space and then a comma and a space, and the
      // line ends with a trailing space.
      StringBuilder sb = new StringBuilder();

      // Command line
      sb.AppendLine("CMD:" +
         module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ThreeM_CMD_NACRS));
      // Payer control file
      sb.AppendLine("PAY:" +
         module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ThreeM_PAY_NACRS));

      // PID: ssssyyyymmddhhmm PROV POSTALCODE, CITY
      sb.AppendLine("PID:" +
         (cCommonMethods.IsDate(GetData(module, "FK30210")) ? cCommonMethods.ParseDateTime(GetData(module, "FK30210")).ToString("yyyyMMdd", CultureInfo.InvariantCulture) : "") +
         cCommonMethods.ParseDateTime(GetData(module, "FK30211")).ToString("HHmm", CultureInfo.InvariantCulture) + " " +
         GetData(module, "FK30022") + " " + GetData(module, "FK30117") + ", " + GetData(module, "FK30119") + " ");

      // System
      string Sys = module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ThreeM_System);
      // A blank or all-space profile value is sent as 0, and any other value is sent untrimmed.
      // The AGE line after it needs both FK30109 and the encounter date to be valid dates, with
      // FK30109 written first, for example AGE:19800305 20200701. Otherwise it is AGE:-1.
      sb.AppendLine("SYS:" + (Sys.Trim().Length == 0 ? "0" : Sys));
      
      // AGE:yyyymmdd yyyymmdd
      if (cCommonMethods.IsDate(GetData(module, "FK30210")) && cCommonMethods.IsDate(GetData(module, "FK30109"))) 
         sb.AppendLine("AGE:" + 
            cCommonMethods.ParseDateTime(GetData(module, "FK30109")).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + " " +
            cCommonMethods.ParseDateTime(GetData(module, "FK30210")).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
      else
         sb.AppendLine("AGE:-1");

      // SEX
      data = GetData(module, "FK30108");
      // The value is kept only when InStr finds it in MFU. Otherwise SEX is still written, with an
      // empty value, rather than being left out.
      if (cCommonMethods.InStr("MFU", data) < 0) 
         data = "";

      sb.AppendLine("SEX:" + data);

      // Discharge status
      data = GetData(module, "FK30409");
      // A blank or whitespace-only discharge status is sent as -1.
      if (data.Trim().Length == 0)
         data = "-1";
      sb.AppendLine("DSP:" + data);

      // Admission date and time
      data = GetData(module, "FK30305");
      // The date keeps its stored text form and is not reformatted. The time is appended after one
      // space only when IsTime accepts it. An invalid date empties the value, but the DDT line is
      // still written.
      if (cCommonMethods.IsDate(data))
      {
         string time = GetData(module, "FK30306");
         if (cCommonMethods.IsTime(time)) 
            data = data + " " + time;
      }
      else
         data = "";

      sb.AppendLine("DDT:" + data);

      // Encounter date and time
      data = GetData(module, "FK30210");
      // Same rule as DDT, applied to the encounter fields FK30210 and FK30211.
      if (cCommonMethods.IsDate(data))
      {
         string time = GetData(module, "FK30211");
         if (cCommonMethods.IsTime(time)) 
            data = data + " " + time;
      }
      else
         data = "";

      sb.AppendLine("ADT:" + data);

      // Status
      data = GetData(module, "FK30405");
      // Only a truly empty value becomes -1. There is no Trim here, unlike DSP, so a value made of
      // spaces is written as it is.
      if (data.Length == 0) 
         data = "-1";
      sb.AppendLine("AMBCT:" + data);

      // Mode of transport
      data = GetData(module, "FK30408");
      // Any value that InStr does not find in 1234567 is sent as -1.
      if (cCommonMethods.InStr("1234567", data) < 0)
         data = "-1";
      sb.AppendLine("MOV:" + data);

      // Province of residence
      data = GetData(module, "FK30411");
      // Province is written without any check, even when empty.
      sb.AppendLine("PRGA:" + data);

      // Source
      string source = GetData(module, "FK30032");
      // Exact, case-sensitive match: ED gives 1, DS gives 2, and anything else, blank included,
      // gives 0.
      if (source == "ED")
         data = "1";
      else if (source == "DS")
         data = "2";
      else
         data = "0";
      sb.AppendLine("EVI:" + data);

      // Ultrasound gestational age
      data = GetData(module, "FK31007");
      // This and most of the lines below are optional: the key is written only when its value is
      // non-blank, so no empty key appears in the output.
      if (data.Trim().Length > 0) 
         sb.AppendLine("GAGEDL:" + data);

      // Alternate Encounter #
      data = GetAlternateEncounterNumber(module);
      if (data.Trim().Length > 0) 
         sb.AppendLine("VISITNUM:" + data);

      // Coder
      data = module.CoreController.CoreControlDetail.User.UserProfile.UserCode;
      if (data.Trim().Length > 0)
         sb.AppendLine("CODER:" + data);

      // Institution Number
      data = GetInstitutionNumber(module);
      if (data.Trim().Length > 0)
         sb.AppendLine("FACID:" + data);

      // Transfer From
      data = "0";
      // Only a setting of exactly 1 raises the flag. Any other value, including the 8 tested
      // further down, writes 0.
      if (module.ModuleElement.RecordElement[eRecordSettingKey.InstFromHospitalType] == "1")
         data = "1";
      sb.AppendLine("TRFFR:" + data);

      // Transfer To
      data = "0";
      // Same rule as TRFFR, applied to the destination setting.
      if (module.ModuleElement.RecordElement[eRecordSettingKey.InstToHospitalType] == "1")
         data = "1";
      sb.AppendLine("TRFTO:" + data);

      // Best Practices Indicator
      data = GetData(module, "FK30902");
      if (data.Trim().Length > 0)
         sb.AppendLine("BPI:" + data);

      // Health Card Number
      if (module.ModuleElement.RecordElement[eRecordSettingKey.InstFromHospitalType] == "8")
      {
         data = GetData(module, "FK30213");
         // Reached only when the from-hospital setting is exactly 8, and then only if FK30213 is
         // non-blank.
         if (data.Trim().Length > 0)
            sb.AppendLine("HCINSTID:" + data);
      }

      // ICD lines always precede CCI lines, and EOR: is always the final line of the text.
      sb.Append(GetCodesICD(module));
      sb.Append(GetCodesCCI(module));

      sb.AppendLine("EOR:");

      return sb.ToString();
   }

   /// <summary>
   /// Walks every occurrence of the FK30704 code field; an occurrence with a blank code produces
   /// nothing. For each code it writes COD:T. followed by the code. Then come the optional PRFX, TY
   /// and DXC lines, read from the same occurrence number of FK30703, FK30705 and FK30706. Each
   /// group therefore starts with its COD line. If occurrences 1 and 3 hold codes and 2 is blank,
   /// the result is two groups.
   /// </summary>
   static string GetCodesICD(IModule module)
   {
      StringBuilder sb = new StringBuilder();

      string data = "";
      foreach (IFieldElement fe in module.Fields["FK30704"].FieldElements)
      {
         data = GetDataOcc(module, "FK30704", fe.OccurrenceNumber);
         if (data.Trim().Length > 0)
         {
            // Code
            sb.AppendLine("COD:T." + data);
            // Prefix
            data = GetDataOcc(module, "FK30703", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("PRFX:" + data);
            // Type
            data = GetDataOcc(module, "FK30705", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("TY:" + data);
            // Dagger
            data = GetDataOcc(module, "FK30706", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("DXC:" + data);
         }
      }
      return sb.ToString();
   }

   /// <summary>
   /// Unlike the ICD loop, only occurrence 1 is skipped when its FK30806 value is blank. Every
   /// later occurrence writes a COD line even when its code is empty. The COD text comes from the
   /// walked element's own System value. Each detail key is read from the matching occurrence of
   /// its field and written only when non-blank.
   /// </summary>
   static string GetCodesCCI(IModule module)
   {
      StringBuilder sb = new StringBuilder();

      string data = "";
      foreach (IFieldElement fe in module.Fields["FK30806"].FieldElements)
      {
         data = GetDataOcc(module, "FK30806", fe.OccurrenceNumber);
         if (fe.OccurrenceNumber > 1 || data.Trim().Length > 0)
         {
            // Code
            if (fe[eFieldValueKey.System].Length > 0)
               sb.AppendLine("COD:CCI." + fe[eFieldValueKey.System]);
            else
               sb.AppendLine("COD:CCI. ");  // Adding the '.' here as a workaround.
            // Start Date
            data = GetDataOcc(module, "FK30808", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("ST:" + data);
            // Location
            data = GetDataOcc(module, "FK30809", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("LO:" + data);
            // Extension
            data = GetDataOcc(module, "FK30810", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("EX:" + data);
            // Attending technologist
            data = GetDataOcc(module, "FK30813", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("ATECH:" + data);
            // Out of hours
            data = GetDataOcc(module, "FK30814", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("OOH:" + data);
            // Attending physician
            data = GetDataOcc(module, "FK30816", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("PHYS:" + data);
            // Anesthesia provider
            data = GetDataOcc(module, "FK30812", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("ANESPROV:" + data);
            // Tissue type
            data = GetDataOcc(module, "FK30818", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("TISSTYP:" + data);
            // Episode of care
            data = GetDataOcc(module, "FK30811", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("EPISLOC:" + data);
         }
      }
      return sb.ToString();
   }

   /// <summary>
   /// Parses the first FK30015 value as a record ID and asks the profile for that institution. If
   /// one is found and its ErroneousData element is non-blank, that element is returned. Otherwise,
   /// including when no institution matches, the raw FK30015 text is returned, so FACID can still
   /// be filled.
   /// </summary>
   static string GetInstitutionNumber(IModule module)
   {
      string number = "";
      IInstitution inst = module.CoreController.CoreControlDetail.Profile.
         GetInstitutionByRecordID(cCommonMethods.ParseLong(module.Fields["FK30015"].FieldElements[1][eFieldValueKey.System]));
      if (inst != null)
         number = inst.InstitutionElements[eProfileElement.ErroneousData];
      if (number.Trim().Length > 0)
         return number;
      else
         return GetData(module, "FK30015");
   }

   /// <summary>
   /// Starts from FK30403. The ThreeM_AltEncNo profile value can replace it: HAR, UEI and UDText1
   /// to UDText25 each map to one fixed field key. Matching is exact and there is no default case,
   /// so an empty or unrecognised profile value keeps FK30403.
   /// </summary>
   static string GetAlternateEncounterNumber(IModule module)
   {
	  string line;
		
      string data;

      // Get the ID number from the WinRecs field
      data = GetData(module, "FK30403");

      // Get the WinRecs field from the profile value
      line = module.CoreController.CoreControlDetail.Profile.
         GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ThreeM_AltEncNo);
      switch (line)
      {
         case "HAR":
            data = GetData(module, "FK30038");
            break;
         case "UEI":
            data = GetData(module, "FK30037");
            break;
         case "UDText1":
            data = GetData(module, "FK38722");
            break;
         case "UDText2":
            data = GetData(module, "FK38723");
            break;
         case "UDText3":
            data = GetData(module, "FK38724");
            break;
         case "UDText4":
            data = GetData(module, "FK38725");
            break;
         case "UDText5":
            data = GetData(module, "FK38726");
            break;
         case "UDText6":
            data = GetData(module, "FK38772");
            break;
         case "UDText7":
            data = GetData(module, "FK38773");
            break;
         case "UDText8":
            data = GetData(module, "FK38774");
            break;
         case "UDText9":
            data = GetData(module, "FK38775");
            break;
         case "UDText10":
            data = GetData(module, "FK38776");
            break;
         case "UDText11":
            data = GetData(module, "FK38822");
            break;
         case "UDText12":
            data = GetData(module, "FK38823");
            break;
         case "UDText13":
            data = GetData(module, "FK38824");
            break;
         case "UDText14":
            data = GetData(module, "FK38825");
            break;
         case "UDText15":
            data = GetData(module, "FK38826");
            break;
         case "UDText16":
            data = GetData(module, "FK38872");
            break;
         case "UDText17":
            data = GetData(module, "FK38873");
            break;
         case "UDText18":
            data = GetData(module, "FK38874");
            break;
         case "UDText19":
            data = GetData(module, "FK38875");
            break;
         case "UDText20":
            data = GetData(module, "FK38876");
            break;
         case "UDText21":
            data = GetData(module, "FK38922");
            break;
         case "UDText22":
            data = GetData(module, "FK38923");
            break;
         case "UDText23":
            data = GetData(module, "FK38924");
            break;
         case "UDText24":
            data = GetData(module, "FK38925");
            break;
         case "UDText25":
            data = GetData(module, "FK38926");
            break;
      }

      // This runs after the switch, so when ConvertSlashesToHyphens parses as true it converts
      // whichever value was chosen; for example, 12/345/6 becomes 12-345-6.
      line = module.CoreController.CoreControlDetail.Profile.
         GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ConvertSlashesToHyphens);
      if (cCommonMethods.ParseBoolean(line)) 
         data = data.Replace('/','-');

      return data;
   }

   /// <summary>
   /// Reads the System value at index 1, the same kind of index GetDataOcc receives as an
   /// occurrence number, so single-value fields are read as their first occurrence.
   /// </summary>
   static string GetData(IModule module, string fieldKey)
   {
      return module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System];
   }

   /// <summary>
   /// Lets the code loops read a sibling field at the same occurrence number as the element being
   /// walked.
   /// </summary>
   static string GetDataOcc(IModule module, string fieldKey, int occurrence)
   {
      return module.Fields[fieldKey].FieldElements[occurrence][eFieldValueKey.System];
   }
}
}
