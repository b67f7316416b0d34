/*
 * Builds the same kind of KEY:value text, line by line and closed by EOR:, from an SDS record's
 * field keys, and adds lines such as WGT, ALS, ENCODE and ADTTYP. Execute reads single values
 * through GetData, which takes occurrence 1, and reads settings from the core controller's
 * profile. It then appends the ICD block and the CCI block. Each block loops over every occurrence
 * of a repeating code field and reads the matching occurrence of sibling fields through
 * GetDataOcc. The CCI block also carries a running count of dated occurrences into its EPSD lines,
 * so that state is shared across loop passes.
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
internal static class cBuildCodeFinderSDS
{

   /// <summary>
   /// CMD, PAY, PID, SYS, AGE, SEX, DSP, DDT, ADT, ALS, TRFFR and TRFTO are written on every call,
   /// falling back to values like -1 or 0 when the source is blank or invalid. WGT and the
   /// remaining optional keys are left out when there is nothing to send.
   /// </summary>
   public static string Execute(IModule module)
   {
      string data = "";

      // In the PID line the FK20302 encounter date, as yyyyMMdd, runs straight into the FK20303
      // time, as HHmm. For example, 2021-02-03 and 09:30 give 202102030930. A non-date leaves the
      // date part empty. The other three fields are joined by a space and then a comma and a
      // space, and the line ends with a trailing space.
      StringBuilder sb = new StringBuilder();

      // Command line
      sb.AppendLine("CMD:" +
         module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ThreeM_CMD_SDS));
      // Payer control file
      sb.AppendLine("PAY:" +
         module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ThreeM_PAY_SDS));

      // PID: ssssyyyymmddhhmm PROV POSTALCODE, CITY
      sb.AppendLine("PID:" +
         (cCommonMethods.IsDate(GetData(module, "FK20302")) ? cCommonMethods.ParseDateTime(GetData(module, "FK20302")).ToString("yyyyMMdd", CultureInfo.InvariantCulture) : "") +
         cCommonMethods.ParseDateTime(GetData(module, "FK20303")).ToString("HHmm", CultureInfo.InvariantCulture) + " " +
         GetData(module, "FK20020") + " " + GetData(module, "FK20115") + ", " + GetData(module, "FK20117") + " ");

      // System
      string Sys = module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ThreeM_System);
      // A blank profile value is sent as 0. AGE then needs both FK20109 and the encounter date
      // FK20302 to be valid dates, with FK20109 first, for example AGE:19750412 20210203.
      // Otherwise it is AGE:-1.
      sb.AppendLine("SYS:" + (Sys.Trim().Length == 0 ? "0" : Sys));
      
      // AGE:yyyymmdd yyyymmdd
      if (cCommonMethods.IsDate(GetData(module, "FK20302")) && cCommonMethods.IsDate(GetData(module, "FK20109"))) 
         sb.AppendLine("AGE:" + 
            cCommonMethods.ParseDateTime(GetData(module, "FK20109")).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + " " +
            cCommonMethods.ParseDateTime(GetData(module, "FK20302")).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
      else
         sb.AppendLine("AGE:-1");

      // WGT
      decimal weightInKilograms = cCommonMethods.ParseDecimal(GetData(module, "FK20120"));
      // Weight is read as kilograms but sent as grams. A parsed value of zero or less writes no
      // WGT line at all.
      int weightInGrams = 0;
      if (weightInKilograms > 0.0m) 
      {
         // The int cast truncates toward zero: 3.4567 kg becomes 3456.7 and is sent as 3456.
         weightInGrams = (int)(weightInKilograms * 1000.0m);
         sb.AppendLine("WGT:" + weightInGrams + "");
      }

      // SEX
      data = GetData(module, "FK20106");
      // The value is kept only when InStr finds it in MFU. Otherwise SEX is written with an empty
      // value.
      if (cCommonMethods.InStr("MFU", data) < 0) 
         data = "";

      sb.AppendLine("SEX:" + data);


      // Discharge status
      data = GetData(module, "FK20405");
      // A blank or whitespace-only discharge status is sent as -1.
      if (data.Trim().Length == 0)
         data = "-1";
      sb.AppendLine("DSP:" + data);


      // Admission date and time
      data = GetData(module, "FK20402");
      // The date keeps its stored text form. The time is appended after one space only when IsTime
      // accepts it. An invalid date empties the value, but the DDT line is still written.
      if (cCommonMethods.IsDate(data))
      {
         string time = GetData(module, "FK20403");
         if (cCommonMethods.IsTime(time)) 
            data = data + " " + time;
      }
      else
         data = "";

      sb.AppendLine("DDT:" + data);


      // Encounter date and time
      data = GetData(module, "FK20302");
      // Same rule as DDT, applied to the encounter fields FK20302 and FK20303.
      if (cCommonMethods.IsDate(data))
      {
         string time = GetData(module, "FK20303");
         if (cCommonMethods.IsTime(time)) 
            data = data + " " + time;
      }
      else
         data = "";

      sb.AppendLine("ADT:" + data);
      
      // Alternate level of care
      data = GetData(module, "FK22706");
      // ALS is always written, with 0 standing in for a blank value.
      if (data.Trim().Length == 0) 
         data = "0";
      sb.AppendLine("ALS:" + data);


      // Encoding professional
      data = GetData(module, "FK20306");
      // From here the keys are optional: each is written only when its value is non-blank.
      if (data.Trim().Length > 0) 
         sb.AppendLine("ENCODE:" + data);

      // Ultrasound gestational age
      data = GetData(module, "FK21907");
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
      // below, writes 0.
      if (module.ModuleElement.RecordElement[eRecordSettingKey.InstFromHospitalType] == "1")
         data = "1";
      sb.AppendLine("TRFFR:" + data);


      // Transfer To
      data = "0";
      // Same rule as TRFFR, for the destination setting.
      if (module.ModuleElement.RecordElement[eRecordSettingKey.InstToHospitalType] == "1")
         data = "1";
      sb.AppendLine("TRFTO:" + data);
      
      
      // Best Practices Indicator
      data = GetData(module, "FK21802");
      if (data.Trim().Length > 0)
         sb.AppendLine("BPI:" + data);


      // Health Card Number
      if (module.ModuleElement.RecordElement[eRecordSettingKey.InstFromHospitalType] == "8")
      {
         // Reached only when the from-hospital setting is exactly 8, and then only if FK20304 is
         // non-blank.
         data = GetData(module, "FK20304");
         if (data.Trim().Length > 0)
            sb.AppendLine("HCINSTID:" + data);
      }


      // ADT Type
      data = GetData(module, "FK20305");
      if (data.Trim().Length > 0)
         sb.AppendLine("ADTTYP:" + data);



      // ICD lines always precede CCI lines, and EOR: is always the last line.
      sb.Append(GetCodesICD(module));
      sb.Append(GetCodesCCI(module));

      sb.AppendLine("EOR:");

      return sb.ToString();
   }

   /// <summary>
   /// Walks every occurrence of FK21104 and skips those with a blank code. Each kept code writes
   /// COD:T. followed by the code. Then come the optional PRFX, TY and DXC lines from the same
   /// occurrence of FK21103, FK21105 and FK21106, so each group starts with its COD line.
   /// </summary>
   static string GetCodesICD(IModule module)
   {
      StringBuilder sb = new StringBuilder();

      string data = "";
      foreach (IFieldElement fe in module.Fields["FK21104"].FieldElements)
      {
         data = GetDataOcc(module, "FK21104", fe.OccurrenceNumber);
         if (data.Trim().Length > 0)
         {
            // Code
            sb.AppendLine("COD:T." + data);
            // Prefix
            data = GetDataOcc(module, "FK21103", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("PRFX:" + data);
            // Type
            data = GetDataOcc(module, "FK21105", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("TY:" + data);
            // Dagger
            data = GetDataOcc(module, "FK21106", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("DXC:" + data);
         }
      }
      return sb.ToString();
   }

   /// <summary>
   /// Only occurrence 1 is skipped when its FK21309 value is blank; every later occurrence writes a
   /// COD line even when empty. Besides the common detail keys it adds PAFLG and a block of dates
   /// and times. Dates are reformatted to yyyyMMdd and times to HHmm, and each of those lines
   /// appears only when IsDate or IsTime accepts the stored text.
   /// </summary>
   static string GetCodesCCI(IModule module)
   {
      StringBuilder sb = new StringBuilder();

      string data = "";
      // Declared outside the loop, so the count accumulates across occurrences. It holds how many
      // written occurrences so far, the current one included, have a valid FK21304 date.
      int episodeDays = 0;
      foreach (IFieldElement fe in module.Fields["FK21309"].FieldElements)
      {
         data = GetDataOcc(module, "FK21309", fe.OccurrenceNumber);
         if (fe.OccurrenceNumber > 1 || data.Trim().Length > 0)
         {
            // Code
            if (fe[eFieldValueKey.System].Length > 0)
               sb.AppendLine("COD:CCI." + fe[eFieldValueKey.System]);
            else
               sb.AppendLine("COD:CCI. ");  // Adding the '.' here as a workaround.
            // Start Date
            data = GetDataOcc(module, "FK21311", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("ST:" + data);
            // Location
            data = GetDataOcc(module, "FK21312", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("LO:" + data);
            // Extension
            data = GetDataOcc(module, "FK21313", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("EX:" + data);
            // Anesthesia flag
            data = GetDataOcc(module, "FK21323", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("PAFLG:" + data);
            
            // Date
            data = GetDataOcc(module, "FK21304", fe.OccurrenceNumber);
            if (cCommonMethods.IsDate(data))
            {
               data = cCommonMethods.ParseDateTime(data).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
               // Example: if occurrences 1 and 3 are dated and 2 is not, their EPSD lines read 1,
               // 1 and 2. An occurrence skipped by the outer test adds nothing.
               episodeDays++;
               sb.AppendLine("DATE:" + data);
            }

            // Start time
            data = GetDataOcc(module, "FK21305", fe.OccurrenceNumber);
            if (cCommonMethods.IsTime(data))
            {
               // The time text is parsed as a DateTime only to reformat it, and its date part is
               // discarded.
               data = cCommonMethods.ParseDateTime(data).ToString("HHmm", CultureInfo.InvariantCulture);
               sb.AppendLine("PXSTRTTM:" + data);
            }

            // End Date
            data = GetDataOcc(module, "FK21306", fe.OccurrenceNumber);
            if (cCommonMethods.IsDate(data))
            {
               // The end date follows the same rule as DATE but does not change the episode count.
               data = cCommonMethods.ParseDateTime(data).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
               sb.AppendLine("PXSTOPDT:" + data);
            }

            // End time
            data = GetDataOcc(module, "FK21307", fe.OccurrenceNumber);
            if (cCommonMethods.IsTime(data))
            {
               data = cCommonMethods.ParseDateTime(data).ToString("HHmm", CultureInfo.InvariantCulture);
               sb.AppendLine("PXSTOPTM:" + data);
            }

            // Episode daily frequency
            sb.AppendLine("EPSD:" + episodeDays.ToString());

            // Attending technologist
            data = GetDataOcc(module, "FK21319", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("ATECH:" + data);
            // Out of hours
            data = GetDataOcc(module, "FK21320", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("OOH:" + data);
            // Attending physician
            data = GetDataOcc(module, "FK21316", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("PHYS:" + data);
            // Anesthesia provider
            data = GetDataOcc(module, "FK21318", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("ANESPROV:" + data);
            // Tissue type
            data = GetDataOcc(module, "FK21315", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("TISSTYP:" + data);
            // Episode of care
            data = GetDataOcc(module, "FK21314", fe.OccurrenceNumber);
            if (data.Trim().Length > 0)
               sb.AppendLine("EPISLOC:" + data);
         }
      }
      return sb.ToString();
   }

   /// <summary>
   /// Parses the first FK20014 value as a record ID and asks the profile for that institution. A
   /// non-blank ErroneousData element of the match is returned. Otherwise, or when nothing matches,
   /// the raw FK20014 text is returned.
   /// </summary>
   static string GetInstitutionNumber(IModule module)
   {
      string number = "";
      IInstitution inst = module.CoreController.CoreControlDetail.Profile.
         GetInstitutionByRecordID(cCommonMethods.ParseLong(module.Fields["FK20014"].FieldElements[1][eFieldValueKey.System]));
      if (inst != null)
         number = inst.InstitutionElements[eProfileElement.ErroneousData];
      if (number.Trim().Length > 0)
         return number;
      else
         return GetData(module, "FK20014");
   }

   /// <summary>
   /// Starts from FK20507. It is replaced only when the ThreeM_AltEncNo profile value exactly
   /// equals HAR, UEI or one of UDText1 to UDText25, each mapped to one fixed field key. Any other
   /// value keeps FK20507.
   /// </summary>
   static string GetAlternateEncounterNumber(IModule module)
   {
	  string line;
      // Get the ID number from the WinRecs field
      string data = GetData(module, "FK20507");

      // Get the WinRecs field from the profile value
      line = module.CoreController.CoreControlDetail.Profile.
         GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ThreeM_AltEncNo);
      switch (line)
      {
         case "HAR":
            data = GetData(module, "FK20035");
            break;
         case "UEI":
            data = GetData(module, "FK20034");
            break;
         case "UDText1":
            data = GetData(module, "FK28722");
            break;
         case "UDText2":
            data = GetData(module, "FK28723");
            break;
         case "UDText3":
            data = GetData(module, "FK28724");
            break;
         case "UDText4":
            data = GetData(module, "FK28725");
            break;
         case "UDText5":
            data = GetData(module, "FK28726");
            break;
         case "UDText6":
            data = GetData(module, "FK28772");
            break;
         case "UDText7":
            data = GetData(module, "FK28773");
            break;
         case "UDText8":
            data = GetData(module, "FK28774");
            break;
         case "UDText9":
            data = GetData(module, "FK28775");
            break;
         case "UDText10":
            data = GetData(module, "FK28776");
            break;
         case "UDText11":
            data = GetData(module, "FK28822");
            break;
         case "UDText12":
            data = GetData(module, "FK28823");
            break;
         case "UDText13":
            data = GetData(module, "FK28824");
            break;
         case "UDText14":
            data = GetData(module, "FK28825");
            break;
         case "UDText15":
            data = GetData(module, "FK28826");
            break;
         case "UDText16":
            data = GetData(module, "FK28872");
            break;
         case "UDText17":
            data = GetData(module, "FK28873");
            break;
         case "UDText18":
            data = GetData(module, "FK28874");
            break;
         case "UDText19":
            data = GetData(module, "FK28875");
            break;
         case "UDText20":
            data = GetData(module, "FK28876");
            break;
         case "UDText21":
            data = GetData(module, "FK28922");
            break;
         case "UDText22":
            data = GetData(module, "FK28923");
            break;
         case "UDText23":
            data = GetData(module, "FK28924");
            break;
         case "UDText24":
            data = GetData(module, "FK28925");
            break;
         case "UDText25":
            data = GetData(module, "FK28926");
            break;
      }

	   // This runs after the switch, so when ConvertSlashesToHyphens parses as true the conversion
	   // covers whichever value was chosen; for example, A/12/3 becomes A-12-3.
	   line = module.CoreController.CoreControlDetail.Profile.
         GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ConvertSlashesToHyphens);
      if (cCommonMethods.ParseBoolean(line)) 
         data = data.Replace('/','-');

      return data;
   }


   /// <summary>
   /// Reads the System value at index 1, which GetDataOcc treats as occurrence number 1, so
   /// single-value fields are read as their first occurrence.
   /// </summary>
   static string GetData(IModule module, string fieldKey)
   {
      return module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System];
   }

   /// <summary>
   /// Used by the code loops to read a sibling field at the same occurrence number as the element
   /// being walked.
   /// </summary>
   static string GetDataOcc(IModule module, string fieldKey, int occurrence)
   {
      return module.Fields[fieldKey].FieldElements[occurrence][eFieldValueKey.System];
   }
}
}
