/*
 * Collects MivaVel recodes for CCRS, rehab, VALREFEN and NACRS outputs. Most are transmission
 * recodes that read sibling elements from the layout by key, or decode the target element key, to
 * decide what to emit; a few are plain value recodes. The three rehab recodes share one pattern: a
 * single coded answer is spread over several yes/no target fields. A field, named by the second
 * dot-separated segment of its target key, gets "1" only for its own code. The two CCRS date
 * recodes compare CCRS_SecAA.Y2 only against the two-letter codes that RecodeY2_MivaVel emits, so
 * long forms such as "Full" fall through to blank there.
 */
using System.Collections.Generic;
using System.Data;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.Recodes
{
    /// <summary>
    ///     Region-specific recode methods
    /// </summary>
    public static class RecodeMethodsMivaVel
    {
        /// <summary>
        /// CCRS K2b 
        /// </summary>
        public static IRecode RecodeCCRSK2b(this IRecode obj)
        {
            return obj.AddValueRecode(
                    "CCRS K2b",
                    value => {
                        // Example: "123.45" keeps five characters, "123.4", while "12345" keeps
                        // four, "1234"; a dot only widens the cut by one character.
                        if (value.Contains("."))
                        {
                            return value.SafeSubstring(0, 5);
                        }
                        else
                        {
                            return value.SafeSubstring(0, 4);
                        }
                    });
        }

        /// <summary>
        /// Rehab - Pre-Hospital Living Arrangements and Post Discharge Living Arrangements 
        /// </summary>
        public static IRecode RecodeRehabLivingArrangments(this IRecode obj)
        {
            return obj.AddTransmissionRecode(
                    "Rehab - Pre-Hospital Living Arrangements and Post Discharge Living Arrangements",
                    (transmission, layout, element, value) =>
                    {
                        // Blank input leaves every living-arrangement field blank.
                        if (string.IsNullOrWhiteSpace(value)) return "";

                        // The field code is the second dot-separated segment of the target key, so
                        // "Rehab.LivingFamily" gives "LivingFamily"; later segments are ignored,
                        // and a key with no dot returns blank.
                        string[] items = element.Target.Key.Split('.');
                        if (items.Length < 2)
                        {
                            return "";
                        }

                        string fieldcode = items[1];

                        List<string> valid_codes = new List<string> { "1", "2", "3", "4", "5", "6", "7", "8", "9", "-50", "-70" /* pelraro code */, };
                        // Codes outside the list are returned as they came, not turned into "0".
                        if (!valid_codes.Contains(value))
                        {
                            return value;
                        }

                        // Field codes compare case-sensitively here. Example: target LivingFamily
                        // with value "2" gives "1", while the same value on LivingAlone gives "0".
                        if (fieldcode == "LivingSpouse" && value == "1")
                        {
                            return "1";
                        }
                        else if (fieldcode == "LivingFamily" && value == "2")
                        {
                            return "1";
                        }
                        else if (fieldcode == "LivingUnPaid" && value == "3")
                        {
                            return "1";
                        }
                        else if (fieldcode == "LivingPaid" && value == "4")
                        {
                            return "1";
                        }
                        else if (fieldcode == "LivingAlone" && value == "5")
                        {
                            return "1";
                        }
                        else if (fieldcode == "LivingHospital" && value == "6")
                        {
                            return "1";
                        }
                        else if (fieldcode == "LivingOther" && value == "7")
                        {
                            return "1";
                        }
                        else if (fieldcode == "LivingTemp" && value == "8")
                        {
                            return "1";
                        }
                        else if (fieldcode == "LivingAcute" && value == "9")
                        {
                            return "1";
                        }
                        else if (value == "-50")
                        {
                            // -50 and -70 are copied into every target field, whatever its field
                            // code.
                            return "-50";
                        }
                        else if (value == "-70")
                        {
                            return "-70";
                        }
                        // A valid code that belongs to a different field gives "0".
                        return "0";
                    });
        }

        /// <summary>
        /// Rehab - Pre/Post Hospital Vocational Status  
        /// </summary>
        public static IRecode RecodeRehabVocationalStatus(this IRecode obj)
        {
            return obj.AddTransmissionRecode(
                    "Rehab - Pre/Post Hospital Vocational Status",
                    (transmission, layout, element, value) =>
                    {
                        // Unlike the other two rehab recodes, blank input gives "0" here, not
                        // blank.
                        if (string.IsNullOrWhiteSpace(value)) return "0";

                        string[] items = element.Target.Key.Split('.');
                        if (items.Length < 2)
                        {
                            return "";
                        }

                        // The field code is lowercased, so target keys match regardless of their
                        // case; the value itself is compared exactly.
                        string fieldcode = items[1].ToLowerInvariant();

                        // Both "4" and "4.0", and both "6" and "6.0", are listed so that either
                        // spelling reaches the unemployed and no-vocation checks.
                        List<string> valid_codes = new List<string> { "1.1", "1.2", "1.3", "2.1", "2.2", "2.3", "3.1", "3.2", "3.3",
                                                                      "4", "4.0", "5.1", "5.2","6", "6.0", "-50", "-70" /* pelraro code */};
                        if (!valid_codes.Contains(value))
                        {
                            return value;
                        }

                        if (fieldcode == "paidfulltime" && value == "1.1")
                        {
                            return "1";
                        }
                        else if (fieldcode == "paidparttime" && value == "1.2")
                        {
                            return "1";
                        }
                        else if (fieldcode == "paidadjusted" && value == "1.3")
                        {
                            return "1";
                        }
                        else if (fieldcode == "unpaidfulltime" && value == "2.1")
                        {
                            return "1";
                        }
                        else if (fieldcode == "unpaidparttime" && value == "2.2")
                        {
                            return "1";
                        }
                        else if (fieldcode == "unpaidadjusted" && value == "2.3")
                        {
                            return "1";
                        }
                        else if (fieldcode == "studentfulltime" && value == "3.1")
                        {
                            return "1";
                        }
                        else if (fieldcode == "studentparttime" && value == "3.2")
                        {
                            return "1";
                        }
                        else if (fieldcode == "studentadjusted" && value == "3.3")
                        {
                            return "1";
                        }
                        else if (fieldcode == "unemployed" &&  (value == "4" || value == "4.0"))
                        {
                            // Unemployed accepts either spelling of 4, and the no-vocation branch
                            // below does the same for 6.
                            return "1";
                        }
                        else if (fieldcode == "retiredage" && value == "5.1")
                        {
                            return "1";
                        }
                        else if (fieldcode == "retireddisable" && value == "5.2")
                        {
                            return "1";
                        }
                        else if (fieldcode == "vocationnone" && (value == "6" || value == "6.0"))
                        {
                            return "1";
                        }
                        else if (value == "-50")
                        {
                            return "-50";
                        }
                        else if (value == "-70")
                        {
                            return "-70";
                        }
                        // Example: a target ending in PaidPartTime gives "0" for value "1.1", "1"
                        // for "1.2", and "7" unchanged because 7 is not in the list.
                        return "0";
                    });
        }

        /// <summary>
        /// Rehab - Responsibility For Payment 
        /// </summary>
        public static IRecode RecodeRehabResponsibilityForPayment(this IRecode obj)
        {
            return obj.AddTransmissionRecode(
                    "Rehab - Responsibility For Payment",
                    (transmission, layout, element, value) =>
                    {
                        // Blank input gives blank; field codes compare case-sensitively, as in the
                        // living-arrangement recode.
                        if (string.IsNullOrWhiteSpace(value)) return "";

                        string[] items = element.Target.Key.Split('.');
                        if (items.Length < 2)
                        {
                            return "";
                        }

                        string fieldcode = items[1];

                        // Same shape as the living-arrangement list, plus code 10 for
                        // RP_ProvinceDefinition.
                        List<string> valid_codes = new List<string> { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "-50", "-70" /* pelraro code */};
                        if (!valid_codes.Contains(value))
                        {
                            return value;
                        }
                        if (fieldcode == "RP_ProvincePlan" && value == "1")
                        {
                            return "1";
                        }
                        else if (fieldcode == "RP_PELRARO_WSIB" && value == "2")
                        {
                            return "1";
                        }
                        else if (fieldcode == "RP_OtherProvince" && value == "3")
                        {
                            return "1";
                        }
                        else if (fieldcode == "RP_Fed_DVA" && value == "4")
                        {
                            return "1";
                        }
                        else if (fieldcode == "RP_Fed_FNIHB" && value == "5")
                        {
                            return "1";
                        }
                        else if (fieldcode == "RP_Fed_Other" && value == "6")
                        {
                            return "1";
                        }
                        else if (fieldcode == "RP_CanadaSelf"  && value == "7")
                        {
                            return "1";
                        }
                        else if (fieldcode == "RP_CanadaInsure" && value == "8")
                        {
                            return "1";
                        }
                        else if (fieldcode == "RP_OtherSelf" && value == "9")
                        {
                            return "1";
                        }
                        else if (fieldcode == "RP_ProvinceDefinition" && value == "10")
                        {
                            return "1";
                        }
                        else if (value == "-50")
                        {
                            return "-50";
                        }
                        else if (value == "-70")
                        {
                            return "-70";
                        }

                        // Example: target RP_Fed_DVA gives "1" for value "4", "0" for "10", and
                        // "11" unchanged because it is not a listed code.
                        return "0";
                    });
        }

        /// <summary>
        /// CCRS Assessment from AA7, AA8, AA9  
        /// </summary>
        public static IRecode RecodeCCRSAssessmentType_MivaVel(this IRecode obj)
        {
            // The assessment date is chosen by the assessment type in CCRS_SecAA.Y2, which is
            // expected to hold the AD, FA, QA or DC codes produced by RecodeY2_MivaVel.
            return obj.AddTransmissionRecode(
                    "MivaVel CCRS Assessment from AA7, AA8, AA9",
                    (transmission, layout, element, value) =>
                    {
                        // All four elements are read and dereferenced before the type is checked,
                        // so each one must exist in the layout even when its date is not the one
                        // returned.
                        string aa7 = layout.LayoutElements["VH_Record.AA7"].GetValue(transmission).Trim(); //Date assessment is completed
                        string aa8_fa = layout.LayoutElements["VH_Record.AA8_FA"].GetValue(transmission).Trim(); //Assessment Reference Date for Full Assessments
                        string aa9 = layout.LayoutElements["VH_Record.AA9"].GetValue(transmission).Trim(); //Discharge Date
                        string cc21 = layout.LayoutElements["CCRS_SecAA.Y2"].GetValue(transmission).Trim().ToUpper(); //CC21: Assessment Type

                        // cc21 is uppercased, so "fa" and "FA" are treated alike; any type other
                        // than AD, FA, QA or DC gives blank.
                        if (cc21 == "AD") //Admission/Re-Entry
                        {
                            return aa7;
                        }
                        else if (cc21 == "FA" || cc21 == "QA") //Held for Full Assessment or Quarterly Assessment
                        {
                            return aa8_fa;
                        }
                        else if (cc21 == "DC") //Discharge
                        {
                            return aa9;
                        }

                        return "";
                    });
        }

        /// <summary>
        /// CCRS Assessment Date: Use either of these dates for lookup: Admission Date, Assessment Reference Date or Discharge Date  
        /// </summary>
        public static IRecode RecodeCCRSAssessmentDate_MivaVel(this IRecode obj)
        {
            return obj.AddTransmissionRecode(
                    "MivaVel CCRS Assessment Date: Use either of these dates for lookup: Admission Date, Assessment Reference Date or Discharge Date",
                    (transmission, layout, element, value) =>
                    {
                        // Only the type is read up front; each date element is looked up only in
                        // the branch that returns it, so the layout needs only the dates for the
                        // types it actually carries.
                        string a2 = layout.LayoutElements["CCRS_SecAA.Y2"].GetValue(transmission).Trim().ToUpper(); //CC21: Assessment Type
                                                                                                                    
                        if (a2 == "AD") //Admission/Re-Entry
                        {
                            return layout.LayoutElements["VH_Visit.AdmitDate"].GetValue(transmission).Trim(); //8 Admission date
                        }
                        else if (a2 == "FA" || a2 == "QA") //Held for Full Assessment or Quarterly Assessment
                        {
                            // Full and quarterly assessments both return the visit date.
                            return layout.LayoutElements["VH_Visit.VisitDate"].GetValue(transmission).Trim(); //PV1.44 - Admission Date
                        }
                        else if (a2 == "DC") //Discharge
                        {
                            return layout.LayoutElements["VH_Visit.DischargeDate"].GetValue(transmission).Trim(); //PV1.45 - Discharge Date
                        }

                        return "";
                    });
        }

        /// <summary>
        /// CCRS Y2: Full = FA, Quarterly = QA, Discharge = DC and Admission/Re-Entry = AD  
        /// </summary>
        public static IRecode RecodeY2_MivaVel(this IRecode obj)
        {
            return obj.AddValueRecode(
                    "MivaVel CCRS Y2: Full = FA, Quarterly = QA, Discharge = DC and Admission/Re-Entry = AD",
                    value => {

                        // Uppercasing makes the match case-insensitive, and an unrecognised value
                        // is returned uppercased rather than as received: "Full" gives "FA",
                        // "admission" gives "AD", "Other" gives "OTHER".
                        value = value.ToUpper();

                        if (value == "FULL" || value == "FA")
                        {
                            return "FA";
                        }
                        else if (value == "QUARTERLY" || value == "QA")
                        {
                            return "QA";
                        }
                        else if (value == "DISCHARGE" || value == "DC")
                        {
                            return "DC";
                        }
                        else if (value == "ADMISSION/RE-ENTRY" || value == "ADMISSION" || value == "AD")
                        {
                            return "AD";
                        }

                        return value;
                    });
        }

        /// <summary>
        /// VALREFEN Pre-Admission Comorbid ICD-10-CA  
        /// </summary>
        public static IRecode RecodeVALREFENAdmissionDiagnosis_MivaVel(this IRecode obj)
        {
            return obj.AddTransmissionRecode(
                    "MivaVel VALREFEN Pre-Admission Comorbid ICD-10-CA",
                    (transmission, layout, element, value) =>
                    {
                        // Keeps the diagnosis only for assessment type "1". The post-admit recode
                        // below reads the same element and keeps it only for "2", so any other
                        // type blanks both targets.
                        string rt = layout.LayoutElements["VH_Record.AssessmentType"].GetValue(transmission).Trim(); // 8/17 Record type                                                                                                         
                        if (rt == "1")
                        {
                            return value;
                        }
                        else
                        {
                            return "";
                        }
                    });
        }

        /// <summary>
        /// VALREFEN Post-Admit Comorbid ICD-10-CA  
        /// </summary>
        public static IRecode RecodeVALREFENDischargeDiagnosis_MivaVel(this IRecode obj)
        {
            return obj.AddTransmissionRecode(
                    "MivaVel VALREFEN Post-Admit Comorbid ICD-10-CA",
                    (transmission, layout, element, value) =>
                    {
                        string rt = layout.LayoutElements["VH_Record.AssessmentType"].GetValue(transmission).Trim(); // 8/17 Record type                                                                                                         
                        // Counterpart of the pre-admission recode: the value survives only for
                        // assessment type "2".
                        if (rt == "2")
                        {
                            return value;
                        }
                        else
                        {
                            return "";
                        }
                    });
        }

        /// <summary>
        /// NACRS Retrieve Cancer Care Visit Via HCN  
        /// </summary>
        public static IRecode RecodeNACRSCancerCareVisitViaHCN_MivaVel(this IRecode obj)
        {
            return obj.AddRecordRecode(
                    "MivaVel NACRS Retrieve Cancer Care Visit Via HCN",
                    (record, element, hcn) =>
                    {
                        // The ID defaults to 0, and stays 0 when the HCN is blank or one character
                        // long, when no row is found, or when anything in the try block throws.
                        long cancerCareVisitID = 0;
                        if (!string.IsNullOrWhiteSpace(hcn) && hcn.Length > 1)
                        {
                            try
                            {
                                // The HCN is the incoming value, and the first column of the
                                // returned row is parsed as the visit ID.
                                DataRow row = cSearchRecord_CancerCareVisit_NACRS.GetCancerCareVisit(hcn);
                                if (row != null)
                                {
                                    cancerCareVisitID = cCommonMethods.ParseLong($"{row[0]}");
                                }
                            }
                            catch
                            {
                            }
                        }
                        // The ID is returned as its decimal string, so the output is a number and
                        // never blank.
                        return $"{cancerCareVisitID}";
                    });
        }
    }
}
