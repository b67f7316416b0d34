/*
 * Writes a visit's demographic fields back to the patient's central patient index record, the
 * reverse direction of cDefaultChartSDS. Execute runs only for a positive patient ID and only when
 * cCheckLatestVisit accepts the visit's FK20402 and FK20403 values. It then loads the patient
 * record, opens it for edit, and overwrites the mapped patient fields unconditionally. Next it
 * adjusts FK1111 and FK1112 according to the visit's FK20405 code, and it saves only if the module
 * reports an updated value. Once past the checks, the patient module is closed and released unless
 * an exception is thrown.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.ModuleManagement
{
  internal static class cSaveChartSDS
  {

    public static void Execute(IModule module, long patientID)
    {
      if (patientID <= 0)
      {
        return;
      }
      // When the check returns false, nothing is loaded or written, so the patient record stays
      // unchanged.
      if (!cCheckLatestVisit.Execute(patientID, module.Fields["FK20402"].FieldElements[1][eFieldValueKey.Validate], module.Fields["FK20403"].FieldElements[1][eFieldValueKey.Validate]))
      {
        return;
      }
      // The order is: set RecordKey, call Fill, then call Edit, all before any patient field is
      // written.
      IModule patientModule = module.CoreController.GetModule(eModuleOwner.System, eModuleID.CentralPatientIndex);
      patientModule.ModuleDataAccess.RecordKey = patientID;
      patientModule.Fill();
      patientModule.Edit();
      // Unlike the defaulting direction, every mapped patient field is overwritten here, even when
      // the visit value is empty.
      AssignValue(module, patientModule, "FK20025", "FK1017");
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
      // Each coded patient field stores the record ID that its own lookup gives for the visit's
      // Validate code.
      AssignLookUp(module, patientModule, "FK20106", "FK1113");
      AssignLookUp(module, patientModule, "FK20113", "FK1110");
      AssignLookUp(module, patientModule, "FK20114", "FK1115");
      AssignLookUp(module, patientModule, "FK20107", "FK1204");
      AssignLookUp(module, patientModule, "FK20512", "FK1021");
      AssignLookUp(module, patientModule, "FK20121", "FK1122");
      AssignLookUp(module, patientModule, "FK20122", "FK1123");
      // For FK20405 codes "07", "72", "73" and "74", the System value of FK20402 is stored into
      // FK1112, and FK1111 is set to the lookup ID for code "1". Any other code takes the else
      // branch.
      if (module.Fields["FK20405"].FieldElements[1][eFieldValueKey.Validate] == "07" || module.Fields["FK20405"].FieldElements[1][eFieldValueKey.Validate] == "72" || module.Fields["FK20405"].FieldElements[1][eFieldValueKey.Validate] == "73" || module.Fields["FK20405"].FieldElements[1][eFieldValueKey.Validate] == "74")
      {
        AssignValue(module, patientModule, "FK20402", "FK1112");
        string lookUpRecordId = Common.cCommonMethods.GetLookUpRecordID(patientModule.Fields["FK1111"].FieldElements[1], "1");
        patientModule.Fields["FK1111"].FieldElements[1][eFieldValueKey.System] = lookUpRecordId;
      }
      else
      {
        // A stored FK1112 is cleared, and FK1111 reset to "0", when it compares at or before the
        // visit's FK20402 Validate value. The comparison is between strings: "0105" against "0310"
        // gives a negative result and clears both fields. An empty FK1112 is never cleared here.
        string priorLeaveOutDate = patientModule.Fields["FK1112"].FieldElements[1][eFieldValueKey.System];
        if (priorLeaveOutDate.Length > 0 && priorLeaveOutDate.CompareTo(module.Fields["FK20402"].FieldElements[1][eFieldValueKey.Validate]) <= 0)
        {
          patientModule.Fields["FK1111"].FieldElements[1][eFieldValueKey.System] = "0";
          patientModule.Fields["FK1112"].FieldElements[1][eFieldValueKey.System] = "";
        }
      }
      // Save runs only when IsUpdateValue is true, while Close and CloseModule run either way.
      if (patientModule.IsUpdateValue)
      {
        patientModule.Save();
      }
      patientModule.Close();
      module.CoreController.CloseModule(patientModule);
    }

    /// <summary>
    /// Overwrites the CPI field's System value with the visit's value, with no blank check.
    /// </summary>
    private static void AssignValue(IModule visit, IModule cpi, string visitKey, string cpiKey)
    {
      cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System] = visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System];
    }

    /// <summary>
    /// Translates the visit's Validate code through the CPI field's lookup and stores the resulting
    /// record ID as the CPI System value.
    /// </summary>
    private static void AssignLookUp(IModule visit, IModule cpi, string visitKey, string cpiKey)
    {
      string lookUpRecordId = Common.cCommonMethods.GetLookUpRecordID(cpi.Fields[cpiKey].FieldElements[1], visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Validate]);
      cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System] = lookUpRecordId;
    }

    /// <summary>
    /// Maps the visit's FK20106 code to a fixed string. Any other code gives "0".
    /// </summary>
    private static string GetGenderSystemValue(IModule module)
    {
      switch (module.Fields["FK20106"].FieldElements[1][eFieldValueKey.Validate])
      {
        case "M":
          return "31";
        case "F":
          return "32";
        case "U":
          return "33";
        case "O":
          return "34";
        default:
          return "0";
      }
    }

    /// <summary>
    /// Only "Y" and the empty string map to values. Anything else gives "0".
    /// </summary>
    private static string GetBirthdateEstimateSystemValue(IModule module)
    {
      switch (module.Fields["FK20113"].FieldElements[1][eFieldValueKey.Validate])
      {
        case "Y":
          return "21";
        case "":
          return "22";
        default:
          return "0";
      }
    }

    /// <summary>
    /// Codes "1" to "7" map to "121" through "127". Anything else gives "0".
    /// </summary>
    private static string GetMaritalStatusSystemValue(IModule module)
    {
      switch (module.Fields["FK20114"].FieldElements[1][eFieldValueKey.Validate])
      {
        case "1":
          return "121";
        case "2":
          return "122";
        case "3":
          return "123";
        case "4":
          return "124";
        case "5":
          return "125";
        case "6":
          return "126";
        case "7":
          return "127";
        default:
          return "0";
      }
    }

    /// <summary>
    /// Fifteen codes map to distinct strings, including "CA" and "99". Any other code, such as "NF"
    /// or "N/A", gives "0".
    /// </summary>
    private static string GetHCNProvinceSystemValue(IModule module)
    {
      switch (module.Fields["FK20107"].FieldElements[1][eFieldValueKey.Validate])
      {
        case "NL":
          return "181";
        case "PE":
          return "182";
        case "NS":
          return "183";
        case "NB":
          return "184";
        case "QC":
          return "185";
        case "ON":
          return "186";
        case "MB":
          return "187";
        case "SK":
          return "188";
        case "AB":
          return "189";
        case "BC":
          return "190";
        case "NT":
          return "191";
        case "YT":
          return "192";
        case "NU":
          return "193";
        case "CA":
          return "195";
        case "99":
          return "194";
        default:
          return "0";
      }
    }

    /// <summary>
    /// Codes "0" to "5" map to "1" to "6"; for example, "3" gives "4". Anything else gives "0".
    /// </summary>
    private static string GetSensitivityLevelSystemValue(IModule module)
    {
      switch (module.Fields["FK20512"].FieldElements[1][eFieldValueKey.Validate])
      {
        case "0":
          return "1";
        case "1":
          return "2";
        case "2":
          return "3";
        case "3":
          return "4";
        case "4":
          return "5";
        case "5":
          return "6";
        default:
          return "0";
      }
    }
  }
}
