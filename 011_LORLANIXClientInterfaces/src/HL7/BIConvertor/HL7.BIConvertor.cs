/*
 * Maps a recode setting, passed as a plain int, to the rule object for that setting. Create is the
 * public entry point. It asks the private CreateRecode switch for a rule, returns null when the
 * number has no case, and otherwise stamps the rule with that same number through SetRecodeId
 * before handing it back. CreateRecode only selects a rule: each case calls one method on one of
 * the rule classes under Recodes, sometimes with a fixed argument such as a width, a default
 * value, an OBX observation code or a segment location. Two cases pass the General chart-number
 * rule into another rule, so those two settings change whenever that rule changes.
 */
using LORLANIX.ClientInterfaces;

namespace LORLANIX.HL7.BIConvertor
{
    /// <summary>
    /// Factory that turns a numeric recode setting (an HL7RecodeEnum value) into the rule object
    /// that converts one message value. Every enum member that should work needs its own case in
    /// CreateRecode.
    /// </summary>
    public class HL7RecodeFactory : IHL7RecodeFactory
    {
        /// <summary>
        /// Returns null when the number has no case below; callers must check for null before using
        /// the result. A non-null rule always comes back stamped with the same number that selected
        /// it.
        /// </summary>
        public IHL7Recode Create(int recodeHL7)
        {
            // CreateRecode is private and this is its only caller in the class. Every rule that
            // leaves the factory therefore passes through the null test and the stamping below.
            IHL7Recode recode = CreateRecode(recodeHL7);
            // This test must come before SetRecodeId. Without it an unknown setting would throw a
            // NullReferenceException instead of returning null.
            if (recode == null)
            {
                return null;
            }
            // The id is stamped here, once for every branch, so each case only has to build the
            // rule. A rule made by calling CreateRecode directly carries no id.
            recode.SetRecodeId(recodeHL7);
            // The object handed back is the one CreateRecode returned, now carrying its id.
            // Nothing else is set on it here.
            return recode;
        }

