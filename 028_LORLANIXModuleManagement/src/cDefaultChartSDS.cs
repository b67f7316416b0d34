/*
 * Pre-fills a visit module's chart fields from one patient's central patient index record. Execute
 * loads that record into a separately obtained system module and writes the patient ID onto the
 * visit. It then copies values across, but only into visit fields whose Validate value is still
 * blank, so anything already on the visit is kept. Plain values are copied by System value, and
 * coded fields are translated through the visit field's lookup. The patient module is closed and
 * released at the end. The private Get…SystemValue switches map codes held on patient fields to
 * fixed strings.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.ModuleManagement
{
  internal static class cDefaultChartSDS
  {

    /// <summary>
    /// A patientID of zero or below returns before anything is loaded, leaving the visit untouched.
    /// Only field element 1 of each field is read or written, on both modules.
    /// </summary>
    public static void Execute(IModule module, long patientID)
    {
      if (patientID <= 0)
      {
        return;
      }
      // RecordKey must be set before Fill so that Fill loads this patient's record. A module is
      // obtained on each call and released at the end of the method.
      IModule patientModule = module.CoreController.GetModule(eModuleOwner.System, eModuleID.CentralPatientIndex);
      patientModule.ModuleDataAccess.RecordKey = patientID;
      patientModule.Fill();
      // The patient link is overwritten unconditionally, unlike the copies below, which keep
      // values already on the visit.
      module.Fields["FK20020"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
      // FK20012 and FK20013 are copied only when the patient-side System value parses to a
      // positive number. For example, a value of "0" skips the copy and leaves the visit's own
      // value in place.
      if (Common.cCommonMethods.ParseLong(patientModule.Fields["FK1012"].FieldElements[1][eFieldValueKey.System]) > 0)
      {
        AssignValue(module, patientModule, "FK20012", "FK1012");
      }
      if (Common.cCommonMethods.ParseLong(patientModule.Fields["FK1013"].FieldElements[1][eFieldValueKey.System]) > 0)
      {
        AssignValue(module, patientModule, "FK20013", "FK1013");
      }
      // Each call names the visit key first and the patient key second. AssignValue fills the
      // visit field only if that field is blank.
      AssignValue(module, patientModule, "FK20025", "FK1017");
      AssignValue(module, patientModule, "FK20033", "FK1014");
      AssignValue(module, patientModule, "FK20505", "FK1018");
      AssignValue(module, patientModule, "FK20118", "FK1106");
      AssignValue(module, patientModule, "FK20115", "FK1103");
      AssignValue(module, patientModule, "FK20116", "FK1104");
      AssignValue(module, patientModule, "FK20117", "FK1105");
      AssignValue(module, patientModule, "FK20109", "FK1109");
      AssignValue(module, patientModule, "FK20104", "FK1509");
      AssignValue(module, patientModule, "FK20105", "FK1119");
      AssignValue(module, patientModule, "FK20102", "FK1202");
      AssignValue(module, patientModule, "FK20103", "FK1203");
      AssignValue(module, patientModule, "FK20704", "FK1504");
      AssignValue(module, patientModule, "FK20705", "FK1505");
      // Coded fields go through AssignLookUp, which turns the patient's Validate code into a
      // record ID taken from the visit field's own lookup.
      AssignLookUp(module, patientModule, "FK20106", "FK1113");
      AssignLookUp(module, patientModule, "FK20113", "FK1110");
      AssignLookUp(module, patientModule, "FK20114", "FK1115");
      AssignLookUp(module, patientModule, "FK20107", "FK1204");
      AssignLookUp(module, patientModule, "FK20512", "FK1021");
      AssignLookUp(module, patientModule, "FK20121", "FK1122");
      AssignLookUp(module, patientModule, "FK20122", "FK1123");
      // Close followed by CloseModule releases the module obtained above. Both run only on the
      // normal path, since nothing here catches exceptions.
      patientModule.Close();
      module.CoreController.CloseModule(patientModule);
    }

    /// <summary>
    /// The CPI System value is copied only when the visit field's Validate value is empty after
    /// trimming. A visit field holding only spaces therefore counts as blank and is overwritten.
    /// </summary>
    private static void AssignValue(IModule visit, IModule cpi, string visitKey, string cpiKey)
    {
      if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Validate].Trim().Length == 0)
      {
        visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System] = cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System];
      }
    }

    /// <summary>
    /// The lookup ID is resolved before the emptiness check, so GetLookUpRecordID runs even when
    /// its result is discarded. The Validate value is not trimmed here, so a visit value made of
    /// spaces counts as filled and blocks the copy, unlike in AssignValue.
    /// </summary>
    private static void AssignLookUp(IModule visit, IModule cpi, string visitKey, string cpiKey)
    {
      string lookUpRecordId = Common.cCommonMethods.GetLookUpRecordID(visit.Fields[visitKey].FieldElements[1], cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.Validate]);
      if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Validate].Length == 0)
      {
        visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System] = lookUpRecordId;
      }
    }

    /// <summary>
    /// Maps the code held on patient field FK1113 to a fixed System string. Any other code,
    /// including an empty one, gives "0".
    /// </summary>
    private static string GetGenderSystemValue(IModule module)
    {
      switch (module.Fields["FK1113"].FieldElements[1][eFieldValueKey.Validate])
      {
        case "M":
          return "15021";
        case "F":
          return "15022";
        case "U":
          return "15023";
        case "O":
          return "15024";
        default:
          return "0";
      }
    }

    /// <summary>
    /// Only "Y" and the empty string have mappings here. Any other value gives "0".
    /// </summary>
    private static string GetBirthdateEstimateSystemValue(IModule module)
    {
      switch (module.Fields["FK1110"].FieldElements[1][eFieldValueKey.Validate])
      {
        case "Y":
          return "15081";
        case "":
          return "15082";
        default:
          return "0";
      }
    }

    /// <summary>
    /// Codes "1" to "7" map one-to-one onto seven consecutive strings. Anything else gives "0".
    /// </summary>
    private static string GetMaritalStatusSystemValue(IModule module)
    {
      switch (module.Fields["FK1115"].FieldElements[1][eFieldValueKey.Validate])
      {
        case "1":
          return "15091";
        case "2":
          return "15092";
        case "3":
          return "15093";
        case "4":
          return "15094";
        case "5":
          return "15095";
        case "6":
          return "15096";
        case "7":
          return "15097";
        default:
          return "0";
      }
    }

    /// <summary>
    /// Several codes share a result: "NL" and "NF" both give "15031", and "99", "N/A", "-50", "-70"
    /// and "-90" all give "15044". Unmatched codes give "0".
    /// </summary>
    private static string GetHCNProvinceSystemValue(IModule module)
    {
      switch (module.Fields["FK1204"].FieldElements[1][eFieldValueKey.Validate])
      {
        case "NL":
        case "NF":
          return "15031";
        case "PE":
          return "15032";
        case "NS":
          return "15033";
        case "NB":
          return "15034";
        case "QC":
          return "15035";
        case "ON":
          return "15036";
        case "MB":
          return "15037";
        case "SK":
          return "15038";
        case "AB":
          return "15039";
        case "BC":
          return "15040";
        case "NT":
          return "15041";
        case "YT":
          return "15042";
        case "NU":
          return "15043";
        case "CA":
          return "15045";
        case "99":
        case "N/A":
        case "-50":
        case "-70":
        case "-90":
          return "15044";
        default:
          return "0";
      }
    }

    /// <summary>
    /// Codes "0" to "5" map onto six consecutive strings. Anything else gives "0".
    /// </summary>
    private static string GetSensitivityLevelSystemValue(IModule module)
    {
      switch (module.Fields["FK1021"].FieldElements[1][eFieldValueKey.Validate])
      {
        case "0":
          return "15221";
        case "1":
          return "15222";
        case "2":
          return "15223";
        case "3":
          return "15224";
        case "4":
          return "15225";
        case "5":
          return "15226";
        default:
          return "0";
      }
    }
  }
}
