/*
 * Maps a numeric recode id to a chain of IRecode transformation steps. Create is the public path:
 * it asks the private CreateRecode for a chain and then stamps the requested id onto that chain
 * with SetRecodeId. CreateRecode reads Recode.Builder once and, in a single switch, either extends
 * it with fluent extension calls or hands it to a static helper class such as Recodes_ProvinceBC
 * or Recodes_PelriTia, whose return value becomes the chain. Ids with no case, such as 5 to 8, 73,
 * 226, 227, 513, negative values and anything above 517, reach the default branch and get the same
 * chain as id 0.
 */
using LORLANIX.ClientInterfaces.Recodes.Client;

namespace LORLANIX.ClientInterfaces.Recodes;

/// <summary>
/// Turns a stored rule id into a ready-to-use IRecode chain. Every id gives back a chain, so
/// callers never have to check for a missing rule.
/// </summary>
public class RecodeFactory
{
    /// <summary>
    /// Callers should use this entry point, not CreateRecode. It stamps the requested id onto
    /// whatever chain comes back. An unknown id such as 5 still carries 5, even though its chain
    /// matches id 0's.
    /// </summary>
    public IRecode Create(int recodeId)
    {
        // CreateRecode picks its branch from the id alone and uses no field of this class, so two
        // calls with the same id go down the same branch.
        IRecode recode = CreateRecode(recodeId);
        // The id is set after the chain is built, so it is always the caller's id on every path,
        // including the default one. Setting it inside each case would miss some branches.
        recode.SetRecodeId(recodeId);
        // The object returned is the one SetRecodeId was just called on, so the caller receives
        // the chain with the requested id already set, even when the default branch chose the
        // chain.
        return recode;
    }