        /// <summary>
        /// Switches on the raw int so a stored setting can be passed straight in, and each label
        /// casts the enum member to int. Two members sharing one value would be duplicate case
        /// labels, which C# rejects at compile time, so every number maps to at most one rule. The
        /// order of the cases does not matter. The heading comments are loose groupings only: the
        /// class named in each return decides which rule is built.
        /// </summary>
        private IHL7Recode CreateRecode(int recodeHL7)
        {
            // Any int can arrive here, including negative numbers and numbers that match no
            // HL7RecodeEnum member. Each one is compared with the case labels and goes to default
            // when nothing matches.
            switch (recodeHL7)
            {
                // General
                case (int)HL7RecodeEnum.RecodeEvent:
                    // Each switch section has exactly one label and ends in its own return, which
                    // meets C#'s rule that a section may not fall through. Settings that share
                    // behaviour do so by calling the same method, as RightFive and RightSeven do,
                    // not by sharing a case.
                    return Recodes.General.RecodeEvent();
                // Institution settings are spread over many classes: InstitutionCrossRef here,
                // RecodeInstitutionGALNEVIK, InstitutionNumberGalbevio, GetInstitution,
                // Dalsarex_InstitutionNumber, Cymenex_InstitutionNumber, Dalronix_GetInstitution,
                // MeldaNo_GetInstitution, Recode_InstitutionNumber_SytaNix and
                // WelvaVio_InstitutionNumber. Each one calls its own method, so changing one
                // leaves the others as they are.
                case (int)HL7RecodeEnum.InstitutionCrossRef:
                    return Recodes.General.InstitutionCrossRef();
                case (int)HL7RecodeEnum.StripAlphaNumeric:
                    return Recodes.General.StripAlphaNumeric();
                // ChartNumber, ChartNumberRemoveFirstAlpha and, near the end,
                // ChartNumberRemoveFirstTwoChar call three separate General methods. Only the
                // ChartNumber rule is also built inside other rules, in the JalmeVex and WelvaVio
                // cases.
                case (int)HL7RecodeEnum.ChartNumber:
                    return Recodes.General.ChartNumber();
                case (int)HL7RecodeEnum.ChartNumberRemoveFirstAlpha:
                    return Recodes.General.ChartNumberRemoveFirstAlpha();

                // Bravivik
                case (int)HL7RecodeEnum.RecodeLookUpType:
                    return Recodes.Bravivik.RecodeDate();
                case (int)HL7RecodeEnum.RecodeTime:
                    return Recodes.Bravivik.RecodeTime();
                case (int)HL7RecodeEnum.RecodeTimeSubString:
                    return Recodes.Bravivik.RecodeTimeSubString();
                // The GALNEVIK RecodeContactName and the Zenmeria RecodeContactName chosen by
                // RecodeContactName2 share a method name but live in different classes, and
                // different settings select them. AltaZa_ContactName is a third, separate method.
                case (int)HL7RecodeEnum.RecodeContactName:
                    return Recodes.GALNEVIK.RecodeContactName();
                // RecodeAddressTypePrimary and, further down, RecodeAddressTypeAlternate both come
                // from GALNEVIK. Mitator_AddressTypePrimary calls a separate Mitator method.
                case (int)HL7RecodeEnum.RecodeAddressTypePrimary:
                    return Recodes.GALNEVIK.RecodeAddressTypePrimary();
                // Contact-type settings are spread over many classes: this GALNEVIK rule, the
                // General NK2, EM and RecodeContactType rules, Zenmeria for WK, ElnoMex's
                // ContactTypeEmployer, ELRINO's default, MeldaNo's doctor rule, AltaZa and
                // Mitator. Changing one does not change the others.
                case (int)HL7RecodeEnum.RecodeContactTypeNK:
                    return Recodes.GALNEVIK.RecodeContactTypeNK();
                // Admit nurse area has four separate settings: this General one,
                // RecodeAdmitNurseAreaGALNEVIK, and the GALNEVIK ERH DAD and ERH NACRS ones.
                // Discharge nurse area has three. Each setting calls its own method.
                case (int)HL7RecodeEnum.AdmitNurseArea:
                    return Recodes.General.AdmitNurseArea();
                case (int)HL7RecodeEnum.DischargeNurseArea:
                    return Recodes.General.DischargeNurseArea();

                // Bravivik Special
                case (int)HL7RecodeEnum.RecodeInstitutionGALNEVIK:
                    // From here to RecodeMapDischTimeFHAVPP every case calls the GALNEVIK class,
                    // so these settings change only when GALNEVIK's methods change.
                    return Recodes.GALNEVIK.RecodeInstitutionGALNEVIK();
                case (int)HL7RecodeEnum.RecodeHCNProvinceGALNEVIK:
                    return Recodes.GALNEVIK.RecodeHCNProvinceGALNEVIK();
                case (int)HL7RecodeEnum.RecodeTriageLevelGALNEVIK:
                    return Recodes.GALNEVIK.RecodeTriageLevelGALNEVIK();
                case (int)HL7RecodeEnum.RecodePostalCodeGALNEVIK:
                    return Recodes.GALNEVIK.RecodePostalCodeGALNEVIK();
                case (int)HL7RecodeEnum.RecodeCountryGALNEVIK:
                    return Recodes.GALNEVIK.RecodeCountryGALNEVIK();
                case (int)HL7RecodeEnum.RecodeAttendingPhysicianGALNEVIK:
                    return Recodes.GALNEVIK.RecodeAttendingPhysicianGALNEVIK();
                case (int)HL7RecodeEnum.RecodeMaternalNewbornChartGALNEVIK:
                    return Recodes.GALNEVIK.RecodeMaternalNewbornChartGALNEVIK();
                case (int)HL7RecodeEnum.RecodePatientNurseAreaGALNEVIK:
                    return Recodes.GALNEVIK.RecodePatientNurseAreaGALNEVIK();
                case (int)HL7RecodeEnum.RecodeAdmitNurseAreaGALNEVIK:
                    return Recodes.GALNEVIK.RecodeAdmitNurseAreaGALNEVIK();
                case (int)HL7RecodeEnum.RecodeDischargeNurseAreaGALNEVIK:
                    return Recodes.GALNEVIK.RecodeDischargeNurseAreaGALNEVIK();
                // Dates and times are separate settings in this block, and each returns its own
                // rule. No case here builds a combined date-time rule, so a site that needs both
                // must configure both numbers.
                case (int)HL7RecodeEnum.RecodeAdmitDateDADVPP:
                    return Recodes.GALNEVIK.RecodeAdmitDateDADVPP();
                case (int)HL7RecodeEnum.RecodeAdmitTimeDADVPP:
                    return Recodes.GALNEVIK.RecodeAdmitTimeDADVPP();
                case (int)HL7RecodeEnum.RecodeAdmitDateSDSVPP:
                    return Recodes.GALNEVIK.RecodeAdmitDateSDSVPP();
                case (int)HL7RecodeEnum.RecodeAdmitTimeSDSVPP:
                    return Recodes.GALNEVIK.RecodeAdmitTimeSDSVPP();
                case (int)HL7RecodeEnum.RecodeDischargeDateNACRSVPP:
                    return Recodes.GALNEVIK.RecodeDischargeDateNACRSVPP();
                case (int)HL7RecodeEnum.RecodeDischargeTimeNACRSVPP:
                    return Recodes.GALNEVIK.RecodeDischargeTimeNACRSVPP();
                case (int)HL7RecodeEnum.RecodeProject101EVRINEX:
                    return Recodes.GALNEVIK.RecodeProject101EVRINEX();
                // The four FHAVPP map settings split admit and discharge into date and time in the
                // same way, giving one rule per part.
                case (int)HL7RecodeEnum.RecodeMapAdmitDateFHAVPP:
                    return Recodes.GALNEVIK.RecodeMapAdmitDateFHAVPP();
                case (int)HL7RecodeEnum.RecodeMapAdmitTimeFHAVPP:
                    return Recodes.GALNEVIK.RecodeMapAdmitTimeFHAVPP();
                case (int)HL7RecodeEnum.RecodeMapDischDateFHAVPP:
                    return Recodes.GALNEVIK.RecodeMapDischDateFHAVPP();
                case (int)HL7RecodeEnum.RecodeMapDischTimeFHAVPP:
                    return Recodes.GALNEVIK.RecodeMapDischTimeFHAVPP();

                // Bravivik, continued
                case (int)HL7RecodeEnum.RecodeDateAllowUnkown:
                    // This is a separate Bravivik method from the RecodeDate rule built for
                    // RecodeLookUpType above. Changing one does not change the other.
                    return Recodes.Bravivik.RecodeDateAllowUnkown();
                case (int)HL7RecodeEnum.RecodeConcatAddressFields:
                    return Recodes.Bravivik.RecodeConcatAddressFields();
                // General.ChartNumber() is called inside the argument list, so the inner rule is
                // built first. Only the outer rule goes back to Create, so only the outer rule is
                // stamped with an id.
                case (int)HL7RecodeEnum.RecodeJalmeVexChartPrefix:
                    // This rule is given the General chart-number rule as its inner step. The
                    // WelvaVio chart-number case builds the same kind of composition, so a change
                    // to General.ChartNumber affects both.
                    return Recodes.Bravivik.RecodeJalmeVexChartPrefix(Recodes.General.ChartNumber());

                // Bravivik Special, continued
                case (int)HL7RecodeEnum.RecodeMaternalEncounterNumberDADVPP:
                    // The maternal encounter number, the maternal newborn chart rule above and
                    // Lanralix_NewbornChartNumber further down are three separate methods.
                    return Recodes.GALNEVIK.RecodeMaternalEncounterNumberDADVPP();

                // The three legal-name settings each have their own Bravivik method. No name part
                // is passed as an argument, so another name part would need its own member, case
                // and method.
                case (int)HL7RecodeEnum.RecodeLastNameLegal:
                    return Recodes.Bravivik.RecodeLastNameLegal();

                case (int)HL7RecodeEnum.RecodeFirstNameLegal:
                    return Recodes.Bravivik.RecodeFirstNameLegal();

                case (int)HL7RecodeEnum.RecodeMiddleNameLegal:
                    return Recodes.Bravivik.RecodeMiddleNameLegal();

                // RecodePhoneHome and RecodePhonePH below are separate Bravivik methods, each with
                // its own setting.
                case (int)HL7RecodeEnum.RecodePhoneHome:
                    return Recodes.Bravivik.RecodePhoneHome();

                // Primary-address settings include this Bravivik rule,
                // JALRARO_RecodePrimaryAddress and Mitator_PrimaryAddress. Each calls a different
                // class.
                case (int)HL7RecodeEnum.RecodePrimaryAddressHome:
                    return Recodes.Bravivik.RecodePrimaryAddressHome();

                case (int)HL7RecodeEnum.RecodeCityHome:
                    return Recodes.Bravivik.RecodeCityHome();

                case (int)HL7RecodeEnum.RecodeProvinceHome:
                    return Recodes.Bravivik.RecodeProvinceHome();

                // Postal code is handled by at least five separate methods: this Bravivik one,
                // RecodePostalCodeGALNEVIK, Lanralix PostalCode, PostalCodeZENVAFEN and
                // Norberen_PostalCode. The setting number alone decides which one runs.
                case (int)HL7RecodeEnum.RecodePostalCodeHome:
                    return Recodes.Bravivik.RecodePostalCodeHome();

                // RecodeCountryHome and RecodeCountryGALNEVIK are separate rules in separate
                // classes.
                case (int)HL7RecodeEnum.RecodeCountryHome:
                    return Recodes.Bravivik.RecodeCountryHome();

                case (int)HL7RecodeEnum.RecodePhonePH:
                    return Recodes.Bravivik.RecodePhonePH();

                // The ElnoMex settings run from here to RegisterNumberElnoMex. Each one, including
                // each provider type, has its own method, not a shared method with an argument.
                case (int)HL7RecodeEnum.ContactTypeEmployer:
                    return Recodes.ElnoMex.ContactTypeEmployer();

                // ProviderTypeM, 3, 4 and 2 are listed out of numeric order. Since case order does
                // not matter, that order has no effect.
                case (int)HL7RecodeEnum.ProviderTypeM:
                    return Recodes.ElnoMex.ProviderTypeM();

                case (int)HL7RecodeEnum.ProviderType3:
                    return Recodes.ElnoMex.ProviderType3();

                case (int)HL7RecodeEnum.ProviderType4:
                    return Recodes.ElnoMex.ProviderType4();

                case (int)HL7RecodeEnum.ProviderType2:
                    return Recodes.ElnoMex.ProviderType2();

                // Register-number settings appear in many classes, including ElnoMex here,
                // Zenmeria's DAD and NACRS rules, QuaviTia, QUANERIA, PeldeZo, Cymenex, Quasavel,
                // MeldaNo, TorbeRo, Mitator, SydaNo, AltaZa, Sydavik, QuameRix and PrivoLix. Each
                // setting calls its own method.
                case (int)HL7RecodeEnum.RegisterNumberElnoMex:
                    return Recodes.ElnoMex.RegisterNumberElnoMex();

                case (int)HL7RecodeEnum.RecodeRegionIDFHA_EVRINEX_RALBEVAN:
                    return Recodes.GALNEVIK.RecodeRegionIDFHA_EVRINEX_RALBEVAN();

                // This is the only deficiency-status case. The enum member has no site suffix, but
                // the method it calls carries one.
                case (int)HL7RecodeEnum.RecodeDeficiencyDetailStatusFields:
                    return Recodes.Bravivik.RecodeDeficiencyDetailStatusFields_Bravivik();

                // ED visit indicator has four settings on four classes: PelriTia here, the General
                // SetTo1 rule for EDVisitIndicator2, Fennetro and Cymenex.
                case (int)HL7RecodeEnum.EDVisitIndicator:
                    return Recodes.PelriTia.EDVisitIndicator();

                //lanralix
                case (int)HL7RecodeEnum.HCN:
                    // Lanralix's HCN and HCNVersion are distinct from the General HCN2 and
                    // HCNVersion2 rules and from the many site-specific health card number rules
                    // further down.
                    return Recodes.Lanralix.HCN();

                // Version settings paired with a card-number setting include Lanralix's here,
                // General's NoSeparator and RecodeHCNVersion rules, and the ELRINO, GALNEVIK ERH,
                // QUANERIA, Cymenex, Quasavel, LANVIVEX and Providence rules. Each is a separate
                // method.
                case (int)HL7RecodeEnum.HCNVersion:
                    return Recodes.Lanralix.HCNVersion();

                case (int)HL7RecodeEnum.ChartNumber2:
                    // ChartNumber2 selects the Lanralix chart-number rule, while ChartNumber selects
                    // the General one. They are separate rules despite the similar names.
                    return Recodes.Lanralix.ChartNumber();

                // Provider and physician names also come from GALNEVIK's attending physician rule,
                // MeldaNo's doctor-name rule and ZalriRo's family-provider rule. Each setting
                // calls a different method.
                case (int)HL7RecodeEnum.ProviderName:
                    return Recodes.Lanralix.ProviderName();

                case (int)HL7RecodeEnum.EncounterNumber:
                    return Recodes.Lanralix.EncounterNumber();
                case (int)HL7RecodeEnum.GetHospitalInterexchange:
                    return Recodes.Lanralix.GetHospitalInterexchange();
                case (int)HL7RecodeEnum.PostalCode:
                    return Recodes.Lanralix.PostalCode();

                // This setting sits under the Lanralix heading but calls GALNEVIK, as
                // RecodeAddressTypePrimary does.
                case (int)HL7RecodeEnum.RecodeAddressTypeAlternate:
                    return Recodes.GALNEVIK.RecodeAddressTypeAlternate();

                // ObraRia
                case (int)HL7RecodeEnum.PostalCodeZENVAFEN:
                    // The ObraRia method names keep underscores and spell out the number, for
                    // example Sequence_1_ZENVAFEN, while the enum members drop them, as in
                    // SequenceOneZENVAFEN. A search by one name will not find the other.
                    return Recodes.ObraRia.PostalCode_ZENVAFEN();
                case (int)HL7RecodeEnum.ResidentCodeZENVAFEN:
                    return Recodes.ObraRia.ResidentCode_ZENVAFEN();
                case (int)HL7RecodeEnum.DateZENVAFEN:
                    return Recodes.ObraRia.Date_ZENVAFEN();
                case (int)HL7RecodeEnum.SequenceOneZENVAFEN:
                    return Recodes.ObraRia.Sequence_1_ZENVAFEN();
                // These ObraRia assessment-type rules for VALREFEN and MHRS are separate from the
                // General rules that derive assessment type from the discharge date further down.
                case (int)HL7RecodeEnum.DateAssessmentTypeVALREFEN:
                    return Recodes.ObraRia.Date_AssessmentType_VALREFEN();
                case (int)HL7RecodeEnum.DateAssessmentTypeMHRS:
                    return Recodes.ObraRia.Date_AssessmentType_MHRS();

                // General
                case (int)HL7RecodeEnum.HCN2:
                    // HCN2, HCNVersion2 and EDVisitIndicator2 map to General variants. The plain
                    // HCN, HCNVersion and EDVisitIndicator settings map to other classes.
                    return Recodes.General.HCN_NoSeparator();

                case (int)HL7RecodeEnum.HCNVersion2:
                    return Recodes.General.HCNVersion_NoSeparator();

                case (int)HL7RecodeEnum.EDVisitIndicator2:
                    return Recodes.General.EDVisitIndicator_SetTo1();

                // Height through CheckoutTime come from the OBX rules without a code argument,
                // unlike the GetOBX..._3_5 cases, which name the observation.
                case (int)HL7RecodeEnum.Height:
                    // Height and Weight each give a single value. Arrival and checkout come as
                    // date and time pairs, and each part is its own OBX method.
                    return Recodes.OBX.Height();

                case (int)HL7RecodeEnum.Weight:
                    return Recodes.OBX.Weight();

                case (int)HL7RecodeEnum.ArrivalDate:
                    return Recodes.OBX.ArrivalDate();

                case (int)HL7RecodeEnum.ArrivalTime:
                    return Recodes.OBX.ArrivalTime();

                case (int)HL7RecodeEnum.CheckoutDate:
                    return Recodes.OBX.CheckoutDate();

                case (int)HL7RecodeEnum.CheckoutTime:
                    return Recodes.OBX.CheckoutTime();

                // The Galbevio class supplies only this one setting in the switch.
                case (int)HL7RecodeEnum.InstitutionNumberGalbevio:
                    return Recodes.Galbevio.InstitutionNumber();

                // GetInstitution is Prinebex's only setting. The Dalronix and MeldaNo settings
                // with the same method name call their own classes.
                case (int)HL7RecodeEnum.GetInstitution:
                    return Recodes.Prinebex.GetInstitution();

                // These enum names list the HL7 fields involved. How the values are joined, and in
                // what order, is decided inside each General method, not here.
                case (int)HL7RecodeEnum.Concat_PV1_3_1_With_PV1_2_1:
                    return Recodes.General.PV1_3_1_Plus_PV1_2_1();

                case (int)HL7RecodeEnum.Concat_ZNK_1_2_3:
                    return Recodes.General.Concat_ZNK_1_2_3();

                case (int)HL7RecodeEnum.Concat_DG1_3_1_With_DG1_4_1:
                    return Recodes.General.Concat_DG1_3_1_Plus_DG1_4_1();

                // The 5 is part of the method name, not an argument, unlike DefaultToInt(100).
                // Another contact mode value would need its own member, case and method.
                case (int)HL7RecodeEnum.SetContactModeTo_5:
                    return Recodes.General.SetContactModeTo_5();

                case (int)HL7RecodeEnum.SetVisitStatus:
                    return Recodes.General.SetVisitStatus();

                // The event types A01 and A03 are part of these method names.
                // Ignore_IfEvent_Not_A04 further down is the only case in this switch that passes
                // an HL7EventType value.
                case (int)HL7RecodeEnum.TransferInDate_A01:
                    return Recodes.General.TransferInDate_A01();

                case (int)HL7RecodeEnum.TransferInTime_A01:
                    return Recodes.General.TransferInTime_A01();

                case (int)HL7RecodeEnum.TransferOutDate_A03:
                    return Recodes.General.TransferOutDate_A03();

                case (int)HL7RecodeEnum.TransferOutTime_A03:
                    return Recodes.General.TransferOutTime_A03();

                // VALREFEN has a second variant,
                // VALREFEN_AssessmentType_FromDischargeDate_Include_A08, further down. MHRS has no
                // such variant in this switch.
                case (int)HL7RecodeEnum.VALREFEN_AssessmentType_FromDischargeDate:
                    return Recodes.General.VALREFEN_AssessmentType_FromDischargeDate();

                case (int)HL7RecodeEnum.MHRS_AssessmentType_FromDischargeDate:
                    return Recodes.General.MHRS_AssessmentType_FromDischargeDate();

                // The PID identifier type is fixed inside each method name. Neither case passes it
                // as an argument.
                case (int)HL7RecodeEnum.Chart_PID_3_MR:
                    return Recodes.General.Chart_PID_3_MR();

                case (int)HL7RecodeEnum.HCN_PID_3_NH:
                    return Recodes.General.HCN_PID_3_NH();

                // ELRINO supplies a card number, version and province as three separate settings,
                // plus Project_631 and the two IFHA project settings near the end.
                case (int)HL7RecodeEnum.ELRINO_GetHCN:
                    return Recodes.ELRINO.GetHCN();

                case (int)HL7RecodeEnum.ELRINO_GetHCNVersion:
                    return Recodes.ELRINO.GetHCNVersion();

                case (int)HL7RecodeEnum.ELRINO_GetHCNProvince:
                    return Recodes.ELRINO.GetHCNProvince();

                // ELRINO's Project_631 and Fennetro's RecodeProjectNumber_631 share the number 631
                // but are separate methods chosen by different settings.
                case (int)HL7RecodeEnum.ELRINO_Project_631:
                    return Recodes.ELRINO.Project_631();

                case (int)HL7RecodeEnum.DefaultToInt100:
                    // The default value is fixed at this case. Another default number needs its
                    // own enum member and case, as DefaultTo998 has.
                    return Recodes.General.DefaultToInt(100);

                case (int)HL7RecodeEnum.DefaultToCharY:
                    // The character default is fixed here. DefaultToN uses the same rule with 'N'.
                    return Recodes.General.DefaultToChar('Y');

                // Unlike DefaultToChar, this default is fixed inside the ELRINO method and takes
                // no argument here.
                case (int)HL7RecodeEnum.ELRINOContacttypetoDR:
                    return Recodes.ELRINO.Default_ContactType_to_DR();

                // The GALNEVIK ERH nurse-area cases cover DAD admit, DAD discharge and NACRS
                // admit. There is no NACRS discharge case in this switch.
                case (int)HL7RecodeEnum.GALNEVIK_ERH_DAD_AdmitNurseArea:
                    return Recodes.GALNEVIK.GALNEVIK_ERH_DAD_AdmitNurseArea();

                case (int)HL7RecodeEnum.GALNEVIK_ERH_DAD_DischargeNurseArea:
                    return Recodes.GALNEVIK.GALNEVIK_ERH_DAD_DischargeNurseArea();

                case (int)HL7RecodeEnum.GALNEVIK_ERH_NACRS_AdmitNurseArea:
                    return Recodes.GALNEVIK.GALNEVIK_ERH_NACRS_AdmitNurseArea();

                case (int)HL7RecodeEnum.ContactsAtElementLocationMatchExpected_ME:
                    // The location string is in segment.field.component form; ZME is a
                    // site-defined Z segment. The rule compares the contents found there with
                    // "ME".
                    return Recodes.General.ContentsAtElementLocationMatchExpected("ZME.1.1", "ME");

                case (int)HL7RecodeEnum.ContactsAtElementLocationMatchExpected_1:
                    // Same check at "ZFH.1.1" against "EDDIAGNOSIS". The location and the expected
                    // text are both fixed here.
                    return Recodes.General.ContentsAtElementLocationMatchExpected("ZFH.1.1", "EDDIAGNOSIS");

                // These GALNEVIK ERH card-number and version rules are separate from
                // RecodeHCNProvinceGALNEVIK in the earlier GALNEVIK block.
                case (int)HL7RecodeEnum.GALNEVIK_ERH_HCN:
                    return Recodes.GALNEVIK.GALNEVIK_ERH_HCN();

                case (int)HL7RecodeEnum.GALNEVIK_ERH_HCNVersion:
                    return Recodes.GALNEVIK.GALNEVIK_ERH_HCNVersion();

                case (int)HL7RecodeEnum.GetInterchangeCodeFromLookUpNote:
                    return Recodes.General.GetInterchangeCodeFromLookUpNote();

                // Dalsarex's date and time settings call Dalsarex methods that take no argument.
                // The matching Norberen settings further down pass a fixed OBX code to the shared
                // OBX rules instead.
                case (int)HL7RecodeEnum.Dalsarex_DateDecisionAdmitED:
                    return Recodes.Dalsarex.DateDecisionAdmitED();

                case (int)HL7RecodeEnum.Dalsarex_TimeDecisionAdmitED:
                    return Recodes.Dalsarex.TimeDecisionAdmitED();

                case (int)HL7RecodeEnum.Dalsarex_DatePatientLeftED:
                    return Recodes.Dalsarex.DatePatientLeftED();

                case (int)HL7RecodeEnum.Dalsarex_TimePatientLeftED:
                    return Recodes.Dalsarex.TimePatientLeftED();

                case (int)HL7RecodeEnum.Dalsarex_AmbulanceArrivalDate:
                    return Recodes.Dalsarex.AmbulanceArrivalDate();

                case (int)HL7RecodeEnum.Dalsarex_AmbulanceArrivalTime:
                    return Recodes.Dalsarex.AmbulanceArrivalTime();

                case (int)HL7RecodeEnum.Dalsarex_AmbulanceTranferCareDate:
                    return Recodes.Dalsarex.AmbulanceTranferCareDate();

                case (int)HL7RecodeEnum.Dalsarex_AmbulanceTranferCareTime:
                    return Recodes.Dalsarex.AmbulanceTranferCareTime();

                case (int)HL7RecodeEnum.Dalsarex_PhysicianInitialAssessmentDate:
                    return Recodes.Dalsarex.PhysicianInitialAssessmentDate();

                case (int)HL7RecodeEnum.Dalsarex_PhysicianInitialAssessmentTime:
                    return Recodes.Dalsarex.PhysicianInitialAssessmentTime();

                case (int)HL7RecodeEnum.Dalsarex_NonPhysicianAssessmentDate:
                    return Recodes.Dalsarex.NonPhysicianAssessmentDate();

                case (int)HL7RecodeEnum.Dalsarex_NonPhysicianAssessmentTime:
                    return Recodes.Dalsarex.NonPhysicianAssessmentTime();

                case (int)HL7RecodeEnum.Dalsarex_CDUArrivalDate:
                    return Recodes.Dalsarex.CDUArrivalDate();

                case (int)HL7RecodeEnum.Dalsarex_CDUArrivalTime:
                    return Recodes.Dalsarex.CDUArrivalTime();

                // Access primary health care code has three separate sources: this Dalsarex rule,
                // Fennetro's rule, and the Norberen_GetOBXValue case, which reads the OBX code
                // "ACCESSPHC".
                case (int)HL7RecodeEnum.Dalsarex_AccessPrimaryHealthCareCode:
                    return Recodes.Dalsarex.AccessPrimaryHealthCareCode();

                // Dalsarex_UDNote1, Norberen_UDText1 and Obvenex_GetUDNote are three separate
                // methods in three classes.
                case (int)HL7RecodeEnum.Dalsarex_UDNote1:
                    return Recodes.Dalsarex.UDNote1();

                case (int)HL7RecodeEnum.Dalsarex_CDUOutDate:
                    return Recodes.Dalsarex.CDUOutDate();

                case (int)HL7RecodeEnum.Dalsarex_CDUOutTime:
                    return Recodes.Dalsarex.CDUOutTime();

                case (int)HL7RecodeEnum.Dalsarex_CDUFlag:
                    return Recodes.Dalsarex.CDUFlag();

                case (int)HL7RecodeEnum.Dalsarex_InstitutionNumber:
                    return Recodes.Dalsarex.InstitutionNumber();

                // GALNEVIK_ERH_PatientRegion and RecodeRegionIDFHA_EVRINEX_RALBEVAN both come from
                // GALNEVIK, but they are separate methods.
                case (int)HL7RecodeEnum.GALNEVIK_ERH_PatientRegion:
                    return Recodes.GALNEVIK.GALNEVIK_ERH_PatientRegion();

                // The registration date and its time are two settings here, each returning its own
                // GALNEVIK rule.
                case (int)HL7RecodeEnum.GALNEVIK_PRILEZA_Emergency_EDRegistration_Date:
                    return Recodes.GALNEVIK.GALNEVIK_UBC_Emergency_EDRegistration_Date();

                case (int)HL7RecodeEnum.GALNEVIK_PRILEZA_Emergency_EDRegistration_Time:
                    return Recodes.GALNEVIK.GALNEVIK_UBC_Emergency_EDRegistration_Time();

                case (int)HL7RecodeEnum.NK2:
                    // NK2 and EM use General contact-type rules. The RecodeContactTypeNK setting
                    // uses the GALNEVIK rule, and Mitator_ContactTypeEM uses Mitator's.
                    return Recodes.General.RecodeContactTypeNK();

                case (int)HL7RecodeEnum.EM:
                    return Recodes.General.RecodeContactTypeEM();

                case (int)HL7RecodeEnum.RecodeFirstCharacter:
                    // Zenmeria's first, second and third character rules are separate from the
                    // General RecodeOBX_5_FirstCharacter, SecondCharacter and ThirdCharacter
                    // settings.
                    return Recodes.Zenmeria.RecodeFirstCharacter();

                case (int)HL7RecodeEnum.RecodeSecondCharacter:
                    return Recodes.Zenmeria.RecodeSecondCharacter();

                case (int)HL7RecodeEnum.RecodeThirdCharacter:
                    return Recodes.Zenmeria.RecodeThirdCharacter();

                case (int)HL7RecodeEnum.DefaultTo998:
                    // Same rule as DefaultToInt100, with 998 as the default.
                    return Recodes.General.DefaultToInt(998);

                case (int)HL7RecodeEnum.DefaultToN:
                    // Same rule as DefaultToCharY, with 'N'.
                    return Recodes.General.DefaultToChar('N');

                case (int)HL7RecodeEnum.WK:
                    return Recodes.Zenmeria.RecodeContactTypeWK();

                // Zenmeria has separate DAD and NACRS register-number methods. No argument selects
                // between them.
                case (int)HL7RecodeEnum.RecodeRegisterNumber_DAD:
                    return Recodes.Zenmeria.RecodeRegisterNumber_DAD();

                case (int)HL7RecodeEnum.RecodeRegisterNumber_NACRS:
                    return Recodes.Zenmeria.RecodeRegisterNumber_NACRS();

                // RecodeAddress1 and RecodeAddress2 are separate Zenmeria methods, each with its
                // own setting.
                case (int)HL7RecodeEnum.RecodeAddress1:
                    return Recodes.Zenmeria.RecodeAddress1();

                case (int)HL7RecodeEnum.RecodeAddress2:
                    return Recodes.Zenmeria.RecodeAddress2();

                case (int)HL7RecodeEnum.RecodeContactName2:
                    return Recodes.Zenmeria.RecodeContactName();

                // The Talverix death-indicator rule here and the General one chosen by
                // RecodeDeathIndicator_A08 are separate methods.
                case (int)HL7RecodeEnum.RecodeDeathIndicator:
                    return Recodes.Talverix.RecodeDeathIndicator();

                // QuaviTia and QUANERIA each have a method named RecodeRegisterNumber. The enum
                // member's prefix decides which class is called.
                case (int)HL7RecodeEnum.QuaviTia_GetRegisterNumberFromEncEvent:
                    return Recodes.QuaviTia.RecodeRegisterNumber();

                case (int)HL7RecodeEnum.QUANERIA_GetRegisterNumberFromEncEvent:
                    return Recodes.QUANERIA.RecodeRegisterNumber();

                // QUANERIA's card-number and version rules use their own method names and do not
                // share the General ones.
                case (int)HL7RecodeEnum.QUANERIA_ERH_ZPD_HCN:
                    return Recodes.QUANERIA.RecodeHealthCareNumber();

                case (int)HL7RecodeEnum.QUANERIA_ERH_ZPD_HCNVersion:
                    return Recodes.QUANERIA.RecodeHCNVersion();

                // This enum member is named only after the class, and PeldeZo supplies just this
                // one setting.
                case (int)HL7RecodeEnum.PeldeZo:
                    return Recodes.PeldeZo.GetRegisterNumberFromEncounterNumber();

                // Three leading-zero settings call three different methods:
                // BRATELOR.RemoveLeadingZeros here, General.RemoveLeadingZero, and
                // General.ChangeToInterger for RemoveLeadingZeroToInterger.
                case (int)HL7RecodeEnum.TrimLeadingZeros:
                    return Recodes.BRATELOR.RemoveLeadingZeros();

                case (int)HL7RecodeEnum.RightFive:
                    // Width 5 is fixed for this setting. RightSeven uses the same rule with width
                    // 7.
                    return Recodes.General.Right(5);

                case (int)HL7RecodeEnum.VALREFEN_AssessmentType_FromDischargeDate_Include_A08:
                    return Recodes.General.VALREFEN_AssessmentType_FromDischargeDate_Include_A08();

                case (int)HL7RecodeEnum.RecodeOBX_5_FirstCharacter:
                    // These General character rules, together with the fourth to eighth character
                    // settings further down, come from General, not from Zenmeria.
                    return Recodes.General.RecodeFirstCharacter();

                case (int)HL7RecodeEnum.RecodeOBX_5_SecondCharacter:
                    return Recodes.General.RecodeSecondCharacter();

                case (int)HL7RecodeEnum.RecodeOBX_5_ThirdCharacter:
                    return Recodes.General.RecodeThirdCharacter();

                // Fennetro's project numbers 631 and 550 are part of the method names, not
                // arguments.
                case (int)HL7RecodeEnum.Fennetro_ProjectNumber_631:
                    return Recodes.Fennetro.RecodeProjectNumber_631();

                case (int)HL7RecodeEnum.Fennetro_ProjectNumber_550:
                    return Recodes.Fennetro.RecodeProjectNumber_550();

                case (int)HL7RecodeEnum.Fennetro_EDVisitIndicator:
                    return Recodes.Fennetro.RecodeEDVisitIndicator();

                case (int)HL7RecodeEnum.Fennetro_AccessPrimaryHealthCareCode:
                    return Recodes.Fennetro.RecodeAccessPrimaryHealthCareCode();

                // Each Fennetro MHRS item, X4, X10, X8a, X8b and P5, has its own setting and
                // method. A new item would need all three.
                case (int)HL7RecodeEnum.Fennetro_MHRS_X4:
                    return Recodes.Fennetro.RecodeMHRS_X4();

                case (int)HL7RecodeEnum.Fennetro_MHRS_X10:
                    return Recodes.Fennetro.RecodeMHRS_X10();

                case (int)HL7RecodeEnum.Fennetro_MHRS_X8a:
                    return Recodes.Fennetro.RecodeMHRS_X8a();

                case (int)HL7RecodeEnum.Fennetro_MHRS_X8b:
                    return Recodes.Fennetro.RecodeMHRS_X8b();

                case (int)HL7RecodeEnum.Fennetro_MHRS_P5:
                    return Recodes.Fennetro.RecodeMHRS_P5();

                case (int)HL7RecodeEnum.RecodeContactType:
                    return Recodes.General.RecodeContactType();

                case (int)HL7RecodeEnum.RecodeFourthCharacter:
                    return Recodes.General.RecodeFourthCharacter();

                case (int)HL7RecodeEnum.RecodeFifthCharacter:
                    return Recodes.General.RecodeFifthCharacter();

                case (int)HL7RecodeEnum.RecodeSixthCharacter:
                    return Recodes.General.RecodeSixthCharacter();

                case (int)HL7RecodeEnum.RecodeSeventhCharacter:
                    return Recodes.General.RecodeSeventhCharacter();

                case (int)HL7RecodeEnum.RecodeEighthCharacter:
                    return Recodes.General.RecodeEighthCharacter();

                // Elmenia's project settings 960 to 966 each call their own method. None of them
                // passes the project number as an argument.
                case (int)HL7RecodeEnum.RecodeProject960:
                    return Recodes.Elmenia.RecodeProject960();

                case (int)HL7RecodeEnum.RecodeProject961:
                    return Recodes.Elmenia.RecodeProject961();

                case (int)HL7RecodeEnum.RecodeProject962:
                    return Recodes.Elmenia.RecodeProject962();

                case (int)HL7RecodeEnum.RecodeProject963:
                    return Recodes.Elmenia.RecodeProject963();

                case (int)HL7RecodeEnum.RecodeProject964:
                    return Recodes.Elmenia.RecodeProject964();

                case (int)HL7RecodeEnum.RecodeProject965:
                    return Recodes.Elmenia.RecodeProject965();

                case (int)HL7RecodeEnum.RecodeProject966:
                    return Recodes.Elmenia.RecodeProject966();

                case (int)HL7RecodeEnum.RecodeIsLite:
                    return Recodes.Elmenia.RecodeIsLite();

                // Both numbers in each pad setting are part of the method name, unlike Right(5).
                // This switch offers four _4 settings and five _5 settings, and another
                // combination would need its own member, case and method.
                case (int)HL7RecodeEnum.RecodePadLeftZero_4_1:
                    return Recodes.Elmenia.RecodePadLeftZero_4_1();

                case (int)HL7RecodeEnum.RecodePadLeftZero_4_2:
                    return Recodes.Elmenia.RecodePadLeftZero_4_2();

                case (int)HL7RecodeEnum.RecodePadLeftZero_4_3:
                    return Recodes.Elmenia.RecodePadLeftZero_4_3();

                case (int)HL7RecodeEnum.RecodePadLeftZero_4_4:
                    return Recodes.Elmenia.RecodePadLeftZero_4_4();

                case (int)HL7RecodeEnum.RecodePadLeftZero_5_1:
                    return Recodes.Elmenia.RecodePadLeftZero_5_1();

                case (int)HL7RecodeEnum.RecodePadLeftZero_5_2:
                    return Recodes.Elmenia.RecodePadLeftZero_5_2();

                case (int)HL7RecodeEnum.RecodePadLeftZero_5_3:
                    return Recodes.Elmenia.RecodePadLeftZero_5_3();

                case (int)HL7RecodeEnum.RecodePadLeftZero_5_4:
                    return Recodes.Elmenia.RecodePadLeftZero_5_4();

                case (int)HL7RecodeEnum.RecodePadLeftZero_5_5:
                    return Recodes.Elmenia.RecodePadLeftZero_5_5();

                case (int)HL7RecodeEnum.RemoveLeadingZero:
                    return Recodes.General.RemoveLeadingZero();

                case (int)HL7RecodeEnum.RemoveLeadingZeroToInterger:
                    // RemoveLeadingZeroToInterger maps to ChangeToInterger, a different rule from
                    // RemoveLeadingZero above it.
                    return Recodes.General.ChangeToInterger();

                // Cymenex supplies five separate settings: card number, version, register number,
                // ED visit indicator and institution number.
                case (int)HL7RecodeEnum.Cymenex_HealthCareNumber:
                    return Recodes.Cymenex.HealthCareNumber();

                case (int)HL7RecodeEnum.Cymenex_HCNVersion:
                    return Recodes.Cymenex.HCNVersion();

                case (int)HL7RecodeEnum.Cymenex_RegisterNumber:
                    return Recodes.Cymenex.RegisterNumber();

                case (int)HL7RecodeEnum.Cymenex_EDVisitIndicator:
                    return Recodes.Cymenex.EDVisitIndicator();

                case (int)HL7RecodeEnum.Cymenex_InstitutionNumber:
                    return Recodes.Cymenex.InstitutionNumber();

                case (int)HL7RecodeEnum.Ignore_IfEvent_Not_A04:
                    // Only this setting passes A04. Filtering on another event type needs a new
                    // enum member and case.
                    return Recodes.General.IgnoreIfEventNot(HL7EventType.A04);

                // The Quasavel settings run from here to GenerateAA1, and each calls its own
                // Quasavel method.
                case (int)HL7RecodeEnum.Quasavel_GetPHCN:
                    return Recodes.Quasavel.HealthCareNumber();

                case (int)HL7RecodeEnum.Quasavel_GetPHCNVersion:
                    return Recodes.Quasavel.HCNVersion();

                case (int)HL7RecodeEnum.Quasavel_GetRegisterNumber:
                    return Recodes.Quasavel.RegisterNumber();

                case (int)HL7RecodeEnum.Quasavel_GetRegisterNumber_CCRS:
                    return Recodes.Quasavel.RegisterNumber_CCRS();

                // Disposition code is split into DAD, NACRS and CCRS_R3a settings. MeldaNo has its
                // own NACRS disposition rule further down.
                case (int)HL7RecodeEnum.Quasavel_DispositionCode_DAD:
                    return Recodes.Quasavel.DispositionCode_DAD();

                case (int)HL7RecodeEnum.Quasavel_DispositionCode_NACRS:
                    return Recodes.Quasavel.DispositionCode_NACRS();

                case (int)HL7RecodeEnum.Quasavel_CCRS_R3a:
                    return Recodes.Quasavel.DispositionCode_CCRS_R3a();

                case (int)HL7RecodeEnum.Quasavel_EntryCode:
                    return Recodes.Quasavel.EntryCode();

                // One Quasavel rule serves both DAD and NACRS for RESP. MeldaNo_RecodeResp calls a
                // separate MeldaNo method.
                case (int)HL7RecodeEnum.Quasavel_RESP_DAD_NACRS:
                    return Recodes.Quasavel.RESP_DAD_NACRS();

                // Quasavel's GenerateAA1 and SydaNo's RecodeAA3 are separate methods in separate
                // classes.
                case (int)HL7RecodeEnum.Quasavel_GenerateAA1:
                    return Recodes.Quasavel.GenerateAA1();

                case (int)HL7RecodeEnum.RightSeven:
                    // Same rule as RightFive, with width 7.
                    return Recodes.General.Right(7);

                // Dalronix has three settings: institution and MIS code here, and GetNurseUnit
                // further down. MeldaNo and QuameRix have their own MIS code methods.
                case (int)HL7RecodeEnum.Dalronix_GetInstitution:
                    return Recodes.Dalronix.GetInstitution();

                case (int)HL7RecodeEnum.Dalronix_GetMISCode:
                    return Recodes.Dalronix.GetMISCode();

                // The four LANVIVEX settings call methods whose names end in _LANVIVEX, and each
                // method is spelled as shown.
                case (int)HL7RecodeEnum.LANVIVEX_RecodeChartNumber:
                    return Recodes.LANVIVEX.RecodeChartNumber_LANVIVEX();

                case (int)HL7RecodeEnum.LANVIVEX_HCN:
                    return Recodes.LANVIVEX.RecodeHCN_LANVIVEX();

                case (int)HL7RecodeEnum.LANVIVEX_HCNPronvince:
                    return Recodes.LANVIVEX.RecodeHCNProvince_LANVIVEX();

                case (int)HL7RecodeEnum.LANVIVEX_HCNVersion:
                    return Recodes.LANVIVEX.RecodeHCNVerson_LANVIVEX();

                case (int)HL7RecodeEnum.RecodeDeathIndicator_A08:
                    return Recodes.General.RecodeDeathIndicator();

                // This Fennetro rule is the only case that calls RecodeCPI_MotherChart.
                case (int)HL7RecodeEnum.RecodeCPINumber_Fennetro:
                    return Recodes.Fennetro.RecodeCPI_MotherChart();

                case (int)HL7RecodeEnum.RecodeFirstPartByDelimiter_Ampersand:
                    // '&' is the standard HL7 v2 subcomponent separator, so the split here happens
                    // at subcomponent boundaries.
                    return Recodes.General.RecodeFirstPartByDelimiter('&');

                case (int)HL7RecodeEnum.RecodeAboriginalStatus_LANVIVEX:
                    return Recodes.LANVIVEX.RecodeAboriginalStatus_LANVIVEX();

                case (int)HL7RecodeEnum.RightFiveExclude:
                    // Uses the same width as RightFive plus a second argument of 2. What the 2
                    // does is decided inside RightExclude.
                    return Recodes.General.RightExclude(5, 2);

                case (int)HL7RecodeEnum.RightSevenExclude:
                    // Width 7 with the same second argument of 2 as RightFiveExclude.
                    return Recodes.General.RightExclude(7, 2);

                // JALRARO supplies this primary-address rule and, near the end, RecodeProgramType
                // for RecodeCHRestoration_JALRARO.
                case (int)HL7RecodeEnum.JALRARO_RecodePrimaryAddress:
                    return Recodes.JALRARO.RecodePrimaryAddress();

                // The MeldaNo settings run from here to MeldaNo_Recode_ContactType_Doctor, and
                // each calls its own MeldaNo method.
                case (int)HL7RecodeEnum.MeldaNo_Birthplace:
                    return Recodes.MeldaNo.RecodeBirthplace();

                case (int)HL7RecodeEnum.MeldaNo_GetInstitution:
                    return Recodes.MeldaNo.GetInstitution();

                case (int)HL7RecodeEnum.MeldaNo_GetMISCode:
                    return Recodes.MeldaNo.GetMISCode();

                case (int)HL7RecodeEnum.MeldaNo_RecodeDeathDate:
                    return Recodes.MeldaNo.RecodeDeathDate();

                case (int)HL7RecodeEnum.MeldaNo_RecodeEncounterNumberDAD:
                    return Recodes.MeldaNo.RecodeEncunterNumberNACRS();

                case (int)HL7RecodeEnum.MeldaNo_RecodeRegisterNumberNACRS:
                    return Recodes.MeldaNo.RecodeRegisterNumber();

                case (int)HL7RecodeEnum.MeldaNo_RecodeBasicOption1:
                    return Recodes.MeldaNo.RecodeBasicOption1();

                case (int)HL7RecodeEnum.MeldaNo_RecodeChiefComplain:
                    return Recodes.MeldaNo.RecodeChiefComplain();

                case (int)HL7RecodeEnum.MeldaNo_RecodeResp:
                    return Recodes.MeldaNo.RecodeRESP();

                case (int)HL7RecodeEnum.MeldaNo_RecodeAdmitAmbulance:
                    return Recodes.MeldaNo.RecodeAdmitAmbulance();

                case (int)HL7RecodeEnum.MeldaNo_Recode_ArrivalMode:
                    return Recodes.MeldaNo.RecodeArrivalMode();

                case (int)HL7RecodeEnum.MeldaNo_Recode_DispositionCode_NACRS:
                    return Recodes.MeldaNo.RecodeDispositionCode_NACRS();

                case (int)HL7RecodeEnum.MeldaNo_Recode_DoctorName:
                    return Recodes.MeldaNo.RecodeDoctorName();

                case (int)HL7RecodeEnum.MeldaNo_Recode_ContactType_Doctor:
                    return Recodes.MeldaNo.RecodeContactType_Doctor();

                // TorbeRo and Mitator each have a method named RecodeRegisterNumber. The class
                // named in the return decides which one runs.
                case (int)HL7RecodeEnum.TorbeRo_RecodeRegisterNumber:
                    return Recodes.TorbeRo.RecodeRegisterNumber();

                case (int)HL7RecodeEnum.Mitator_RecodeRegisterNumber:
                    return Recodes.Mitator.RecodeRegisterNumber();

                // SydaNo's third setting, SydaNo_RegisterNumber, sits near the end of the switch.
                // Case order does not change which rule is built.
                case (int)HL7RecodeEnum.SydaNo_RecodeAA3:
                    return Recodes.SydaNo.RecodeAA3();

                case (int)HL7RecodeEnum.SydaNo_ChartNumber:
                    return Recodes.SydaNo.ChartNumber();

                // Norberen's card-number and postal-code rules are its own methods, separate from
                // the General and Lanralix ones.
                case (int)HL7RecodeEnum.Norberen_HCN:
                    return Recodes.Norberen.RecodeHCN();

                case (int)HL7RecodeEnum.Norberen_PostalCode:
                    return Recodes.Norberen.RecodePostalCode();

                case (int)HL7RecodeEnum.Norberen_OBX:
                    // The date and time for one event read the same OBX code, here "DECTOADMIT".
                    // When a code changes, its paired date or time case must change with it, or
                    // the date and time will come from different observations. The same pairing
                    // holds for every GetOBXDate_3_5 / GetOBXTimeSubstring_3_5 pair below.
                    return Recodes.OBX.GetOBXDate_3_5("DECTOADMIT");

                case (int)HL7RecodeEnum.Norberen_OBXTime:
                    return Recodes.OBX.GetOBXTimeSubstring_3_5("DECTOADMIT");

                // Each OBX code passed to GetOBXDate_3_5 appears exactly twice in this switch,
                // once in a date case and once in the matching time case.
                case (int)HL7RecodeEnum.Norberen_DatePatientLeft:
                    return Recodes.OBX.GetOBXDate_3_5("PHYSDISDTIM");

                case (int)HL7RecodeEnum.Norberen_TimePatientLeft:
                    return Recodes.OBX.GetOBXTimeSubstring_3_5("PHYSDISDTIM");

                case (int)HL7RecodeEnum.Norberen_AmbulanceArrivalDate:
                    return Recodes.OBX.GetOBXDate_3_5("AMBARRDAT");

                case (int)HL7RecodeEnum.Norberen_AmbulanceArrivalTime:
                    return Recodes.OBX.GetOBXTimeSubstring_3_5("AMBARRDAT");

                case (int)HL7RecodeEnum.Norberen_AmbulanceTransferDate:
                    // Unlike the neighbouring Norberen date/time pairs, the ambulance transfer
                    // pair goes through Norberen's own rules rather than a fixed OBX code.
                    return Recodes.Norberen.RecodeAmbulanceTransferDate();

                case (int)HL7RecodeEnum.Norberen_AmbulanceTransferTime:
                    return Recodes.Norberen.RecodeAmbulanceTransferTime();

                // "ACCESSPHC" is the only code here used with GetOBXValue_3_5, and it has no
                // paired time case.
                case (int)HL7RecodeEnum.Norberen_GetOBXValue:
                    // Returns the OBX value for "ACCESSPHC" as it stands, with no date or time
                    // split.
                    return Recodes.OBX.GetOBXValue_3_5("ACCESSPHC");

                case (int)HL7RecodeEnum.Norberen_NonPhysicianAssessmentDate:
                    return Recodes.OBX.GetOBXDate_3_5("NONPHYASS_DT");

                case (int)HL7RecodeEnum.Norberen_NonPhysicianAssessmentTime:
                    return Recodes.OBX.GetOBXTimeSubstring_3_5("NONPHYASS_DT");

                case (int)HL7RecodeEnum.Norberen_PhysicianAssessmentDate:
                    return Recodes.OBX.GetOBXDate_3_5("PHYASS_DT_TM");

                case (int)HL7RecodeEnum.Norberen_PhysicianAssessmentTime:
                    return Recodes.OBX.GetOBXTimeSubstring_3_5("PHYASS_DT_TM");

                case (int)HL7RecodeEnum.Norberen_CDUArrivalDate:
                    return Recodes.OBX.GetOBXDate_3_5("CDUINDTTM");

                case (int)HL7RecodeEnum.Norberen_CDUArrivalTime:
                    return Recodes.OBX.GetOBXTimeSubstring_3_5("CDUINDTTM");

                case (int)HL7RecodeEnum.Norberen_CDUOutDate:
                    return Recodes.OBX.GetOBXDate_3_5("CDUOUTDTTM");

                case (int)HL7RecodeEnum.Norberen_CDUOutTime:
                    return Recodes.OBX.GetOBXTimeSubstring_3_5("CDUOUTDTTM");

                // Norberen's UDText1 rule is its own method, apart from the OBX-based Norberen
                // cases above.
                case (int)HL7RecodeEnum.Norberen_UDText1:
                    return Recodes.Norberen.RecodeUDText1();

                // The SytaNix settings are served by the PrivoLix class. The enum prefix does not
                // match the class name, so a search by either name alone misses the other.
                case (int)HL7RecodeEnum.Recode_AdmitDate_SytaNix:
                    return Recodes.PrivoLix.RecodeAdmitDate();

                case (int)HL7RecodeEnum.Recode_AdmitTime_SytaNix:
                    return Recodes.PrivoLix.RecodeAdmitTime();

                case (int)HL7RecodeEnum.Recode_InstitutionNumber_SytaNix:
                    return Recodes.PrivoLix.RecodeIntitutionNumber();

                // PrivoLix has two register-number methods, ABS and Clinic, and each has its own
                // setting.
                case (int)HL7RecodeEnum.Recode_RegisterNumber_ABS_SytaNix:
                    return Recodes.PrivoLix.RecodeRegisterNumber_ABS();

                case (int)HL7RecodeEnum.Recode_RegisterNumber_Clinic_SytaNix:
                    return Recodes.PrivoLix.RecodeRegisterNumber_Clinic();

                case (int)HL7RecodeEnum.Recode_PatientClass_SytaNix:
                    return Recodes.PrivoLix.RecodePatientClass();

                // Dalronix's nurse-unit rule is separate from its institution and MIS code rules
                // above.
                case (int)HL7RecodeEnum.Dalronix_GetNurseUnit:
                    return Recodes.Dalronix.GetNurseUnit();

                case (int)HL7RecodeEnum.Lanralix_NewbornChartNumber:
                    return Recodes.Lanralix.NewbornChartNumber();

                // WelvaVio supplies the institution number here and the composed chart-number rule
                // next.
                case (int)HL7RecodeEnum.WelvaVio_InstitutionNumber:
                    return Recodes.WelvaVio.InstitutionNumber();

                // As in the JalmeVex case, only the outer WelvaVio rule reaches Create and gets
                // the id.
                case (int)HL7RecodeEnum.WelvaVio_ChartNumber:
                    // Built around General.ChartNumber, in the same way as
                    // RecodeJalmeVexChartPrefix.
                    return Recodes.WelvaVio.RecodeChartNumber(Recodes.General.ChartNumber());

                // The AltaZa settings cover contact name, contact type, other contact and register
                // number, each with its own method.
                case (int)HL7RecodeEnum.AltaZa_ContactName:
                    return Recodes.AltaZa.GetContactName_AltaZa();

                case (int)HL7RecodeEnum.AltaZa_ContactType:
                    return Recodes.AltaZa.GetContactType_AltaZa();

                case (int)HL7RecodeEnum.AltaZa_OtherContact:
                    return Recodes.AltaZa.GetOtherContact_AltaZa();

                case (int)HL7RecodeEnum.AltaZa_RecodeRegisterNumber:
                    return Recodes.AltaZa.RecodeRegisterNumber();

                // These General card-number and version rules are separate from General's
                // NoSeparator variants for HCN2 and HCNVersion2.
                case (int)HL7RecodeEnum.RecodeHealthCareNumber:
                    return Recodes.General.RecodeHealthCareNumber();

                case (int)HL7RecodeEnum.RecodeHCNVersion:
                    return Recodes.General.RecodeHCNVersion();

                // The enum name records the 1/2 yes-no encoding. Which event gives which value is
                // decided in Lorsanix.YesNoByEvent.
                case (int)HL7RecodeEnum.Yes1No2ByEvent:
                    return Recodes.Lorsanix.YesNoByEvent();

                // Mitator's EM contact-type rule is separate from the General rule chosen by the
                // EM setting.
                case (int)HL7RecodeEnum.Mitator_ContactTypeEM:
                    return Recodes.Mitator.RecodeContactTypeEM();

                // Project065 has its own setting, apart from the 21 question settings that follow.
                case (int)HL7RecodeEnum.Mitator_Project065:
                    return Recodes.Mitator.RecodeProject065();

                // Each of the 21 questions has its own enum member, case and method. Adding a
                // question takes all three.
                case (int)HL7RecodeEnum.Mitator_Project065_Question_01:
                    return Recodes.Mitator.RecodeProject065_Question_01();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_02:
                    return Recodes.Mitator.RecodeProject065_Question_02();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_03:
                    return Recodes.Mitator.RecodeProject065_Question_03();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_04:
                    return Recodes.Mitator.RecodeProject065_Question_04();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_05:
                    return Recodes.Mitator.RecodeProject065_Question_05();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_06:
                    return Recodes.Mitator.RecodeProject065_Question_06();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_07:
                    return Recodes.Mitator.RecodeProject065_Question_07();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_08:
                    return Recodes.Mitator.RecodeProject065_Question_08();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_09:
                    return Recodes.Mitator.RecodeProject065_Question_09();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_10:
                    return Recodes.Mitator.RecodeProject065_Question_10();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_11:
                    return Recodes.Mitator.RecodeProject065_Question_11();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_12:
                    return Recodes.Mitator.RecodeProject065_Question_12();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_13:
                    return Recodes.Mitator.RecodeProject065_Question_13();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_14:
                    return Recodes.Mitator.RecodeProject065_Question_14();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_15:
                    return Recodes.Mitator.RecodeProject065_Question_15();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_16:
                    return Recodes.Mitator.RecodeProject065_Question_16();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_17:
                    return Recodes.Mitator.RecodeProject065_Question_17();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_18:
                    return Recodes.Mitator.RecodeProject065_Question_18();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_19:
                    return Recodes.Mitator.RecodeProject065_Question_19();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_20:
                    return Recodes.Mitator.RecodeProject065_Question_20();

                case (int)HL7RecodeEnum.Mitator_Project065_Question_21:
                    return Recodes.Mitator.RecodeProject065_Question_21();

                // Mitator's primary address, address type and maiden name settings each call their
                // own method.
                case (int)HL7RecodeEnum.Mitator_PrimaryAddress:
                    return Recodes.Mitator.RecodePrimaryAddress();

                case (int)HL7RecodeEnum.Mitator_AddressTypePrimary:
                    return Recodes.Mitator.RecodeAddressTypePrimary();

                case (int)HL7RecodeEnum.Mitator_RMaidenName:
                    return Recodes.Mitator.RecodeMaidenName();

                // Providence supplies only the version rule and HCNProvince_ON. The province value
                // is fixed in the method name, not passed as an argument.
                case (int)HL7RecodeEnum.Providence_HCNVersion:
                    return Recodes.Providence.HCNVersion();

                // Sydavik supplies register number, discharge date, discharge time and the SCU
                // setting further down, each through its own method.
                case (int)HL7RecodeEnum.RecodeRegisterNumberSydavik:
                    return Recodes.Sydavik.RegisterNumberSydavik();

                case (int)HL7RecodeEnum.DischargeDateSydavik:
                    return Recodes.Sydavik.DischargeDateSydavik();

                case (int)HL7RecodeEnum.DischargeTimeSydavik:
                    return Recodes.Sydavik.DischargeTimeSydavik();

                case (int)HL7RecodeEnum.Providence_HCNProvince_ON:
                    return Recodes.Providence.HCNProvince_ON();

                // Obvenex supplies the UD note, the ambulance care-transfer pair, the card-number
                // province and a primary-address setting.
                case (int)HL7RecodeEnum.Obvenex_GetUDNote:
                    return Recodes.Obvenex.RecodeUDNote();

                case (int)HL7RecodeEnum.Obvenex_OBXAmbulanceCareTransfer:
                    // Obvenex's ambulance care-transfer pair reads the OBX observation
                    // "AMBTSFCAREDA". Norberen's ambulance transfer date and time use their own
                    // Norberen rules instead.
                    return Recodes.OBX.GetOBXDate_3_5("AMBTSFCAREDA");

                case (int)HL7RecodeEnum.Obvenex_OBXAmbulanceCareTime:
                    return Recodes.OBX.GetOBXTimeSubstring_3_5("AMBTSFCAREDA");

                // Card-number province settings include RecodeHCNProvinceGALNEVIK,
                // ELRINO_GetHCNProvince, LANVIVEX_HCNPronvince, Providence_HCNProvince_ON and this
                // Obvenex rule. Each is a separate method.
                case (int)HL7RecodeEnum.Obvenex_HCNProvince:
                    return Recodes.Obvenex.HCNProvince();

                case (int)HL7RecodeEnum.ChartNumberRemoveFirstTwoChar:
                    return Recodes.General.ChartNumberRemoveFirstTwoCharacters();

                case (int)HL7RecodeEnum.RecodeCHRestoration_JALRARO:
                    return Recodes.JALRARO.RecodeProgramType();

                case (int)HL7RecodeEnum.RecodeSCUistoration_Sydavik:
                    return Recodes.Sydavik.SCUNumberNumberSydavik();

                case (int)HL7RecodeEnum.Obvenex_PrimaryAddress:
                    return Recodes.Obvenex.RecodeAddressTypePrimary();

                // QuameRix has three settings here: clinic flag, MIS code and register number.
                case (int)HL7RecodeEnum.QuameRix_IsClinic:
                    return Recodes.QuameRix.RecodeIsClinic();

                case (int)HL7RecodeEnum.QuameRix_MISCode:
                    return Recodes.QuameRix.RecodeMISCode();

                case (int)HL7RecodeEnum.QuameRix_RegisterNumber:
                    return Recodes.QuameRix.RecodeRegisterNumber();

                // The IFHA settings are served by the ELRINO class.
                case (int)HL7RecodeEnum.IFHA_Project998:
                    return Recodes.ELRINO.Project_998();

                // The number 998 appears both in these ELRINO project method names and as the
                // DefaultTo998 default value. Nothing in this switch ties the two together.
                case (int)HL7RecodeEnum.IFHA_Project998_Question1:
                    return Recodes.ELRINO.Project_998_Question1();

                case (int)HL7RecodeEnum.SydaNo_RegisterNumber:
                    return Recodes.SydaNo.RecodeRegisterNumber();

                // ZalriRo supplies only this family-provider setting.
                case (int)HL7RecodeEnum.ZalriRo_FamilyProvider:
                    return Recodes.ZalriRo.FamilyProvider();

                // Any number without a case lands here, including an HL7RecodeEnum member that was
                // added to the enum but not to this switch. The caller then gets null rather than
                // an error, so a missing case only shows up when the field is left unconverted.
                default:
                    return null;
            }
        }
    }
}
