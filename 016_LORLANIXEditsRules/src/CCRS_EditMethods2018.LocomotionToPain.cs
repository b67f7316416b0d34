/*
 * Holds one group of overridable edit rules for CCRS_EditMethods2018, each taking the message
 * collector and the module being validated. Every rule first reads the record type from the
 * module's record element and returns at once, with nothing recorded, unless the type is one it
 * covers: FA only, QA and FA, or QA only for H3a_C1395. Rules with local logic fetch field
 * elements by FK key, read them through GetFieldValidValue and compare the strings with literal
 * codes. A failing combination goes to messages.Create with the edit key followed by the fields
 * involved; otherwise the same key goes to AddNotApplicableMessageKey, so each such rule records
 * its key exactly once per call. The diagnosis and acute-change rules pass the actual test to
 * inherited helpers and keep only the gate and the message wiring here; all methods use only
 * locals, so their call order does not matter.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.DataAccess;
using static LORLANIX.Common.cCommonMethods;

namespace LORLANIX.EditsRules;

public partial class CCRS_EditMethods2018 : CCRS_EditMethodsBase
{
    #region Mode of Locomation

    // G5b_C1110 (modify)Locomotion Off Unit: Indoors:Ob11_n unitModeOfLocomotion
    public override void ModesOfLocomotion_G5b_C1110(IMessages messages, IModule module)
    {
        // Returning before any message call means a non-FA record gets neither a failure nor a
        // not-applicable entry for G5b_C1110, so no trace of this key is recorded for it.
        if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA") return;

        // Elements
        var field_a200602 = module.GetFieldElement("FK200602");

        // FK200602 is shared by G5b_C1110, G7_C1115, G8a_C1116 and G8c_C1117, and each of them
        // compares it to "1" as the condition that switches on the test of its own second field.
        var field_a201164 = module.GetFieldElement("FK201164");

        // Fires only when FK200602 is exactly "1" and FK201164 is anything but "0", a blank value
        // included; for example "1"/"2" creates G5b_C1110, while "1"/"0" or "2"/"3" marks it not
        // applicable.
        if (GetFieldValidValue(field_a200602) == "1" && GetFieldValidValue(field_a201164) != "0")
            messages.Create("G5b_C1110", field_a200602, field_a201164);
        else
            messages.AddNotApplicableMessageKey("G5b_C1110");
    }

    // G7_C1115 (modify)Locomotion Off Unit: Stairs: Ob11_o unitModeOfLocomotion
    public override void TaskSegmentation_G7_C1115(IMessages messages, IModule module)
    {
        // Unlike G5b_C1110, this rule also runs on QA records, so the type is held in a local and
        // tested against both codes.
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

        // Any record type other than QA or FA leaves before a message is recorded for G7_C1115.
        if (recordType != "QA" && recordType != "FA") return;

        // Elements
        var field_a200602 = module.GetFieldElement("FK200602");

        // FK201182 is the only field that differs from G5b_C1110; the shape of the decision is the
        // same.
        var field_a201182 = module.GetFieldElement("FK201182");

        // Example: FK200602 "1" with FK201182 "1" reports G7_C1115 with both fields; FK201182 "0",
        // or FK200602 anything but "1", gives not applicable.
        if (GetFieldValidValue(field_a200602) == "1" && GetFieldValidValue(field_a201182) != "0")
            messages.Create("G7_C1115", field_a200602, field_a201182);
        else
            messages.AddNotApplicableMessageKey("G7_C1115");
    }

    // H3a_C1395 (modify)Any scheduled Toileting Plan: Ob11_aa_Ks11_a anyScheduledToiletingPlan
    public override void AnyScheduledToiletingPlan_H3a_C1395(IMessages messages, IModule module)
    {
        // QA only, so FA records, which most neighbouring rules cover, return here with no entry
        // for H3a_C1395.
        if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "QA") return;

        // Elements
        var field_a201223 = module.GetFieldElement("FK201223");
        // FK201202 and FK201203 are the same pair that PadsOrBriefsUsed_H3g_C1123 tests against
        // "0".
        var field_a201202 = module.GetFieldElement("FK201202");
        var field_a201203 = module.GetFieldElement("FK201203");

        // && binds tighter than ||, so this is true when both fields are "0" or both are "4"; a
        // mixed pair such as "0"/"4" takes the else branch.
        if (GetFieldValidValue(field_a201202) == "0" && GetFieldValidValue(field_a201203) == "0" ||
            GetFieldValidValue(field_a201202) == "4" && GetFieldValidValue(field_a201203) == "4")
        {
            // Inside the matching-pair case, any FK201223 value other than "0" fails, so the pair
            // "0"/"0" with FK201223 "1" reports the three fields in the order FK201223, FK201202,
            // FK201203.
            if (GetFieldValidValue(field_a201223) != "0")
                messages.Create("H3a_C1395", field_a201223, field_a201202, field_a201203);
            else
                messages.AddNotApplicableMessageKey("H3a_C1395");
        }
        else
        {
            // A non-matching pair and a passing nested test end in the same not-applicable key, so
            // the recorded result can't tell them apart.
            messages.AddNotApplicableMessageKey("H3a_C1395");
        }
    }

    //G8a_C1116 (modify)Believes Self Capable of More Independence: Gg_c mbSelfJudgmentOnSelfEfficacy
    public override void BelievesSelfCapableOfMoreIndependence_G8a_C1116(IMessages messages, IModule module)
    {
        // Same FA-only gate and same FK200602 switch as G5b_C1110.
        if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA") return;

        // Elements
        var field_a200602 = module.GetFieldElement("FK200602");
        var field_a201187 = module.GetFieldElement("FK201187");

        // Example: FK200602 "1" with FK201187 "2" creates G8a_C1116; FK201187 "0" marks it not
        // applicable.
        if (GetFieldValidValue(field_a200602) == "1" && GetFieldValidValue(field_a201187) != "0")
            messages.Create("G8a_C1116", field_a200602, field_a201187);
        else
            messages.AddNotApplicableMessageKey("G8a_C1116");
    }

    // G8c_C1117 (modify)Able to Perform Tasks Slowly: Gg_d ableToPerfromTasksSlowly
    public override void AbleToPerformTasksSlowly_G8c_C1117(IMessages messages, IModule module)
    {
        // FA only, like G8a_C1116; the two rules differ only in the second field and the key.
        if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA") return;

        // Elements
        var field_a200602 = module.GetFieldElement("FK200602");
        var field_a201189 = module.GetFieldElement("FK201189");

        // Any FK201189 value except "0" fails while FK200602 is "1", and a blank FK201189 counts
        // as failing as well.
        if (GetFieldValidValue(field_a200602) == "1" && GetFieldValidValue(field_a201189) != "0")
            messages.Create("G8c_C1117", field_a200602, field_a201189);
        else
            messages.AddNotApplicableMessageKey("G8c_C1117");
    }

    #endregion

    #region Bladder and Bowel

    // H3c_C1304 (modify)Appliance, Cath(s), external: y305 freqOfExternalCatheterAppliance
    public override void ExternalCatheter_H3c_C1304(IMessages messages, IModule module)
    {
        // Runs on QA and FA records; any other type exits without a message for H3c_C1304.
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Elements
        var field_a200120 = module.GetFieldElement("FK200120");
        // FK200120 is compared with the letter "F", not with a numeric code, and it is placed
        // first in the message, before FK201225.
        var field_a201225 = module.GetFieldElement("FK201225");

        // Gender is female and indicated that external catheter device is present
        if (GetFieldValidValue(field_a200120) == "F" && GetFieldValidValue(field_a201225) == "1")
            messages.Create("H3c_C1304", field_a200120, field_a201225);
        else
            messages.AddNotApplicableMessageKey("H3c_C1304");
    }

    // H3g_C1123 (modify)Pads or Briefs used: y606 padsOrBriefsUsed
    public override void PadsOrBriefsUsed_H3g_C1123(IMessages messages, IModule module)
    {
        // FA-only gate, so QA records do not reach this test even though H3a_C1395 reads the same
        // pair on QA.
        if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA") return;

        // Elements
        var field_a201229 = module.GetFieldElement("FK201229");
        var field_a201202 = module.GetFieldElement("FK201202"); //Ob07a_2
        var field_a201203 = module.GetFieldElement("FK201203"); //Ob07a_3

        // Fires only when FK201229 is not "0" while FK201202 and FK201203 are both "0";
        // "1","0","0" reports, "1","0","4" does not. Create lists the pair before FK201229, the
        // reverse of the order tested.
        if (GetFieldValidValue(field_a201229) != "0" &&
            GetFieldValidValue(field_a201202) == "0" && GetFieldValidValue(field_a201203) == "0")
            messages.Create("H3g_C1123", field_a201202, field_a201203, field_a201229);
        else
            messages.AddNotApplicableMessageKey("H3g_C1123");
    }

    #endregion

    #region Diagnosis

    // I3a_C1305 (modify)Other Current Diagnosis: otherDiag1
    public override void OtherCurrentDiagnosis_I3a_C1305(IMessages messages, IModule module)
    {
        // Each of the six diagnosis fields FK201382 to FK201387 gets three rules under separate
        // keys: a plain code check, a gender check and an age check.
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // The inherited helper reads the field and records the result under the key given, so this
        // method adds only the QA/FA gate.
        CheckIsValidDiagnosisCode(
            messages, module,
            "FK201382",
            "I3a_C1305"
        );
    }

    // I3a_C1306 (modify)Other Current Diagnosis: otherDiag1
    public override void OtherCurrentDiagnosis_I3a_C1306(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Same field and gate as I3a_C1305; only the helper and the key change, so the three
        // results for one field are recorded independently.
        CheckIsValidDiagnosisCodeForGender(messages, module, "FK201382", "I3a_C1306");
    }

    // I3a_C1307 (modify)Other Current Diagnosis: otherDiag1
    public override void OtherCurrentDiagnosis_I3a_C1307(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Age variant for FK201382; keys C1305 to C1307 must stay paired with this field.
        CheckIsValidDiagnosisCodeForAge(messages, module, "FK201382", "I3a_C1307");
    }

    // I3b_C1308 (modify)Other Current Diagnosis: otherDiag2
    public override void OtherCurrentDiagnosis_I3b_C1308(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Second diagnosis field FK201383 follows the same three-helper pattern with keys C1308 to
        // C1310.
        CheckIsValidDiagnosisCode(
            messages, module,
            "FK201383",
            "I3b_C1308"
        );
    }

    // I3b_C1309 (modify)Other Current Diagnosis: otherDiag2
    public override void OtherCurrentDiagnosis_I3b_C1309(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Gender check for FK201383.
        CheckIsValidDiagnosisCodeForGender(messages, module, "FK201383", "I3b_C1309");
    }

    // I3b_C1310 (modify)Other Current Diagnosis: otherDiag2
    public override void OtherCurrentDiagnosis_I3b_C1310(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Age check for FK201383 closes the set for the second field.
        CheckIsValidDiagnosisCodeForAge(messages, module, "FK201383", "I3b_C1310");
    }

    // I3c_C1311 (modify)Other Current Diagnosis: otherDiag3
    public override void OtherCurrentDiagnosis_I3c_C1311(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Third diagnosis field FK201384 with keys C1311 to C1313.
        CheckIsValidDiagnosisCode(
            messages, module,
            "FK201384",
            "I3c_C1311"
        );
    }

    // I3c_C1312 (modify)Other Current Diagnosis: otherDiag3
    public override void OtherCurrentDiagnosis_I3c_C1312(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Gender check for FK201384, reached only on QA or FA records.
        CheckIsValidDiagnosisCodeForGender(messages, module, "FK201384", "I3c_C1312");
    }

    // I3c_C1313 (modify)Other Current Diagnosis: otherDiag3
    public override void OtherCurrentDiagnosis_I3c_C1313(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Age check for FK201384.
        CheckIsValidDiagnosisCodeForAge(messages, module, "FK201384", "I3c_C1313");
    }

    // I3d_C1314 (modify)Other Current Diagnosis: otherDiag4
    public override void OtherCurrentDiagnosis_I3d_C1314(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Fourth diagnosis field FK201385 with keys C1314 to C1316.
        CheckIsValidDiagnosisCode(
            messages, module,
            "FK201385",
            "I3d_C1314"
        );
    }

    // I3d_C1315 (modify)Other Current Diagnosis: otherDiag4
    public override void OtherCurrentDiagnosis_I3d_C1315(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Gender check for FK201385.
        CheckIsValidDiagnosisCodeForGender(messages, module, "FK201385", "I3d_C1315");
    }

    // I3d_C1316 (modify)Other Current Diagnosis: otherDiag4
    public override void OtherCurrentDiagnosis_I3d_C1316(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Age check for FK201385.
        CheckIsValidDiagnosisCodeForAge(messages, module, "FK201385", "I3d_C1316");
    }

    // I3e_C1317 (modify)Other Current Diagnosis: otherDiag5
    public override void OtherCurrentDiagnosis_I3e_C1317(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Fifth diagnosis field FK201386 with keys C1317 to C1319.
        CheckIsValidDiagnosisCode(
            messages, module,
            "FK201386",
            "I3e_C1317"
        );
    }

    // I3e_C1318 (modify)Other Current Diagnosis: otherDiag5
    public override void OtherCurrentDiagnosis_I3e_C1318(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Gender check for FK201386.
        CheckIsValidDiagnosisCodeForGender(messages, module, "FK201386", "I3e_C1318");
    }

    // I3e_C1319 (modify)Other Current Diagnosis: otherDiag5
    public override void OtherCurrentDiagnosis_I3e_C1319(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Age check for FK201386.
        CheckIsValidDiagnosisCodeForAge(messages, module, "FK201386", "I3e_C1319");
    }

    // I3f_C1320 (modify)Other Current Diagnosis: otherDiag6
    public override void OtherCurrentDiagnosis_I3f_C1320(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Sixth and last diagnosis field FK201387 with keys C1320 to C1322.
        CheckIsValidDiagnosisCode(
            messages, module,
            "FK201387",
            "I3f_C1320"
        );
    }

    // I3f_C1321 (modify)Other Current Diagnosis: otherDiag6
    public override void OtherCurrentDiagnosis_I3f_C1321(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Gender check for FK201387.
        CheckIsValidDiagnosisCodeForGender(messages, module, "FK201387", "I3f_C1321");
    }

    // I3f_C1322 (modify)Other Current Diagnosis: otherDiag6
    public override void OtherCurrentDiagnosis_I3f_C1322(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Age check for FK201387; every diagnosis key here shares the same QA/FA gate.
        CheckIsValidDiagnosisCodeForAge(messages, module, "FK201387", "I3f_C1322");
    }

    #endregion

    #region Infection

    // I2f_C1387 (modify)Pneumonia: pneumonia
    public override void Pneumonia_I2f_C1387(IMessages messages, IModule module)
    {
        // QA and FA only; the test itself sits in the inherited Check_C1387, which takes the whole
        // module.
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Cross-Element Edit Check: [Pneumonia = 1] requires [Reason for Assessment ≠ 01]
        if (Check_C1387(module))
        {
            // The two reported fields are fetched only when the check returns true: FK201368
            // first, then FK200007, which is the second field in each of the four acute-change
            // messages.
            messages.Create(
                "I2f_C1387",
                module.GetFieldElement("FK201368"),
                module.GetFieldElement("FK200007")
            );
        }
        else
            messages.AddNotApplicableMessageKey("I2f_C1387");
    }

    #endregion

    #region Acute Change Attributes

    // J1c_C1388 (modify)Dehydrated: dehydratedSigns
    public override void Dehydrated_J1c_C1388(IMessages messages, IModule module)
    {
        // Same gate as the pneumonia rule, with the test in Check_C1388.
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Cross-Element Edit Check: [Dehydrated (3 days) = 1] requires [Reason for Assessment ≠ 01]
        if (Check_C1388(module))
        {
            // FK201406 first and the shared FK200007 second in the J1c_C1388 message.
            messages.Create(
                "J1c_C1388",
                module.GetFieldElement("FK201406"),
                module.GetFieldElement("FK200007")
            );
        }
        else
            messages.AddNotApplicableMessageKey("J1c_C1388");
    }

    // J1h_C1389 (modify)Fever: fever
    public override void Fever_J1h_C1389(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Cross-Element Edit Check: [Fever = 1] requires [Reason for Assessment ≠ 01]
        if (Check_C1389(module))
        {
            // FK201411 paired with FK200007 for J1h_C1389, fetched only when Check_C1389 is true.
            messages.Create(
                "J1h_C1389",
                module.GetFieldElement("FK201411"),
                module.GetFieldElement("FK200007")
            );
        }
        else
            messages.AddNotApplicableMessageKey("J1h_C1389");
    }

    // J1j_C1390 (modify)Internal Bleeding: bleeding
    public override void InternalBleeding_J1j_C1390(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Cross-Element Edit Check: [bleeding = 1] requires [Reason for Assessment ≠ 01]
        if (Check_C1390(module))
        {
            // FK201413 paired with FK200007 for J1j_C1390.
            messages.Create(
                "J1j_C1390",
                module.GetFieldElement("FK201413"),
                module.GetFieldElement("FK200007")
            );
        }
        else
            messages.AddNotApplicableMessageKey("J1j_C1390");
    }

    // J1o_C1391 (modify)Vomiting: vomiting
    public override void Vomiting_J1o_C1391(IMessages messages, IModule module)
    {
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Cross-Element Edit Check: [vomiting = 1] requires [Reason for Assessment ≠ 01]
        if (Check_C1391(module))
        {
            // FK201418 paired with FK200007 for J1o_C1391, the last of the acute-change rules
            // using this pattern.
            messages.Create(
                "J1o_C1391",
                module.GetFieldElement("FK201418"),
                module.GetFieldElement("FK200007")
            );
        }
        else
            messages.AddNotApplicableMessageKey("J1o_C1391");
    }

    #endregion

    #region Pain

    // j2b_C1125 (modify)Pain Intensity Rating: painSelfEval and j2b_C1125 interrelationship
    public override void PainIntensity_J2b_C1125(IMessages messages, IModule module)
    {
        // Pain intensity rules run on QA and FA records, while the per-site pain rules below run
        // on FA only.
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Elements
        var field_j2a = module.GetFieldElement("FK201432");
        // FK201432 is the field that switches on every pain rule in this region, and FK201433 is
        // the rating it controls.
        var field_j2b_C1125 = module.GetFieldElement("FK201433");
        // Codes are compared as strings, so a value such as "01" is not treated as a match for
        // "1".
        var validValues = new List<string> { "1", "2", "3" }; // Valid range for j2b_C1125: 1, 2, or 3

        // If painSelfEval = 1 or 2, then j2b_C1125 must be in [1, 2, 3] and cannot be empty.
        if (GetFieldValidValue(field_j2a) is "1" or "2")
        {
            // Example: FK201432 "2" with FK201433 "4" is not in the list, so J2b_C1125 is created;
            // FK201433 "3" passes and the key is marked not applicable.
            bool isInvalid = !validValues.Contains(GetFieldValidValue(field_j2b_C1125)) ||
                             GetFieldValidValue(field_j2b_C1125).Length == 0;

            // A failure reports FK201432 first and the rating second.
            if (isInvalid)
                messages.Create("J2b_C1125", field_j2a, field_j2b_C1125);
            else
                messages.AddNotApplicableMessageKey("J2b_C1125");
        }
        else
            messages.AddNotApplicableMessageKey("J2b_C1125");
    }

    // j2b_C1351 (modify)Pain Intensity Rating: painSelfEval and j2b_C1125 interrelationship
    public override void PainIntensity_J2b_C1351(IMessages messages, IModule module)
    {
        // Companion to J2b_C1125 that covers the case where FK201432 is "0".
        var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
        if (recordType != "QA" && recordType != "FA") return;

        // Elements
        var field_j2a = module.GetFieldElement("FK201432");
        // With FK201432 "0", any value in FK201433, even a valid "1", reports J2b_C1351, while a
        // blank rating gives not applicable.
        var field_j2b_C1125 = module.GetFieldElement("FK201433");

        // If painSelfEval = 0, then j2b_C1125 must NOT be filled.
        if (GetFieldValidValue(field_j2a) == "0" &&
            GetFieldValidValue(field_j2b_C1125).Length > 0)
            messages.Create("J2b_C1351", field_j2a, field_j2b_C1125);
        else
            messages.AddNotApplicableMessageKey("J2b_C1351");
    }

    // J3a_C1127 (modify)Back Pain During Period: backPain
    public override void BackPain_J3a_C1127(IMessages messages, IModule module)
    {
        // FA only, unlike the two J2b rules above, which also run on QA records.
        if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA") return;

        // Values "1" or "2" in FK201432 switch on the check of one site field, FK201442 here.
        var painCheckElement = module.GetFieldElement("FK201432");
        var fieldElement = module.GetFieldElement("FK201442");
        if (GetFieldValidValue(painCheckElement) is "1" or "2")
        {
            // Only "0" and "1" are accepted; anything else, "2" or a blank included, is reported
            // with both fields.
            if (GetFieldValidValue(fieldElement) != "0" &&
                GetFieldValidValue(fieldElement) != "1")
                messages.Create("J3a_C1127", painCheckElement, fieldElement);
            else
                messages.AddNotApplicableMessageKey("J3a_C1127");
        }
        else
        {
            // Any other FK201432 value, blank or "0" included, leaves the site field unchecked.
            messages.AddNotApplicableMessageKey("J3a_C1127");
        }
    }

    // J3a_J3j_C1352 (modify)Back Pain During Period: backPain
    public override void BackPain_J3a_J3j_C1352(IMessages messages, IModule module)
    {
        // FA-only rule that is the inverse of the per-site rules: FK201432 "0" forbids any data in
        // the ten site fields.
        if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA") return;

        // Same switch field as every other pain rule in this region.
        var painCheckElement = module.GetFieldElement("FK201432");

        // FK201442 to FK201451 are read in the order J3a to J3j; the per-site rules in this region
        // check FK201442 to FK201450 one at a time.
        var fieldElement_J3a = module.GetFieldElement("FK201442");
        var fieldElement_J3b = module.GetFieldElement("FK201443");
        var fieldElement_J3c = module.GetFieldElement("FK201444");
        var fieldElement_J3d = module.GetFieldElement("FK201445");
        var fieldElement_J3e = module.GetFieldElement("FK201446");
        var fieldElement_J3f = module.GetFieldElement("FK201447");
        var fieldElement_J3g = module.GetFieldElement("FK201448");
        var fieldElement_J3h = module.GetFieldElement("FK201449");
        var fieldElement_J3i = module.GetFieldElement("FK201450");
        var fieldElement_J3j = module.GetFieldElement("FK201451");

        // Starts false so that a record with all ten site fields blank never reports.
        var isAnyPainDataPresent = false;

        // Any value of nonzero length counts, "0" included, and the || chain stops reading at the
        // first one it finds.
        if (GetFieldValidValue(fieldElement_J3a).Length != 0 ||
            GetFieldValidValue(fieldElement_J3b).Length != 0 ||
            GetFieldValidValue(fieldElement_J3c).Length != 0 ||
            GetFieldValidValue(fieldElement_J3d).Length != 0 ||
            GetFieldValidValue(fieldElement_J3e).Length != 0 ||
            GetFieldValidValue(fieldElement_J3f).Length != 0 ||
            GetFieldValidValue(fieldElement_J3g).Length != 0 ||
            GetFieldValidValue(fieldElement_J3h).Length != 0 ||
            GetFieldValidValue(fieldElement_J3i).Length != 0 ||
            GetFieldValidValue(fieldElement_J3j).Length != 0)
        {
            isAnyPainDataPresent = true;
        }

        // Example: FK201432 "0" with only FK201447 set to "0" still reports, since "0" has length
        // 1; FK201432 "1" never reports here. The message lists the switch field followed by all
        // ten site fields, filled or not.
        if (GetFieldValidValue(painCheckElement) == "0" & isAnyPainDataPresent)
            messages.Create("J3a_J3j_C1352",
                painCheckElement,
                fieldElement_J3a,
                fieldElement_J3b,
                fieldElement_J3c,
                fieldElement_J3d,
                fieldElement_J3e,
                fieldElement_J3f,
                fieldElement_J3g,
                fieldElement_J3h,
                fieldElement_J3i,
                fieldElement_J3j);
        else
            messages.AddNotApplicableMessageKey("J3a_J3j_C1352");
    }

    // J3b_C1129 (modify)Bone Pain During Period: bonePain
    public override void BonePain_J3b_C1129(IMessages messages, IModule module)
    {
        // FA-only bone pain rule with the same shape as BackPain_J3a_C1127.
        if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA") return;

        var painCheckElement = module.GetFieldElement("FK201432");
        // FK201443 is the J3b field that BackPain_J3a_J3j_C1352 also scans.
        var fieldElement = module.GetFieldElement("FK201443");
        if (GetFieldValidValue(painCheckElement) is "1" or "2")
        {
            // Example: FK201432 "1" with FK201443 "" reports J3b_C1129; "0" or "1" passes.
            if (GetFieldValidValue(fieldElement) != "0" &&
                GetFieldValidValue(fieldElement) != "1")
                messages.Create("J3b_C1129", painCheckElement, fieldElement);
            else
                messages.AddNotApplicableMessageKey("J3b_C1129");
        }
        else
        {
            // Reached whenever FK201432 is not "1" or "2".
            messages.AddNotApplicableMessageKey("J3b_C1129");
        }
    }

    // J3c_C1131 (modify)Chest Pain During Period: chestPain
    public override void ChestPain_J3c_C1131(IMessages messages, IModule module)
    {
        // FA-only chest pain rule.
        if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA") return;

        var painCheckElement = module.GetFieldElement("FK201432");
        // FK201444 is the J3c site field.
        var fieldElement = module.GetFieldElement("FK201444");
        if (GetFieldValidValue(painCheckElement) is "1" or "2")
        {
            // Accepts only "0" or "1" once the switch field is "1" or "2".
            if (GetFieldValidValue(fieldElement) != "0" &&
                GetFieldValidValue(fieldElement) != "1")
                messages.Create("J3c_C1131", painCheckElement, fieldElement);
            else
                messages.AddNotApplicableMessageKey("J3c_C1131");
        }
        else
        {
            messages.AddNotApplicableMessageKey("J3c_C1131");
        }
    }

    // J3d_C1133 (modify)Headache During Period: headache
    public override void Headache_J3d_C1133(IMessages messages, IModule module)
    {
        // FA-only headache rule.
        if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA") return;

        var painCheckElement = module.GetFieldElement("FK201432");
        // FK201445 is the J3d site field.
        var fieldElement = module.GetFieldElement("FK201445");
        if (GetFieldValidValue(painCheckElement) is "1" or "2")
        {
            // A "2" here with FK201432 "2" creates J3d_C1133 with both fields.
            if (GetFieldValidValue(fieldElement) != "0" &&
                GetFieldValidValue(fieldElement) != "1")
                messages.Create("J3d_C1133", painCheckElement, fieldElement);
            else
                messages.AddNotApplicableMessageKey("J3d_C1133");
        }
        else
        {
            messages.AddNotApplicableMessageKey("J3d_C1133");
        }
    }

    // J3e_C1135 (modify)Hip Pain During Period: hipPain
    public override void HipPain_J3e_C1135(IMessages messages, IModule module)
    {
        // FA-only hip pain rule.
        if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA") return;

        var painCheckElement = module.GetFieldElement("FK201432");
        // FK201446 is the J3e site field.
        var fieldElement = module.GetFieldElement("FK201446");
        if (GetFieldValidValue(painCheckElement) is "1" or "2")
        {
            // Same "0"/"1" rule as the other site fields.
            if (GetFieldValidValue(fieldElement) != "0" &&
                GetFieldValidValue(fieldElement) != "1")
                messages.Create("J3e_C1135", painCheckElement, fieldElement);
            else
                messages.AddNotApplicableMessageKey("J3e_C1135");
        }
        else
        {
            messages.AddNotApplicableMessageKey("J3e_C1135");
        }
    }

    // J3f_C1137 (modify)Incisional Pain During Period: incisionalPain
    public override void IncisionalPain_J3f_C1137(IMessages messages, IModule module)
    {
        // FA-only incisional pain rule.
        if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA") return;

        var painCheckElement = module.GetFieldElement("FK201432");
        // FK201447 is the J3f site field.
        var fieldElement = module.GetFieldElement("FK201447");
        if (GetFieldValidValue(painCheckElement) is "1" or "2")
        {
            // Any value other than "0" or "1", a blank included, fails.
            if (GetFieldValidValue(fieldElement) != "0" &&
                GetFieldValidValue(fieldElement) != "1")
                messages.Create("J3f_C1137", painCheckElement, fieldElement);
            else
                messages.AddNotApplicableMessageKey("J3f_C1137");
        }
        else
        {
            messages.AddNotApplicableMessageKey("J3f_C1137");
        }
    }

    // J3g_C1139 (modify)Joint Pain During Period: jointPain
    public override void JointPain_J3g_C1139(IMessages messages, IModule module)
    {
        // FA-only joint pain rule.
        if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA") return;

        var painCheckElement = module.GetFieldElement("FK201432");
        // FK201448 is the J3g site field.
        var fieldElement = module.GetFieldElement("FK201448");
        if (GetFieldValidValue(painCheckElement) is "1" or "2")
        {
            // Same two accepted codes as the other site rules.
            if (GetFieldValidValue(fieldElement) != "0" &&
                GetFieldValidValue(fieldElement) != "1")
                messages.Create("J3g_C1139", painCheckElement, fieldElement);
            else
                messages.AddNotApplicableMessageKey("J3g_C1139");
        }
        else
        {
            messages.AddNotApplicableMessageKey("J3g_C1139");
        }
    }

    // J3h_C1141 (modify)Soft Tissue Pain During Period: softTissuePain
    public override void SoftTissuePain_J3h_C1141(IMessages messages, IModule module)
    {
        // FA-only soft tissue pain rule.
        if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA") return;

        var painCheckElement = module.GetFieldElement("FK201432");
        // FK201449 is the J3h site field.
        var fieldElement = module.GetFieldElement("FK201449");
        if (GetFieldValidValue(painCheckElement) is "1" or "2")
        {
            // A failure reports FK201432 and then FK201449.
            if (GetFieldValidValue(fieldElement) != "0" &&
                GetFieldValidValue(fieldElement) != "1")
                messages.Create("J3h_C1141", painCheckElement, fieldElement);
            else
                messages.AddNotApplicableMessageKey("J3h_C1141");
        }
        else
        {
            messages.AddNotApplicableMessageKey("J3h_C1141");
        }
    }

    // J3i_C1143 (modify)Stomach Pain During Period: stomachPain
    public override void StomachPain_J3i_C1143(IMessages messages, IModule module)
    {
        // FA-only stomach pain rule, the last per-site check here.
        if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA") return;

        var painCheckElement = module.GetFieldElement("FK201432");
        // FK201450 is the J3i site field.
        var fieldElement = module.GetFieldElement("FK201450");
        if (GetFieldValidValue(painCheckElement) is "1" or "2")
        {
            // Example: FK201432 "1" with FK201450 "3" creates J3i_C1143; "1" passes.
            if (GetFieldValidValue(fieldElement) != "0" &&
                GetFieldValidValue(fieldElement) != "1")
                messages.Create("J3i_C1143", painCheckElement, fieldElement);
            else
                messages.AddNotApplicableMessageKey("J3i_C1143");
        }
        else
        {
            // The switch field is not "1" or "2", so the stomach field is never examined.
            messages.AddNotApplicableMessageKey("J3i_C1143");
        }
    }

    #endregion
}