    /// <summary>
    /// Each case starts from Recode.Builder and calls the named steps in the order they are
    /// written. The ids are stored data, so changing what an existing id returns changes the output
    /// of every field already set up with that id. Add new ids instead of reusing old ones.
    /// </summary>
    private IRecode CreateRecode(int recodeID)
    {
        // Every case begins from this one builder value, and no case runs on to another. Each id's
        // chain is made only of the calls written in its own branch.
        IRecode recode = Recode.Builder;

        // Some ids make the same calls with the same arguments: 0 and default, 131 and 145, 187
        // and 207, 223 and 234, 258 and 359, 439 and 440. Removing one id of such a pair would
        // send that id to the default branch instead, which builds a different chain unless the id
        // is 0.
        switch (recodeID)
        {
            // Id 0 and the default branch return the same chain.
            case 0:
                // The default branch also calls Nothing on the builder, so id 0 and an unknown id
                // such as 5 build identical chains and differ only in the id that Create stamps on
                // them.
                return recode.Nothing();

            case 1:
                // DateFromYYYYMMDDAddSlashes is used alone here and also inside longer chains. In
                // 184 and 511 another step runs first and this step runs last. In 189, 230, 231,
                // 250, 251 and the odd consult ids 237 to 247 it runs first and its result is
                // passed on.
                return recode.DateFromYYYYMMDDAddSlashes();

            case 2:
                // The even ids 238 to 248 start with this same call and then pass its result to
                // RecodeSelectOptionSecondTime.
                return recode.ConvertTime_HHMM_HHcMM();

            case 3:
                // 235 builds the same call after RecodeRemoveDoubleQuote, so quotes are stripped
                // before the comma split there but not here.
                return recode.RecodeFullNameCommaSplitFirst();

            case 4:
                // This is the second-part counterpart of 3. 236 adds RecodeRemoveDoubleQuote in
                // front of the same call.
                return recode.RecodeFullNameCommaSplitSecond();

            case 9:
                // 9 and 10 use the CommaSpace variants of the split steps used by 3 and 4. They
                // are separate methods, not the same method with a different argument.
                return recode.RecodeFullNameCommaSpaceSplitFirst();

            case 10:
                return recode.RecodeFullNameCommaSpaceSplitSecond();

            // Ids 11, 12, 151, 179, 229 and 257 share the trim and leading-zero steps but in
            // different orders and with different cuts. 151 takes RightString(6) before
            // RemoveLeadingZeroes, while 12 and 179 strip zeros first and cut afterwards. Keep
            // each order as written, because swapping the steps can give a different result for
            // the same input.
            case 11:
                // 229 ends with this same pair of calls after taking a piece with
                // GetSplitFieldsByOccurrence('*'). 260 also removes leading zeroes, but it removes
                // double quotes first instead of trimming whitespace.
                return recode.TrimWhitespace().RemoveLeadingZeroes();

            case 12:
                // 12, 179 and 257 share TrimWhitespace then RemoveLeadingZeroes and differ in the
                // final call: RightString(5), LeftString(5) or RecodePadLeadingZerosToLength5. 151
                // instead calls RightString(6) before RemoveLeadingZeroes, so its zero step
                // receives the already cut value. Keep the call order as written when editing any
                // of these.
                return recode.TrimWhitespace().RemoveLeadingZeroes().RightString(5);

            case 13:
                return recode.RecodeRemoveSpaceHyphen();

            case 14:
                // Unlike the fluent cases around it, this hands the builder to a static method and
                // returns whatever chain that method gives back. The Recodes_ProvinceBC,
                // Recodes_Pelvevex, Recodes_PelriTia, RecodeMethodsRalbevan, RecodeMethodsObraRia,
                // RecodeMethodsELRINO and Recodes_Melraria cases follow the same pattern.
                return RecodeMethodsPostalCode.RecodePostalCode(recode);

            case 15:
                return recode.ProviderTypeM();

            case 16:
                return recode.RecodeChartNumber();

            case 17:
                return recode.RecodeHealthCareNumber();

            case 18:
                return recode.RecodeHealthCareVersion();

            case 19:
                return RecodeMethodsRalbevan.InstitutionRALBEVAN(recode);

            case 20:
                // Ids 20 to 23, 26 to 28, 30 and 47 all call into Recodes_ProvinceBC, each with a
                // different method and with the bare builder as the argument.
                return Recodes_ProvinceBC.RecodeProvinceBC(recode);

            case 21:
                return Recodes_ProvinceBC.RecodeInstitutionBC(recode);

            case 22:
                return Recodes_ProvinceBC.RecodeRecordTypeBC(recode);

            case 23:
                return Recodes_ProvinceBC.RecodeHealthCareNumberBC(recode);

            case 24:
                // RecodeDate10_8 also begins 350 to 357 and 380, and it runs after CurrentDate in
                // 390. Editing it changes those ids as well.
                return recode.RecodeDate10_8();

            case 25:
                return recode.RecodeTime5_4();

            case 26:
                return Recodes_ProvinceBC.RecodeInstitutionStripProvinceBC(recode);

            case 27:
                return Recodes_ProvinceBC.RecodeNICU_II_BC(recode);

            case 28:
                return Recodes_ProvinceBC.RecodeNICU_III_BC(recode);

            case 29:
                // This id calls EmptyString. It is a different method from the constant steps and
                // from InsertBlanks in 32 and 41.
                return recode.EmptyString();

            case 30:
                return Recodes_ProvinceBC.RecodeChartNumberFixedBC(recode);

            case 31:
                // 66 uses this same step first and then passes its chain to
                // DropHospitalLinkForRalbevan.
                return recode.HospitalIdFromInstitution();

            // If the value is null or "", the result is "". Any other value, even one made only of
            // spaces, becomes "ICD-10-CA". For example, "" gives "" and "K35" gives "ICD-10-CA",
            // because string.IsNullOrEmpty does not count whitespace as empty.
            case 32:
                // Same test as 108. Null or "" gives "", and anything else, spaces included, gives
                // "CCI".
                return recode.InsertBlanks(2);

            // This passes a delegate rather than a fixed string. The clock is read each time the
            // delegate runs, not once when the chain is built, so each call can get a new
            // timestamp. The format gives 14 digits: year(4) month(2) day(2) hour(2) minute(2)
            // second(2), in local time because it uses DateTime.Now.
            case 33:
                // 252 starts with this step and then calls RecodeCDUDateTimeOut on the result.
                return recode.RecodeTimeUnknown();

            case 34:
                // 34 and 35 are the date and time halves of the consult-number recode, as two
                // separate methods with no arguments.
                return recode.RecodeConsultNumberDate();

            case 35:
                return recode.RecodeConsultNumberTime();

            // This is the reverse of 108 to 110. Null or "" gives "N", and any other value gives
            // "Y". A value of "   " is not empty under string.IsNullOrEmpty, so it gives "Y".
            case 36:
                return recode.ProviderType2();

            case 37:
                return recode.RecodeAddressTypeP();

            case 38:
                // 257 reaches this same padding step after TrimWhitespace and RemoveLeadingZeroes.
                // 381 and 431 use the general RecodePadLeadingZerosToLength with 9 and 3.
                return recode.RecodePadLeadingZerosToLength5();

            case 39:
                return recode.RecodeDefaultLetterO();

            case 40:
                return recode.RecodeDefaultVendorID();

            case 41:
                // 32 calls the same step with 2 instead of 1. The argument is the only difference
                // between the two ids.
                return recode.InsertBlanks(1);

            case 42:
                return recode.RecodeMCC();

            case 43:
                // This overload takes no argument. 401, 408, 411, 427 and 459 to 465 call
                // RecodeCMG with a string such as "CMG_Trim", "MCC" or "ComorbidityLevel".
                return recode.RecodeCMG();

            case 44:
                // This returns the same chain as 131.
                return recode.RecodeCMGComplexity();

            case 45:
                return recode.RecodeCMGRIW();

            case 46:
                return recode.ProviderType3();

            case 47:
                // 47 is the one Recodes_ProvinceBC case that does not have BC in its method name.
                return Recodes_ProvinceBC.RecodeWeightKiloToGrams(recode);

            case 48:
                // 48 reads a six-digit year form by its name, while 1, 121 and 150 use the
                // YYYYMMDD family of steps.
                return recode.DateFromYYMMDD();

            // 159 to 162 run the same step and differ only in which ComponentPosition value they
            // pass.
            case 49:
                // 49 and 50 are the two Mivera steps. Neither takes an argument.
                return recode.RecodeInstitutionMivera();

            case 50:
                return recode.RecodeRegisterNumberMivera();

            case 51:
                // 51, 52, 53, 54, 55 and 64 call into Recodes_Pelvevex. 269 and 456 use similarly
                // named EncounterSequence steps that are extension methods, not this class.
                return Recodes_Pelvevex.RecodeInstitution54237Pelvevex(recode);

            case 52:
                return Recodes_Pelvevex.RecodeEncounterSequencePelvevex(recode);

            case 53:
                // 172 to 174 write fixed one-letter values whose labels tie them to an outbound
                // HL7 MSH field. Only the constant changes from one to the next.
                return Recodes_Pelvevex.RecodeStripLeadingZeroForProvider(recode);

            case 54:
                return Recodes_Pelvevex.RecodeUnknownTime(recode);

            case 55:
                return Recodes_Pelvevex.RecodeRegisterNumberPelvevex(recode);

            case 56:
                // 56 to 63 all call Recodes_PelriTia with the bare builder. They differ only in
                // which method is called.
                return Recodes_PelriTia.RecodeRegisterNumberPelriTia(recode);

            case 57:
                return Recodes_PelriTia.RecodeContactTypeNextKin(recode);

            case 58:
                // 207 returns this same chain.
                return Recodes_PelriTia.RecodeContactNameNextKin(recode);

            case 59:
                return Recodes_PelriTia.RecodeContactTypeEmergency(recode);

            case 60:
                return Recodes_PelriTia.RecodeContactNameEmergency(recode);

            case 61:
                return Recodes_PelriTia.RecodeAdmittingNurseArea(recode);

            case 62:
                return Recodes_PelriTia.RecodeDischargeNursingArea(recode);

            case 63:
                return Recodes_PelriTia.RecodeServiceNursingArea(recode);

            case 64:
                return Recodes_Pelvevex.RecodeChartNumberNumberPelvevex(recode);

            case 65:
                return recode.RecodeCCRS_Default_AA7_01();

            case 66:
                // 66 and 67 both end in DropHospitalLinkForRalbevan. 66 first runs
                // HospitalIdFromInstitution and hands that longer chain to the helper, while 67
                // hands over the builder with no earlier step.
                return RecodeMethodsRalbevan.DropHospitalLinkForRalbevan(recode.HospitalIdFromInstitution());

            case 67:
                // 214 and 215 add a default step after the split, so the default looks at the
                // split piece, not the whole field.
                return RecodeMethodsRalbevan.DropHospitalLinkForRalbevan(recode);

            case 68:
                return recode.RegionIdFromInstitution();

            case 69:
                // 69, 70, 72, 74 and 81 call RecodeMethodsObraRia. 70's RecodeRemoveDot is a
                // separate method from RecodeRemoveDotHyphen in 289 to 291.
                return RecodeMethodsObraRia.RecodeDefaultValue_N(recode);

            case 70:
                return RecodeMethodsObraRia.RecodeRemoveDot(recode);

            case 71:
                return recode.RecodeDate_US();

            case 72:
                return RecodeMethodsObraRia.RecodeRegisterNumberObraRia_DAD(recode);

            case 74:
                return RecodeMethodsObraRia.RecodeProviderType_ObraRia_VALREFEN(recode);

            case 75:
                // Three cuts are made in a row. Substring(0, 9) comes first, RightString(7) is
                // called on its result, and RemoveLeadingZeroes is called last, so each step is
                // applied to the previous step's output.
                return recode.Substring(0, 9).RightString(7).RemoveLeadingZeroes();

            // 237 to 248 come in pairs. The even date ids convert the date first, then pass a
            // target field name. The odd time ids convert HHMM first, then pass a source field and
            // a target field. The numbered suffixes _01 to _05 line up with NACRS_Consults
            // occurrences 1 to 5.
            case 76:
                return recode.ConvertGramsToKilograms();

            case 77:
                return recode.Convert_1_0_To_Y_N();

            case 78:
                return recode.Convert_MH_MaritalStatus_ForCPI();

            case 79:
                // 79, 115, 265 and 397 call Substring with a first argument of 0 and second
                // arguments 12, 3, 50 and 2. 300 and 328 use Substring(0, 20) and Substring(0, 12)
                // after TrimWhitespace.
                return recode.Substring(0, 12);

            case 80:
                // InsertConstValue takes only the value. 262, 263 and 489 use it with "100", "Y"
                // and "0", while the AddConstantRecode cases also pass a description string before
                // the value.
                return recode.InsertConstValue("54531");

            case 81:
                return RecodeMethodsObraRia.RecodeAssessmentType_ObraRia_MHRS(recode);

            case 82:
                return recode.RecodeDateYYYYMMDD_HHMM();

            case 83:
                return recode.RecodeTimeYYYYMMDD_HHMM();

            case 84:
                return recode.TransferTypeW();

            case 85:
                return recode.TransferTypeX();

            case 86:
                return recode.TransferTypeY();

            case 87:
                // Leading zeroes are removed before RecodeChartNumber sees the value. 178, 223,
                // 234, 348, 358 and 505 also end in RecodeChartNumber, each after a different
                // clean-up step.
                return recode.RemoveLeadingZeroes().RecodeChartNumber();

            case 88:
                return recode.RecodeRehabLivingArrangments();

            case 89:
                // Recode_Match_Blank_OR_Value("NULL") runs first, so RecodeRehabVocationalStatus
                // receives its result. 436, 441 to 444 and 502 to 505 start the same way, 506 runs
                // it last after removing quotes, and 378 runs it alone.
                return recode.Recode_Match_Blank_OR_Value("NULL").RecodeRehabVocationalStatus();

            case 90:
                return recode.RecodeRehabResponsibilityForPayment();

            case 91:
                // 283 to 285 use the same check and differ only in the entry-code argument: "N",
                // "5" or "99".
                return recode.AddConstantRecode("Default to 1", "1");

            case 92:
                return recode.AddConstantRecode("Default to 2", "2");

            case 93:
                // The diagnosis code lookup runs before dots and hyphens are removed. 290 does the
                // same for discharge.
                return recode.AddConstantRecode("Default to 3", "3");

            case 94:
                return recode.AddConstantRecode("Default to 4", "4");

            case 95:
                return recode.AddConstantRecode("Default to 5", "5");

            case 96:
                return recode.AddConstantRecode("Default to 6", "6");

            case 97:
                return recode.AddConstantRecode("Default to 7", "7");

            case 98:
                return recode.AddConstantRecode("Default to LORLANIX", "LORLANIX");

            case 99:
                return recode.AddConstantRecode("Default to QUAVEREX", "QUAVEREX");

            case 100:
                return recode.AddConstantRecode("Default to EPIC", "EPIC");

            case 101:
                return recode.AddConstantRecode("Default to BRIRIRA", "BRIRIRA");

            case 102:
                return recode.AddConstantRecode("Default to DAD", "DAD");

            case 103:
                return recode.AddConstantRecode("Default to ADT", "ADT");

            case 104:
                return recode.AddConstantRecode("Default to A08", "A08");

            case 105:
                return recode.AddConstantRecode("Default to 1279904", "1279904");

            case 106:
                return recode.AddConstantRecode("Default to T", "T");

            case 107:
                return recode.AddConstantRecode("Default to 2.5.1", "2.5.1");

            case 108:
                // string.IsNullOrEmpty is false for whitespace, so null or "" gives "", while "
                // " and "K35" both give "ICD-10-CA". 109 and 110 use the same test and return
                // "CCI" and "F" instead.
                return recode.AddValueRecode("Default to ICD-10-CA if Diagnosis Code has value.", value => string.IsNullOrEmpty(value) ? "" : "ICD-10-CA");

            case 109:
                return recode.AddValueRecode("Default to CCI if Intervention Code has value.", value => string.IsNullOrEmpty(value) ? "" : "CCI");

            case 110:
                return recode.AddValueRecode("Default to F if Diagnosis Code has value.", value => string.IsNullOrEmpty(value) ? "" : "F");

            case 111:
                // The value is a lambda, not a string, so DateTime.Now is read when the delegate
                // is invoked, not when this case runs. The format yyyyMMddHHmmss gives 14 digits
                // in local time, and HH is the 24-hour clock, so 2:05:09 in the afternoon ends the
                // string with 140509.
                return recode.AddConstantRecode("Timestamp yyyyMMddHHmmss", () => $"{System.DateTime.Now:yyyyMMddHHmmss}");

            case 112:
                return recode.AddConstantRecode("Default to  MRN", "MRN");

            case 113:
                // 113, 114, 117, 122 and 123 are the MivaVel steps. 321 to 323 use LANVIVEX steps
                // with similar names, and 277 to 279 use CCRS steps with no site suffix.
                return recode.RecodeCCRSAssessmentType_MivaVel();

            case 114:
                return recode.RecodeCCRSAssessmentDate_MivaVel();

            case 115:
                return recode.Substring(0, 3);

            case 116:
                return recode.RecodeCCRSK2b();

            case 117:
                return recode.RecodeY2_MivaVel();

            case 118:
                return recode.ReturnRecordKey();

            case 119:
                // Only "01" goes to Recode_Match_Value_Blank_1_0. The ids 368 to 375, "02" to
                // "09", use Recode_Match_Value_1_0, so blank input may be handled differently for
                // 367.
                return recode.Substring(3, 7);

            case 120:
                // This is the reverse of the 108 to 110 test. Null or "" gives "N", and any other
                // value, "   " included, gives "Y" because IsNullOrEmpty does not treat whitespace
                // as empty.
                return recode.AddValueRecode("If value is blank then N else Y.", value => string.IsNullOrEmpty(value) ? "N" : "Y");

            case 121:
                return recode.DateFromYYYYMMDDAddSlashesBirthdate();

            case 122:
                return recode.RecodeVALREFENAdmissionDiagnosis_MivaVel();

            case 123:
                return recode.RecodeVALREFENDischargeDiagnosis_MivaVel();

            case 124:
                // 261 and 266 call RightString with 6 and 4. 12 and 151 use it inside longer
                // chains.
                return recode.RightString(7);

            case 125:
                return recode.Substring(4, 5);

            case 126:
                // RecodeHealthCareNumber runs before the MivaVel cancer-care step. 294 feeds
                // RecodeLargestNumber into that same second step instead.
                return recode.RecodeHealthCareNumber().RecodeNACRSCancerCareVisitViaHCN_MivaVel();

            case 127:
                return recode.DDMMYYYY_WithSlahes();

            case 128:
                return recode.RecodeHealthCareNumber_Hyphen();

            case 129:
                return recode.RecodeHealthCareVersion_Hyphen();

            case 130:
                // 130 to 149 each call one OCAN_DiagnosticCategories method named by a
                // three-letter suffix. 131 and 145 both call the NEU method, so they build the
                // same chain.
                return recode.OCAN_DiagnosticCategoriesBIP();

            case 131:
                return recode.OCAN_DiagnosticCategoriesNEU();

            case 132:
                return recode.OCAN_DiagnosticCategoriesSCH();

            case 133:
                return recode.OCAN_DiagnosticCategoriesDEP();

            case 134:
                return recode.OCAN_DiagnosticCategoriesANX();

            case 135:
                return recode.OCAN_DiagnosticCategoriesOCD();

            case 136:
                return recode.OCAN_DiagnosticCategoriesTSD();

            case 137:
                return recode.OCAN_DiagnosticCategoriesDIS();

            case 138:
                return recode.OCAN_DiagnosticCategoriesSOM();

            case 139:
                return recode.OCAN_DiagnosticCategoriesELD();

            case 140:
                return recode.OCAN_DiagnosticCategoriesSWD();

            case 141:
                return recode.OCAN_DiagnosticCategoriesSEX();

            case 142:
                // 436, 441 to 444, 502 to 506 and 89 run Recode_Match_Blank_OR_Value("NULL")
                // before their main step, so the main step sees the result of that match. 437 to
                // 440 do not have this first step.
                return recode.OCAN_DiagnosticCategoriesGEN();

            case 143:
                // 440 returns this same chain, with the same two field names.
                return recode.OCAN_DiagnosticCategoriesDIC();

            case 144:
                return recode.OCAN_DiagnosticCategoriesSAD();

            case 145:
                // This is the same call as 131.
                return recode.OCAN_DiagnosticCategoriesNEU();

            case 146:
                return recode.OCAN_DiagnosticCategoriesPER();

            case 147:
                return recode.OCAN_DiagnosticCategoriesPAR();

            case 148:
                return recode.OCAN_DiagnosticCategoriesOMD();

            case 149:
                return recode.OCAN_DiagnosticCategoriesMED();

            case 150:
                return recode.YYYYMMDD_WithHyphen();

            case 151:
                // RightString(6) is called before RemoveLeadingZeroes here. In 12 and 179 the zero
                // step comes first and the cut comes after it.
                return recode.TrimWhitespace().RightString(6).RemoveLeadingZeroes();

            case 152:
                return recode.BasicOption1();

            case 153:
                return recode.ChangeDataToY();

            case 154:
                return recode.SetVisitTypeTo_1();

            case 155:
                return recode.ProviderRegisterNurse();

            case 156:
                // 156 to 158 call three separate CJRR_Component methods. 159 to 162 instead share
                // one method and pass a position value.
                return recode.CJRR_Component1();

            case 157:
                return recode.CJRR_Component2();

            case 158:
                return recode.CJRR_Component3();

            // 486 and 488 use the same step and differ only in the default they pass: "-50" or
            // "-70".
            case 159:
                // 159 to 162 differ only in the ComponentPosition value: Position23, Position35,
                // Position47 and Position59.
                return recode.CJRRParts_ComponentOccurrence(RecodeFactoryExtensions.ComponentPosition.Position23);

            case 160:
                return recode.CJRRParts_ComponentOccurrence(RecodeFactoryExtensions.ComponentPosition.Position35);

            case 161:
                return recode.CJRRParts_ComponentOccurrence(RecodeFactoryExtensions.ComponentPosition.Position47);

            case 162:
                // Dots are removed first, then hyphens. Each RemoveCharacter call handles one
                // character, so both calls are needed.
                return recode.CJRRParts_ComponentOccurrence(RecodeFactoryExtensions.ComponentPosition.Position59);

            case 163:
                return recode.DefaultToTrue();

            case 164:
                return recode.DefaultToY();

            case 165:
                // 165 to 171 map to Project960 through Project966 in order, one method per id.
                return recode.Project960();

            case 166:
                return recode.Project961();

            case 167:
                // The MelmeMex birth-date step runs before DateFromYYYYMMDDAddSlashes, so the slash
                // step works on its output.
                return recode.Project962();

            case 168:
                return recode.Project963();

            case 169:
                return recode.Project964();

            case 170:
                return recode.Project965();

            case 171:
                return recode.Project966();

            case 172:
                // 172 to 174 write the one-letter values P, D and T, with labels that tie them to
                // HL7 MSH.10. 106 also writes "T" but with a different label.
                return recode.AddConstantRecode("HL7 out MSH.10 Default to P - Production Data", "P");

            case 173:
                return recode.AddConstantRecode("HL7 out MSH.10 Default to D - Debugging Data", "D");

            case 174:
                return recode.AddConstantRecode("HL7 out MSH.10 Default to T - Training Data", "T");

            case 175:
                return recode.RecodeHealthCareNumber_EqualSign_Hyphen();

            case 176:
                return recode.RecodeHealthCareVersion_EqualSign_Hyphen();

            case 177:
                return recode.RegisterNumber_MediTech();

            case 178:
                // RemoveFirstAlpha runs before RecodeChartNumber. 490 calls the separately named
                // Recode_RemoveFirstAlpha and follows it with RemoveLeadingZeroes instead.
                return recode.RemoveFirstAlpha().RecodeChartNumber();

            case 179:
                return recode.TrimWhitespace().RemoveLeadingZeroes().LeftString(5);

            case 180:
                // 180, 181 and 182 differ only in the index passed: 0, 1 and 2.
                return recode.DefaultToCharAtIndex(0);

            case 181:
                return recode.DefaultToCharAtIndex(1);

            case 182:
                return recode.DefaultToCharAtIndex(2);

            case 183:
                return recode.RegisterNumber_Epic();

            case 184:
                return recode.CCRS_A3_Criteria().DateFromYYYYMMDDAddSlashes();

            case 185:
                // IfNotBlank_DefaultTo and IfBlank_DefaultTo take the same kind of argument but
                // are separate methods. 185 and 187 both pass "1", so only the method differs. 320
                // passes "R" to the not-blank form, and 194, 195, 207 and 282 pass "11", "U", "1"
                // and "N" to the blank form.
                return recode.IfNotBlank_DefaultTo("1");

            case 186:
                return RecodeMethodsELRINO.EDIndicator(recode);

            case 187:
                return recode.IfBlank_DefaultTo("1");

            case 188:
                return RecodeMethodsELRINO.ELRINO_PV1_20_ResponsibilityForPayment_MHRS_VALREFEN(recode);

            case 189:
                // The helper receives the chain after DateFromYYYYMMDDAddSlashes has been added,
                // so its step comes after the slash step.
                return RecodeMethodsELRINO.ELRINO_AssessmentDateBlankIfNotQuarterly(recode.DateFromYYYYMMDDAddSlashes());

            case 190:
                // 190 passes the builder to Recodes_Melraria, while 191 calls the similarly named
                // Melraria_SetCDU_InTime as an extension method.
                return Recodes_Melraria.Melraria_SetCDU_Flag(recode);

            case 191:
                return recode.Melraria_SetCDU_InTime();

            case 192:
                return recode.IfBlank_DefaultTo_RegistrationDate();

            case 193:
                return recode.IfBlank_DefaultTo_TimeUnknown();

            case 194:
                return recode.IfBlank_DefaultTo("11");

            case 195:
                return recode.IfBlank_DefaultTo("U");

            case 196:
                return recode.SetResidence_Using_PostalCode();

            case 197:
                return recode.GetResidenceCode_From_CPI();

            case 198:
                return recode.DalroNix_ProviderType_ConditionallySetTo3();

            case 199:
                return recode.Get_DAD_Institution();

            case 200:
                // 199 to 206, 210, 211 and 224 call Get_ steps with no argument. None of these
                // steps adds anything else to the chain here.
                return recode.Get_ServerName();

            case 201:
                return recode.Get_DatabaseName();

            case 202:
                return recode.Get_CostPerRIW();

            case 203:
                return recode.Get_GrouperDataOnServer();

            case 204:
                return recode.Get_FiscalYear();

            case 205:
                return recode.Get_DAD_DiagnosisCode_UserCode();

            case 206:
                return recode.Get_DAD_InterventionCode_UserCode();

            case 207:
                return recode.IfBlank_DefaultTo("1");

            case 208:
                // 208 removes '/' and then takes LeftString(8), while 209 removes ':' and then
                // takes RightString(4). RemoveCharacter takes one char per call, so 496 chains two
                // calls to remove '.' and '-'.
                return recode.RemoveCharacter('/').LeftString(8);

            case 209:
                return recode.RemoveCharacter(':').RightString(4);

            case 210:
                return recode.Get_NACRS_DiagnosisCode_UserCode();

            case 211:
                return recode.Get_NACRS_InterventionCode_UserCode();

            case 212:
                // Double quotes are removed before the split on '^'. 212 asks for position 1 and
                // 213 for position 3. 214 and 215 add GetDefaultIfValueNoBlank with "4" or "M"
                // after the split, so that step receives the split piece, not the whole field.
                return recode.RecodeRemoveDoubleQuote().GetSplitFieldsByPos(1, '^');

            case 213:
                return recode.RecodeRemoveDoubleQuote().GetSplitFieldsByPos(3, '^');

            case 214:
                return recode.RecodeRemoveDoubleQuote().GetSplitFieldsByPos(1, '^').GetDefaultIfValueNoBlank("4");

            case 215:
                return recode.RecodeRemoveDoubleQuote().GetSplitFieldsByPos(1, '^').GetDefaultIfValueNoBlank("M");

            case 216:
                return recode.RecodeRemoveDoubleQuote();

            case 217:
                // The quote removal runs before DateFromDDMMYYYY. 233 and 335 continue from this
                // same point with RecodeGetPulllistID and RecodeGetPulllistID_WC.
                return recode.RecodeRemoveDoubleQuote().DateFromDDMMYYYY();

            case 218:
                // 218 to 221 call Substring(n, 1) with n from 0 to 3. 267, 268, 298 and 299
                // continue the series with 4, 5, 6 and 7.
                return recode.Substring(0, 1);

            case 219:
                return recode.Substring(1, 1);

            case 220:
                return recode.Substring(2, 1);

            case 221:
                return recode.Substring(3, 1);

            case 222:
                // ConvertTime is followed here by RemoveTimeUnknown. 332 follows it with
                // SetBlankTimeUnknown, 495 with RecodeCheckTimeUnknown, and 232 uses ConvertTime
                // alone.
                return recode.RecodeRemoveDoubleQuote().ConvertTime().RemoveTimeUnknown();

            case 223:
                return recode.RecodeRemoveDoubleQuote().RemoveLeadingZeroes().RecodeChartNumber();

            case 224:
                return recode.Get_NACRS_Institution();

            case 225:
                return recode.RecodeGetEDVisitIndicator();

            case 228:
                // 517 calls the same step with ',' instead of '*'. 229 adds trimming and zero
                // removal after the '*' split.
                return recode.GetSplitFieldsByOccurrence('*');

            case 229:
                return recode.GetSplitFieldsByOccurrence('*').TrimWhitespace().RemoveLeadingZeroes();

            case 230:
                // The slash step runs before the Talverix lookup. 231 runs the same pair with the
                // NACRS lookup instead of DAD.
                return recode.DateFromYYYYMMDDAddSlashes().RecodeGetInst_Talverix_DAD();

            case 231:
                return recode.DateFromYYYYMMDDAddSlashes().RecodeGetInst_Talverix_NACRS();

            case 232:
                return recode.ConvertTime();

            case 233:
                return recode.RecodeRemoveDoubleQuote().DateFromDDMMYYYY().RecodeGetPulllistID();

            case 234:
                return recode.RecodeRemoveDoubleQuote().RemoveLeadingZeroes().RecodeChartNumber();

            case 235:
                return recode.RecodeRemoveDoubleQuote().RecodeFullNameCommaSplitFirst();

            case 236:
                return recode.RecodeRemoveDoubleQuote().RecodeFullNameCommaSplitSecond();

            case 237:
                // 237 to 248 come in pairs. The odd ids add date slashes and pass
                // RecodeSelectOptionSecondDate one name. The even ids convert HHMM and pass
                // RecodeSelectOptionSecondTime two names. 239 to 248 use suffixes _01 to _05 that
                // match NACRS_Consults occurrences .1 to .5, while 237 and 238 use the
                // disposition-complete names.
                return recode.DateFromYYYYMMDDAddSlashes().RecodeSelectOptionSecondDate("DispositionCompleteDate");

            case 238:
                // The first string names a date such as VH_Visit.DischargeDate.1 and the second
                // the time name, so 240 pairs NACRS_Consults.ConsultArrivalDate.1 with
                // ConsultAnswerTime_01.
                return recode.ConvertTime_HHMM_HHcMM().RecodeSelectOptionSecondTime("VH_Visit.DischargeDate.1", "DispositionCompleteTime");

            case 239:
                return recode.DateFromYYYYMMDDAddSlashes().RecodeSelectOptionSecondDate("ConsultAnswerDate_01");

            case 240:
                return recode.ConvertTime_HHMM_HHcMM().RecodeSelectOptionSecondTime("NACRS_Consults.ConsultArrivalDate.1", "ConsultAnswerTime_01");

            case 241:
                return recode.DateFromYYYYMMDDAddSlashes().RecodeSelectOptionSecondDate("ConsultAnswerDate_02");

            case 242:
                return recode.ConvertTime_HHMM_HHcMM().RecodeSelectOptionSecondTime("NACRS_Consults.ConsultArrivalDate.2", "ConsultAnswerTime_02");

            case 243:
                return recode.DateFromYYYYMMDDAddSlashes().RecodeSelectOptionSecondDate("ConsultAnswerDate_03");

            case 244:
                return recode.ConvertTime_HHMM_HHcMM().RecodeSelectOptionSecondTime("NACRS_Consults.ConsultArrivalDate.3", "ConsultAnswerTime_03");

            case 245:
                return recode.DateFromYYYYMMDDAddSlashes().RecodeSelectOptionSecondDate("ConsultAnswerDate_04");

            case 246:
                return recode.ConvertTime_HHMM_HHcMM().RecodeSelectOptionSecondTime("NACRS_Consults.ConsultArrivalDate.4", "ConsultAnswerTime_04");

            case 247:
                return recode.DateFromYYYYMMDDAddSlashes().RecodeSelectOptionSecondDate("ConsultAnswerDate_05");

            case 248:
                return recode.ConvertTime_HHMM_HHcMM().RecodeSelectOptionSecondTime("NACRS_Consults.ConsultArrivalDate.5", "ConsultAnswerTime_05");

            case 249:
                // 249 calls RecodeRemoveFirstAndLastDoubleQuote, which is a different method from
                // RecodeRemoveDoubleQuote used in 212 to 236 and elsewhere.
                return recode.RecodeRemoveFirstAndLastDoubleQuote();

            case 250:
                // Recode_YN_IfValueIsDate receives the slashed date here. 501 feeds it the output
                // of RecodeDateYYYYMMDD_HHMM instead.
                return recode.DateFromYYYYMMDDAddSlashes().Recode_YN_IfValueIsDate();

            case 251:
                // 251 and 252 share RecodeCDUDateTimeOut as the last step. 251 adds date slashes
                // first and 252 runs RecodeTimeUnknown first.
                return recode.DateFromYYYYMMDDAddSlashes().RecodeCDUDateTimeOut();

            case 252:
                return recode.RecodeTimeUnknown().RecodeCDUDateTimeOut();

            case 253:
                return recode.RecodeInstitutionFennetro();

            case 254:
                return recode.RecodeCurrentTime_HHmm();

            case 255:
                return recode.RecodeHealthCareNumber_BO();

            case 256:
                // 256 passes the number 50 to RecodeNote_BO. It is the only RecodeNote_BO call in
                // the switch.
                return recode.RecodeNote_BO(50);

            case 257:
                return recode.TrimWhitespace().RemoveLeadingZeroes().RecodePadLeadingZerosToLength5();

            case 258:
                return recode.RecodeFirstName();

            case 259:
                return recode.RecodeMiddleName();

            case 260:
                // Quotes are stripped before leading zeroes. 11 does the zero step after
                // TrimWhitespace instead.
                return recode.RecodeRemoveDoubleQuote().RemoveLeadingZeroes();

            case 261:
                return recode.RightString(6);

            case 262:
                return recode.InsertConstValue("100");

            case 263:
                return recode.InsertConstValue("Y");

            case 264:
                return recode.RecodeProject631();

            case 265:
                return recode.Substring(0, 50);

            case 266:
                return recode.RightString(4);

            case 267:
                return recode.Substring(4, 1);

            case 268:
                return recode.Substring(5, 1);

            case 269:
                return recode.RecodeEncounterSequence();

            case 270:
                // 270 and 271 call GetDefaultIfValueNoBlank on the raw value with "1" and "2". 214
                // and 215 use the same step only after a split.
                return recode.GetDefaultIfValueNoBlank("1");

            case 271:
                return recode.GetDefaultIfValueNoBlank("2");

            case 272:
                // 272 to 276 pass two labels to Recode_Minus_50_70. The first label names a -70
                // setting and the second a -50 setting, and only the label pair changes between
                // the ids.
                return recode.Recode_Minus_50_70("Set_12a_to12g_to_70_250", "Set_12a_to12g_to_50_250");

            case 273:
                return recode.Recode_Minus_50_70("Set_13a_to13i_to_70_251", "Set_13a_to13i_to_50_251");

            case 274:
                return recode.Recode_Minus_50_70("Set_17_to_70_250", "Set_17_to_50_250");

            case 275:
                return recode.Recode_Minus_50_70("Set_17_to_70_251", "Set_17_to_50_251");

            case 276:
                return recode.Recode_Minus_50_70("Set_RFP_to_70", "Set_RFP_to_50");

            case 277:
                return recode.RecodeCCRS_Y2();

            case 278:
                return recode.RecodeCCRS_AssessmentType();

            case 279:
                return recode.RecodeCCRS_AssessmentDate();

            case 280:
                return recode.RecodeCCRS_NoneOfTheBelow();

            case 281:
                return recode.Recode_Dalronix_CJRR_Side();

            case 282:
                return recode.IfBlank_DefaultTo("N");

            case 283:
                // 283 to 285 differ only in the entry-code argument: "N", "5" or "99".
                return recode.RecodeCheckEntryCode_N("N");

            case 284:
                return recode.RecodeCheckEntryCode_N("5");

            case 285:
                return recode.RecodeCheckEntryCode_N("99");

            case 286:
                return recode.TrimWhitespace();

            case 287:
                return recode.RecodeDiagnosisType_W_Admission();

            case 288:
                return recode.RecodeDiagnosisType_W_Discharge();

            case 289:
                // The admission diagnosis lookup runs before RecodeRemoveDotHyphen, so the lookup
                // sees the code with its dots and hyphens. 290 does the same for discharge, and
                // 291 runs the removal alone.
                return recode.RecodeTransferDiagnosisCode_Admission().RecodeRemoveDotHyphen();

            case 290:
                return recode.RecodeTransferDiagnosisCode_Discharge().RecodeRemoveDotHyphen();

            case 291:
                return recode.RecodeRemoveDotHyphen();

            case 292:
                return recode.RecodeTransferUnit();

            case 293:
                // TrimWhitespace runs before the cut, so leading spaces are dropped before
                // LeftString(12) counts characters. 328 pairs the trim with Substring(0, 12)
                // instead.
                return recode.TrimWhitespace().LeftString(12);

            case 294:
                return recode.RecodeLargestNumber().RecodeNACRSCancerCareVisitViaHCN_MivaVel();

            case 295:
                return recode.GetIsLiteByMISCode();

            case 296:
                return recode.RecodeCCI_Cancelled();

            case 297:
                return recode.RecodeMIScodeFennetro();

            case 298:
                return recode.Substring(6, 1);

            case 299:
                return recode.Substring(7, 1);

            case 300:
                return recode.TrimWhitespace().Substring(0, 20);

            case 301:
                return recode.ConvertDate_FullString();

            case 302:
                return recode.ConvertTime_FullString();

            case 303:
                return recode.ConvertTime_HHMMCC();

            case 304:
                // 304 to 307 pass 4 with a second argument of 1 to 4. 308 to 312 pass 5 with a
                // second argument of 1 to 5.
                return recode.GetNACRSLiteProjectData(4, 1);

            case 305:
                return recode.GetNACRSLiteProjectData(4, 2);

            case 306:
                return recode.GetNACRSLiteProjectData(4, 3);

            case 307:
                return recode.GetNACRSLiteProjectData(4, 4);

            case 308:
                return recode.GetNACRSLiteProjectData(5, 1);

            case 309:
                return recode.GetNACRSLiteProjectData(5, 2);

            case 310:
                return recode.GetNACRSLiteProjectData(5, 3);

            case 311:
                return recode.GetNACRSLiteProjectData(5, 4);

            case 312:
                return recode.GetNACRSLiteProjectData(5, 5);

            case 313:
                return recode.RecodeTimeYYYYMMDD_HHMM_Unknown();

            case 314:
                return recode.RemoveZeroForCCRS_NoneBelowFields();

            case 315:
                // 315 to 319 call the five ZENVAFEN staging steps: stage, T, N and M category, and
                // stage version.
                return recode.RecodeZENVAFEN_Stage();

            case 316:
                return recode.RecodeZENVAFEN_T_Category();

            case 317:
                return recode.RecodeZENVAFEN_N_Category();

            case 318:
                return recode.RecodeZENVAFEN_M_Category();

            case 319:
                return recode.RecodeZENVAFEN_StageVersion();

            case 320:
                return recode.IfNotBlank_DefaultTo("R");

            case 321:
                return recode.RecodeAssessmentType_LANVIVEX_MHRS();

            case 322:
                return recode.RecodeCCRSAssessmentDate();

            case 323:
                return recode.RecodeY2_LANVIVEX();

            case 324:
                return recode.Substring(3, 6);

            case 325:
                return recode.RecodeHCNProvince_Elvebex();

            case 326:
                return recode.RecodeRegisterNumberGarvaRo();

            case 327:
                return recode.RecodeNewBornChart_GarvaRo();

            case 328:
                return recode.TrimWhitespace().Substring(0, 12);

            case 329:
                return recode.RecodeAncillaryData();

            case 330:
                return recode.RecodeMergePatientService();

            case 331:
                return recode.RecodeDeathInSCU();

            case 332:
                return recode.ConvertTime().SetBlankTimeUnknown();

            case 333:
                return recode.RecodeWeightKilo_LANVIVEX_ZENVAFEN();

            case 334:
                return recode.RecodeLastName();

            case 335:
                return recode.RecodeRemoveDoubleQuote().DateFromDDMMYYYY().RecodeGetPulllistID_WC();

            case 336:
                return recode.RecodeRemoveDoubleQuote().ConvertTime_AM_PM();

            case 337:
                return recode.RecodeInstitutionDAD_TorbeRo();

            case 338:
                return recode.RecodeHealthCareNumberByLength();

            case 339:
                return recode.RecodeHealthCareVersionByLength();

            case 340:
                return recode.RecodeRESP_TorbeRo();

            case 341:
                return recode.RecodeInstitutionNACRS_TorbeRo();

            case 342:
                return recode.RecodeTriagelevel_ZenlanoAre();

            case 343:
                return recode.RecodeAdmitCategory_TorbeRo();

            case 344:
                return recode.RecodeDispositionCodeDAD_TorbeRo();

            case 345:
                return recode.RecodeCACSGrouperYear();

            case 346:
                return recode.RecodeLocation_WC();

            case 347:
                return recode.LeftString(1);

            case 348:
                // RecodeRemoveFirst_J runs first, then zero removal, then RecodeChartNumber. This
                // follows the same pattern as 178 with a different first step.
                return recode.RecodeRemoveFirst_J().RemoveLeadingZeroes().RecodeChartNumber();
            case 349:
                return recode.RecodeIsER_PrivoLix();
            case 350:
                // 350 to 357 take RecodeDate10_8's output and call Substring(n, 1) with n from 0
                // to 7. The first argument is the only difference between them.
                return recode.RecodeDate10_8().Substring(0, 1);
            case 351:
                return recode.RecodeDate10_8().Substring(1, 1);
            case 352:
                return recode.RecodeDate10_8().Substring(2, 1);
            case 353:
                return recode.RecodeDate10_8().Substring(3, 1);
            case 354:
                return recode.RecodeDate10_8().Substring(4, 1);
            case 355:
                return recode.RecodeDate10_8().Substring(5, 1);
            case 356:
                return recode.RecodeDate10_8().Substring(6, 1);
            case 357:
                return recode.RecodeDate10_8().Substring(7, 1);
            case 358:
                // Substring(2, 10) is taken before leading zeroes are removed, so zeroes at
                // positions 0 and 1 are cut by the substring, not by the zero step.
                return recode.Substring(2, 10).RemoveLeadingZeroes().RecodeChartNumber();
            case 359:
                return recode.RecodeFirstName();
            case 360:
                // 259 calls RecodeMiddleName alone. Here RecodeChartNumber runs on its result.
                return recode.RecodeMiddleName().RecodeChartNumber();
            case 361:
                return recode.RecodeProject065Question1();
            case 362:
                return recode.RecodeDispositionCode_DAD_ZALDATIX();
            case 363:
                return recode.RecodeInjury_ZALDATIX();
            case 364:
                return recode.RecodePCTASIndicator_ZALDATIX();
            case 365:
                // 365 is the one call to Recode_Match_Value_Or_Blank, with "4".
                return recode.Recode_Match_Value_Or_Blank("4");
            case 366:
                return recode.RecodeHCNProvince_VALREFEN_ZALDATIX();
            case 367:
                // Of 367 to 375, only 367 calls Recode_Match_Value_Blank_1_0. The others call
                // Recode_Match_Value_1_0 with "02" to "09" and the same digit without the zero as
                // the second argument.
                return recode.Recode_Match_Value_Blank_1_0("01", "1");
            case 368:
                return recode.Recode_Match_Value_1_0("02", "2");
            case 369:
                return recode.Recode_Match_Value_1_0("03", "3");
            case 370:
                return recode.Recode_Match_Value_1_0("04", "4");
            case 371:
                return recode.Recode_Match_Value_1_0("05", "5");
            case 372:
                return recode.Recode_Match_Value_1_0("06", "6");
            case 373:
                return recode.Recode_Match_Value_1_0("07", "7");
            case 374:
                return recode.Recode_Match_Value_1_0("08", "8");
            case 375:
                return recode.Recode_Match_Value_1_0("09", "9");
            case 376:
                return recode.AddConstantRecode("Default to A", "A");
            case 377:
                return recode.RecodeHCNProvince_MHRS_ZALDATIX();
            case 378:
                // 378 runs the "NULL" match with no further step, and the other ids that use it
                // add a step after it.
                return recode.Recode_Match_Blank_OR_Value("NULL");
            case 379:
                return recode.GetProviderType();
            case 380:
                // The date is cut to eight characters by RecodeDate10_8 before RecodeYYYYMM01
                // receives it.
                return recode.RecodeDate10_8().RecodeYYYYMM01();
            case 381:
                return recode.RecodePadLeadingZerosToLength(9);
            case 382:
                return recode.RecodeFiscalYear();
            case 383:
                return recode.RecodeDateFiscalPeriod();
            case 384:
                return recode.RecodeDateFiscalYear();
            case 385:
                return recode.AddConstantRecode("Default to I", "I");
            case 386:
                return recode.AddConstantRecode("Default to O", "O");
            case 387:
                // RecodeCMGTrending and RecodeCMG take the same string argument. The pairs are
                // "CMG_Trim" 400/401, "MCC" 403/408, "CMG_ELOS" 412/411 and "CMG_RIW" 423/427.
                // "CMG" in 387 has no non-trending partner.
                return recode.RecodeCMGTrending("CMG");
            case 388:
                // The CACS pairs are "CACSCell" 388/389, "MAC" 409/421 and "ACW" 422/426. 458
                // calls RecodeCACSCell with no argument.
                return recode.RecodeCACSTrending("CACSCell");
            case 389:
                return recode.RecodeCACS("CACSCell");
            case 390:
                // CurrentDate starts the chain, so the incoming value is not what RecodeDate10_8
                // works on.
                return recode.CurrentDate().RecodeDate10_8();
            case 391:
                return recode.RecodeFullName_Last_First();
            case 392:
                // 392 to 394 differ only in the argument: "Address1", "Address2" and "City".
                return recode.RecodeGetCPIAddress("Address1");
            case 393:
                return recode.RecodeGetCPIAddress("Address2");
            case 394:
                return recode.RecodeGetCPIAddress("City");
            case 395:
                return recode.RecodeDayOfWeek();
            case 396:
                return recode.RecodeAdmitDiagnosis();
            case 397:
                return recode.Substring(0, 2);
            case 398:
                return recode.RecodeINST_NACRS_AltaZa();
            case 399:
                return recode.RecodePatientService_SelectedType("W");
            case 400:
                return recode.RecodeCMGTrending("CMG_Trim");
            case 401:
                return recode.RecodeCMG("CMG_Trim");
            case 402:
                return recode.RecodeGetHospitalType();
            case 403:
                return recode.RecodeCMGTrending("MCC");
            case 404:
                return recode.RecodeAbortionFlag();
            case 405:
                // The CMG history pairs are "MOHQuartile" 405/406, "AcuteQuartile" 407/420,
                // "Complexity" 410/430 and "MOH_RIW" 424/425.
                return recode.RecodeCMGHistoryTrending("MOHQuartile");
            case 406:
                return recode.RecodeCMGHistory("MOHQuartile");
            case 407:
                return recode.RecodeCMGHistoryTrending("AcuteQuartile");
            case 408:
                return recode.RecodeCMG("MCC");
            case 409:
                return recode.RecodeCACSTrending("MAC");
            case 410:
                return recode.RecodeCMGHistoryTrending("Complexity");
            case 411:
                return recode.RecodeCMG("CMG_ELOS");
            case 412:
                return recode.RecodeCMGTrending("CMG_ELOS");
            case 413:
                // 413 to 418 differ only in the code string: "53", "30", "95", "90", "45" and
                // "52".
                return recode.RecodeTotalSCULos("53");
            case 414:
                return recode.RecodeTotalSCULos("30");
            case 415:
                return recode.RecodeTotalSCULos("95");
            case 416:
                return recode.RecodeTotalSCULos("90");
            case 417:
                return recode.RecodeTotalSCULos("45");
            case 418:
                return recode.RecodeTotalSCULos("52");
            case 419:
                return recode.RecodeAgeCode_AgeNumber();
            case 420:
                return recode.RecodeCMGHistory("AcuteQuartile");
            case 421:
                return recode.RecodeCACS("MAC");
            case 422:
                return recode.RecodeCACSTrending("ACW");
            case 423:
                return recode.RecodeCMGTrending("CMG_RIW");
            case 424:
                return recode.RecodeCMGHistoryTrending("MOH_RIW");
            case 425:
                return recode.RecodeCMGHistory("MOH_RIW");
            case 426:
                return recode.RecodeCACS("ACW");
            case 427:
                return recode.RecodeCMG("CMG_RIW");
            case 428:
                return recode.RecodeArrival_Registration_Diff();
            case 429:
                return recode.RecodeArrival_Triage_Diff();
            case 430:
                return recode.RecodeCMGHistory("Complexity");
            case 431:
                return recode.RecodePadLeadingZerosToLength(3);
            case 432:
                return recode.RecodePrimarySecondFlag();
            case 433:
                return recode.RecodeInstLookupValidateCode();
            case 434:
                // 434 and 435 differ only in the argument, "2" or "M".
                return recode.RecodeProviderService("2");
            case 435:
                return recode.RecodeProviderService("M");
            case 436:
                // 436 and 502 run the "NULL" match before RecodeNotAvailable_AskedUnknown, while
                // 437 to 440 do not. 439 and 440 pass the same two names.
                return recode.Recode_Match_Blank_OR_Value("NULL").RecodeNotAvailable_AskedUnknown("LivingNotAvailable_admit", "LivingAskedUnknown_admit");
            case 437:
                return recode.RecodeNotAvailable_AskedUnknown("LivingNotAvailable_disch", "LivingAskedUnknown_disch");
            case 438:
                return recode.RecodeNotAvailable_AskedUnknown("PreHospitalVocationalNotAvailable_admit", "PreHospitalVocationalUnknown_admit");
            case 439:
                return recode.RecodeNotAvailable_AskedUnknown("PostDischargeVocationalNotAvailable_disch", "PostDischargeVocational1Unknown_disch");
            case 440:
                return recode.RecodeNotAvailable_AskedUnknown("PostDischargeVocationalNotAvailable_disch", "PostDischargeVocational1Unknown_disch");
            case 441:
                // 441 to 444 run the "NULL" match first. 441 and 442 pass "1" and "2" to the
                // diagnosis-code step, and 443 and 444 pass them to the diagnosis-type step.
                return recode.Recode_Match_Blank_OR_Value("NULL").RecodeDiagnosisCode_VALREFEN("1");
            case 442:
                return recode.Recode_Match_Blank_OR_Value("NULL").RecodeDiagnosisCode_VALREFEN("2");
            case 443:
                return recode.Recode_Match_Blank_OR_Value("NULL").RecodeDiagnosisType_VALREFEN("1");
            case 444:
                return recode.Recode_Match_Blank_OR_Value("NULL").RecodeDiagnosisType_VALREFEN("2");
            case 445:
                return recode.RecodeCheckIsOncology();
            case 446:
                return recode.RemoveCharacter(' ');
            case 447:
                return recode.RecodeGetUserCode();
            case 448:
                // RecodeGetValidateCode runs first, and Substring(2, 1) is applied to its result,
                // not to the raw value.
                return recode.RecodeGetValidateCode().Substring(2, 1);
            case 449:
                return recode.RecodeFiscalPeriod();
            case 450:
                return recode.RecodeIsOriginal();
            case 451:
                return recode.RecodeAncillary_BO();
            case 452:
                return recode.RecodeMentalHealthFields_BO();
            case 453:
                return recode.RecodeLORLANIXVendorID();
            case 454:
                return recode.RecodeCIHIReturnStatusl();
            case 455:
                return recode.RecodeProvinceNumber();
            case 456:
                return recode.RecodeEncounterSequence_BO();
            case 457:
                return recode.RecodeCost();
            case 458:
                return recode.RecodeCACSCell();
            case 459:
                // 459 to 465 reuse RecodeCMG with a different string per id, from "CMGAgeCategory"
                // to "InpatientRILevel".
                return recode.RecodeCMG("CMGAgeCategory");
            case 460:
                return recode.RecodeCMG("ComorbidityLevel");
            case 461:
                return recode.RecodeCMG("FlaggedIntervFactorCount");
            case 462:
                return recode.RecodeCMG("InterventionEventCount");
            case 463:
                return recode.RecodeCMG("InterventionOOHCount");
            case 464:
                return recode.RecodeCMG("InpatientRIWAtypicalCode");
            case 465:
                return recode.RecodeCMG("InpatientRILevel");
            case 466:
                // The zero step runs after RecodeRegisterNumberMitator, so it sees that step's
                // output.
                return recode.RecodeRegisterNumberMitator().RemoveLeadingZeroes();
            case 467:
                // 467 to 472, 474 and 475 pass a living-arrangement text and "-50" to the same
                // step. 473 uses the separate Recode_Rehab_LivingOthers. The texts are compared
                // data, so editing one changes which values match.
                return recode.Recode_Match_Value_1_0_Blank_Default("Living with spouse/partner", "-50");
            case 468:
                return recode.Recode_Match_Value_1_0_Blank_Default("Living with Family", "-50");
            case 469:
                return recode.Recode_Match_Value_1_0_Blank_Default("Living with non-family, unpaid", "-50");
            case 470:
                return recode.Recode_Match_Value_1_0_Blank_Default("Living with paid attendant", "-50");
            case 471:
                return recode.Recode_Match_Value_1_0_Blank_Default("Living alone", "-50");
            case 472:
                return recode.Recode_Match_Value_1_0_Blank_Default("Living in a facility (except acute)", "-50");
            case 473:
                return recode.Recode_Rehab_LivingOthers();
            case 474:
                return recode.Recode_Match_Value_1_0_Blank_Default("Living Arrangement is transitional/temp", "-50");
            case 475:
                return recode.Recode_Match_Value_1_0_Blank_Default("Living in acute care", "-50");
            case 476:
                // 476 to 484 pass a vocational text with "" as the second argument, unlike 368 to
                // 375, which pass a digit. 498 follows the 476 form with "968".
                return recode.Recode_Match_Value_1_0("Paid employment, Full time", "");
            case 477:
                return recode.Recode_Match_Value_1_0("Paid employment, Part time", "");
            case 478:
                return recode.Recode_Match_Value_1_0("Unpaid employment, Full Time", "");
            case 479:
                return recode.Recode_Match_Value_1_0("Unpaid employement, Part time", "");
            case 480:
                return recode.Recode_Match_Value_1_0("Student, Full Time", "");
            case 481:
                return recode.Recode_Match_Value_1_0("Student, Part Time", "");
            case 482:
                return recode.Recode_Match_Value_1_0("Unemployed", "");
            case 483:
                return recode.Recode_Match_Value_1_0("Retired, Age", "");
            case 484:
                return recode.Recode_Match_Value_1_0("Retired, Disability", "");
            case 485:
                return recode.Recode_Blank_1_0();
            case 486:
                // 486 and 488 use the same step and differ only in the default they pass: "-50" or
                // "-70".
                return recode.Recode_Blank_DefaultValue("-50");
            case 487:
                return recode.Recode_Extract_From_Round_Brackets();
            case 488:
                return recode.Recode_Blank_DefaultValue("-70");
            case 489:
                return recode.InsertConstValue("0");
            case 490:
                return recode.Recode_RemoveFirstAlpha().RemoveLeadingZeroes();
            case 491:
                return recode.Recode_AmbulanceArrivalDate();
            case 492:
                return recode.Recode_AmbulanceArrivalTime();
            case 493:
                return recode.Recode_VALREFEN_AssessmentType();
            case 494:
                return recode.RecodeTimeYYYYMMDDHHMM_WithBlankUnknown();
            case 495:
                return recode.ConvertTime().RecodeCheckTimeUnknown();
            case 496:
                // '.' is removed before '-'. 291 uses the single RecodeRemoveDotHyphen step for a
                // similar purpose.
                return recode.RemoveCharacter('.').RemoveCharacter('-');
            case 497:
                return recode.Substring(7, 5);
            case 498:
                return recode.Recode_Match_Value_1_0("968", "");
            case 499:
                return recode.Recode_RemoveFirstChar();
            case 500:
                // LeftString(2) runs first, so Recode_CheckIsAlpha sees at most the two leading
                // characters passed on by that cut.
                return recode.LeftString(2).Recode_CheckIsAlpha();
            case 501:
                return recode.RecodeDateYYYYMMDD_HHMM().Recode_YN_IfValueIsDate();
            case 502:
                return recode.Recode_Match_Blank_OR_Value("NULL").RecodeNotAvailable_AskedUnknown("RESPNotAvailable", "RESPAskedUnknown");
            case 503:
                return recode.Recode_Match_Blank_OR_Value("NULL").TransferTypeW();
            case 504:
                // The "NULL" match runs before the QuameRix date step, so that step receives its
                // result.
                return recode.Recode_Match_Blank_OR_Value("NULL").DDMMYYYY_WithHyphen_QuameRix();
            case 505:
                return recode.Recode_Match_Blank_OR_Value("NULL").RemoveLeadingZeroes().RecodeChartNumber();
            case 506:
                return recode.RecodeRemoveDoubleQuote().Recode_Match_Blank_OR_Value("NULL");
            case 507:
                return recode.RecodeProviderType_Sydavik_VALREFEN();
            case 508:
                // 508, 509 and 510 call three separately named IRRS responsibility-for-payment
                // methods. 188 uses a RecodeMethodsELRINO static method for the MHRS form.
                return recode.HP_PV1_20_ResponsibilityForPayment_IRRS();
            case 509:
                return recode.Dalsarex_ResponsibilityForPayment_IRRS_VALREFEN();
            case 510:
                return recode.Mitator_ResponsibilityForPayment_IRRS_VALREFEN();
            case 511:
                // The MelmeMex birth-date step runs before DateFromYYYYMMDDAddSlashes, so the
                // slash step works on its output. 512, 514, 515 and 516 are the other MelmeMex
                // steps, and 513 has no case.
                return recode.RecodeBirthDate_MelmeMex().DateFromYYYYMMDDAddSlashes();
            case 512:
                return recode.RecodeGender_MelmeMex();
            case 514:
                return recode.RecodeHCNProvince_MelmeMex();
            case 515:
                return recode.RecodeHCN_MelmeMex();
            case 516:
                return recode.RecodeHCNVersion_MelmeMex();
            case 517:
                return recode.GetSplitFieldsByOccurrence(',');
            // Any id without a case lands here and returns the same chain as id 0. Create still
            // stamps the requested id onto it.
            default:
                // Ids without a case return the same chain as id 0 here. Create then stamps the
                // requested id, so the stored id stays the unknown one, not 0.
                return recode.Nothing();
        }
    }

    /// <summary>
    /// The class has no fields and this constructor sets nothing, so no state is kept between
    /// Create calls on the same instance.
    /// </summary>
    public RecodeFactory()
    {
    }
}
