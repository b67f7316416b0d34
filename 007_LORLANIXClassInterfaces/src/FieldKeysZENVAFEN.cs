/*
 * Gives each ZENVAFEN abstract field a constant string key made of FK followed by six digits. The
 * class holds only these values and has no state or behaviour. Declaration order does not always
 * follow numeric order, and the numbering skips values inside and between groups. A new key must
 * therefore be checked against every existing value, because the compiler accepts two constants
 * with the same string. The repeating generic fields (Date, Time, LookUp, Number, Text, Note)
 * follow a fixed arithmetic layout, described beside each block, from which any key can be worked
 * out.
 */
namespace LORLANIX.ClassInterfaces;

/// <summary>
/// Field keys for ZENVAFEN abstracts. Every value must stay unique within the class, or two fields would
/// share one key. These are consts, so they are compiled into callers, and changing a value
/// requires rebuilding every assembly that uses them. The third and fourth digits group the keys:
/// 4000xx for record and visit header, 4001xx for patient, 4002xx for diagnosis, 4003xx for
/// staging, and so on.
/// </summary>
public static class FieldKeysZENVAFEN
{
    /// <summary>
    /// The first record and visit header keys run from FK400001 to FK400007 in declaration order.
    /// The next header keys resume at FK400012.
    /// </summary>
    public const string RecordID = "FK400001";
    public const string ModuleType = "FK400002";
    public const string ModuleID = "FK400003";
    public const string ModuleLink = "FK400004";
    public const string HiddenChartNumber = "FK400005";
    public const string VisitLinkID = "FK400006";
    public const string VisitDate = "FK400007";
    /// <summary>
    /// These four keys use a separate 4099xx range that counts down from FK409999. They are
    /// declared out of numeric order: 409997, 409996 and 409995 first, then 409999 on the last
    /// line.
    /// </summary>
    public const string IsAbstractProfile = "FK409997";
    public const string AbstractProfileName = "FK409996";
    public const string IsUserSave = "FK409995";
    public const string VisitDiagnosisCode = "FK409999";

    /// <summary>
    /// RegionalLink and HospitalLink continue the 4000xx header range at 12 and 13, leaving 8 to 11
    /// unassigned in this class.
    /// </summary>
    public const string RegionalLink = "FK400012";
    public const string HospitalLink = "FK400013";

    /// <summary>
    /// Chart and interface keys take 20 to 22, then 25, then 31 to 38. The numbers between them are
    /// not assigned in this class, so the next free value cannot be found by adding one to the
    /// previous line.
    /// </summary>
    public const string ChartNumber = "FK400020";
    public const string VolumeID = "FK400021";
    public const string RegisterNumber = "FK400022";
    public const string FixChartNumber = "FK400025";
    public const string UserCode = "FK400031";
    public const string UserDescription = "FK400032";
    public const string RegionalPatientID = "FK400033";
    public const string UniversalEpisodeIdentifie = "FK400034";
    public const string HospitalAccountRecord = "FK400035";
    public const string InterfaceDate = "FK400036";
    public const string InterfaceTime = "FK400037";
    public const string InterfaceCoder = "FK400038";

    /// <summary>
    /// Patient keys start at FK400102, not 400101, and run up to FK400120. The only skipped numbers
    /// are 107 and 108, which no constant here uses.
    /// </summary>
    public const string LastName = "FK400102";
    public const string MiddleName = "FK400103";
    public const string FirstName = "FK400104";
    public const string MaidenName = "FK400105";
    public const string Gender = "FK400106";
    public const string BirthDate = "FK400109";
    public const string DeathIndicator = "FK400110";
    public const string DeathDate = "FK400111";
    public const string City = "FK400112";
    public const string Province = "FK400113";
    public const string Country = "FK400114";
    public const string PostalCode = "FK400115";
    public const string ResidenceCode = "FK400116";
    public const string HCNProvince = "FK400117";
    public const string HealthCareNumber = "FK400118";
    public const string HCNVersion = "FK400119";
    public const string ResponsibleForPayment = "FK400120";


    /// <summary>
    /// Diagnosis keys run contiguously from FK400202 to FK400224, in the same order as they are
    /// declared.
    /// </summary>
    public const string RegistrationDate = "FK400202";
    public const string InstitutionNumber = "FK400203";
    public const string DiseaseSequenceNum = "FK400204";
    public const string ReportingMonth = "FK400205";
    public const string CoderNumber = "FK400206";
    public const string DiagHospitalNumber = "FK400207";
    public const string DiagHospitalChartNum = "FK400208";
    public const string InitalDiagDate = "FK400209";
    public const string DiagAgeNumber = "FK400210";
    public const string DiagAgeCode = "FK400211";
    public const string DurationInitDiag = "FK400212";
    public const string DurationDiseaseReg = "FK400213";
    public const string BasisDiag = "FK400214";
    public const string FirstSurgTreatFlag = "FK400215";
    public const string FirstSurgTreatDate = "FK400216";
    public const string DiagnosisVersion = "FK400217";
    public const string DiagnosisCode = "FK400218";
    public const string TopographyCode = "FK400219";
    public const string TopoMorphVersion = "FK400220";
    public const string MorphologyCodeO2 = "FK400221";
    public const string MorphologyCodeO3 = "FK400222";
    public const string Laterality = "FK400223";
    public const string AnalyticFlag = "FK400224";


    /// <summary>
    /// The staging keys are not declared in numeric order. Each _T_S and _N_S key sits beside its
    /// unsuffixed partner but takes a number after 323. For example, ClinicalStageDiag_T is 400305
    /// and ClinicalStageDiag_T_S is 400324. The clinical _T_S and _N_S pair is 324 and 325, and the
    /// pathological pair is 326 and 327.
    /// </summary>
    public const string StagingVersion = "FK400302";
    public const string ClinicalStageChapterDiag = "FK400303";
    public const string ClinicalStageDiag = "FK400304";
    public const string ClinicalStageDiag_T = "FK400305";
    public const string ClinicalStageDiag_T_S = "FK400324";
    public const string ClinicalStageDiag_N = "FK400306";
    public const string ClinicalStageDiag_N_S = "FK400325";
    public const string ClinicalStageDiag_M = "FK400307";
    public const string PathStageChapterDiag = "FK400308";
    public const string PathStageDiag = "FK400309";
    public const string PathStageDiag_T = "FK400310";
    public const string PathStageDiag_T_S = "FK400326";
    public const string PathStageDiag_N = "FK400311";
    public const string PathStageDiag_N_S = "FK400327";
    public const string PathStageDiag_M = "FK400312";
    /// <summary>
    /// Post-therapy keys occupy 328 to 334. The chapter key is declared first but holds the highest
    /// number, 400334, and the stage, T, T_S, N, N_S and M keys follow at 328 to 333.
    /// </summary>
    public const string PostTherapyStageChapter = "FK400334";
    public const string PostTherapyStage = "FK400328";
    public const string PostTherapyStage_T = "FK400329";
    public const string PostTherapyStage_T_S = "FK400330";
    public const string PostTherapyStage_N = "FK400331";
    public const string PostTherapyStage_N_S = "FK400332";
    public const string PostTherapyStage_M = "FK400333";
    /// <summary>
    /// Extent-of-disease keys resume at 313 to 320, and the last three staging keys continue at 321
    /// to 323. Scanning only the lines just above would therefore miss numbers already in use.
    /// </summary>
    public const string ExtentDisease_cTNM = "FK400313";
    public const string ExtentDisease_cT = "FK400314";
    public const string ExtentDisease_cN = "FK400315";
    public const string ExtentDisease_cM = "FK400316";
    public const string ExtentDisease_pTNM = "FK400317";
    public const string ExtentDisease_pT = "FK400318";
    public const string ExtentDisease_pN = "FK400319";
    public const string ExtentDisease_pM = "FK400320";
    public const string StagingComplete = "FK400321";
    public const string SourceStagingInfo = "FK400322";
    public const string PhysicianCompletedForm = "FK400323";

    /// <summary>
    /// Keys 402 to 417 run contiguously. SiteSpecificFactorN is 400411 + N, so factor 4 is 400411 +
    /// 4 = FK400415.
    /// </summary>
    public const string Version = "FK400402";
    public const string TumourSize = "FK400403";
    public const string Extension = "FK400404";
    public const string TumourExtensionEvaluation = "FK400405";
    public const string LymphNodes = "FK400406";
    public const string RegionNodeEvaluation = "FK400407";
    public const string RegionNodePositive = "FK400408";
    public const string RegionNodeExamined = "FK400409";
    public const string MetastasesDiagnosis = "FK400410";
    public const string MetastasesEvaluation = "FK400411";
    public const string SiteSpecificFactor1 = "FK400412";
    public const string SiteSpecificFactor2 = "FK400413";
    public const string SiteSpecificFactor3 = "FK400414";
    public const string SiteSpecificFactor4 = "FK400415";
    public const string SiteSpecificFactor5 = "FK400416";
    public const string SiteSpecificFactor6 = "FK400417";


    /// <summary>
    /// Referral keys come in pairs from 502 to 525. Each RefDate key takes the even number and its
    /// matching Duration key the next odd number. For example, PalliativeRefDate is 400510 and
    /// DurationPalliativeCare is 400511.
    /// </summary>
    public const string MedicalOncologistRefDate = "FK400502";
    public const string DurationMedicalOncologist = "FK400503";
    public const string RadiationOncologistRefDate = "FK400504";
    public const string DurationRadiationOncologist = "FK400505";
    public const string SurgicalOncologistRefDate = "FK400506";
    public const string DurationSurgicalOncologist = "FK400507";
    public const string SupportCareRefDate = "FK400508";
    public const string DurationSupportCare = "FK400509";
    public const string PalliativeRefDate = "FK400510";
    public const string DurationPalliativeCare = "FK400511";
    public const string SocialWorkCareRefDate = "FK400512";
    public const string DurationSocialWorkCare = "FK400513";
    public const string NutritionalRefDate = "FK400514";
    public const string DurationNutritional = "FK400515";
    public const string PhysiotherapyRefDate = "FK400516";
    public const string DurationPhysiotherapy = "FK400517";
    public const string PsychiatryRefDate = "FK400518";
    public const string DurationPsychiatry = "FK400519";
    public const string PsychologyRefDate = "FK400520";
    public const string DurationPsychology = "FK400521";
    public const string OccupationalRefDate = "FK400522";
    public const string DurationOccupational = "FK400523";
    public const string SpeechRefDate = "FK400524";
    public const string DurationSpeech = "FK400525";


    /// <summary>
    /// Keys 602 to 610 run contiguously in declaration order, starting at 02 like the other
    /// hundred-groups.
    /// </summary>
    public const string HCPCount = "FK400602";
    public const string HCPOccurrence = "FK400603";
    public const string HCPNumber = "FK400604";
    public const string HCPLastName = "FK400605";
    public const string HCPFirstName = "FK400606";
    public const string HCPSpecialtyCode = "FK400607";
    public const string HCPStatus = "FK400608";
    public const string HCPProgramCode = "FK400609";
    public const string HCPHostNumber = "FK400610";

    /// <summary>
    /// Discharge keys run contiguously from 702 to 706.
    /// </summary>
    public const string DischargeDate = "FK400702";
    public const string DispositionCode = "FK400703";
    public const string DischargeAge = "FK400704";
    public const string DischargeAgeCode = "FK400705";
    public const string DurationInMonths = "FK400706";


    /// <summary>
    /// Status keys span 802 to 813, with 806 and 809 not assigned in this class.
    /// </summary>
    public const string IsValid = "FK400802";
    public const string IsComplete = "FK400803";
    public const string IsFileCreate = "FK400804";
    public const string IsFileCorrect = "FK400805";
    public const string CompleteRecord = "FK400807";
    public const string FileCreateDate = "FK400808";
    public const string CCRegFileCoder = "FK400810";
    public const string InputDate = "FK400811";
    public const string InputTime = "FK400812";
    public const string IsDelete = "FK400813";


    /// <summary>
    /// Generic fields 1 to 5 share the 4110xx block. Each field type takes five consecutive numbers
    /// starting at 02, in the order Date, Time, LookUp, Number, Text, Note. With type index t (Date
    /// 0 through Note 5) and field n, the key is 411002 + 5t + (n - 1). For example, Number3 is
    /// 411002 + 15 + 2 = 411019.
    /// </summary>
    public const string Date1 = "FK411002";
    public const string Date2 = "FK411003";
    public const string Date3 = "FK411004";
    public const string Date4 = "FK411005";
    public const string Date5 = "FK411006";


    /// <summary>
    /// Time is type index 1, so Time1 to Time5 take 007 to 011.
    /// </summary>
    public const string Time1 = "FK411007";
    public const string Time2 = "FK411008";
    public const string Time3 = "FK411009";
    public const string Time4 = "FK411010";
    public const string Time5 = "FK411011";


    /// <summary>
    /// LookUp is type index 2, so LookUp1 to LookUp5 take 012 to 016.
    /// </summary>
    public const string LookUp1 = "FK411012";
    public const string LookUp2 = "FK411013";
    public const string LookUp3 = "FK411014";
    public const string LookUp4 = "FK411015";
    public const string LookUp5 = "FK411016";


    /// <summary>
    /// Number is type index 3, so Number1 to Number5 take 017 to 021.
    /// </summary>
    public const string Number1 = "FK411017";
    public const string Number2 = "FK411018";
    public const string Number3 = "FK411019";
    public const string Number4 = "FK411020";
    public const string Number5 = "FK411021";


    /// <summary>
    /// Text is type index 4, so Text1 to Text5 take 022 to 026.
    /// </summary>
    public const string Text1 = "FK411022";
    public const string Text2 = "FK411023";
    public const string Text3 = "FK411024";
    public const string Text4 = "FK411025";
    public const string Text5 = "FK411026";


    /// <summary>
    /// Note is type index 5, so Note1 to Note5 take 027 to 031, which ends the first half of the
    /// block.
    /// </summary>
    public const string Note1 = "FK411027";
    public const string Note2 = "FK411028";
    public const string Note3 = "FK411029";
    public const string Note4 = "FK411030";
    public const string Note5 = "FK411031";


    /// <summary>
    /// Fields 6 to 10 reuse the same layout 50 higher in the 4110xx block, starting at 411052. For
    /// example, Time7 is 411052 + 5 × 1 + 1 = 411058, and Note10 ends the block at 411081.
    /// </summary>
    public const string Date6 = "FK411052";
    public const string Date7 = "FK411053";
    public const string Date8 = "FK411054";
    public const string Date9 = "FK411055";
    public const string Date10 = "FK411056";
    public const string Time6 = "FK411057";
    public const string Time7 = "FK411058";
    public const string Time8 = "FK411059";
    public const string Time9 = "FK411060";
    public const string Time10 = "FK411061";
    public const string LookUp6 = "FK411062";
    public const string LookUp7 = "FK411063";
    public const string LookUp8 = "FK411064";
    public const string LookUp9 = "FK411065";
    public const string LookUp10 = "FK411066";
    public const string Number6 = "FK411067";
    public const string Number7 = "FK411068";
    public const string Number8 = "FK411069";
    public const string Number9 = "FK411070";
    public const string Number10 = "FK411071";
    public const string Text6 = "FK411072";
    public const string Text7 = "FK411073";
    public const string Text8 = "FK411074";
    public const string Text9 = "FK411075";
    public const string Text10 = "FK411076";
    public const string Note6 = "FK411077";
    public const string Note7 = "FK411078";
    public const string Note8 = "FK411079";
    public const string Note9 = "FK411080";
    public const string Note10 = "FK411081";

    /// <summary>
    /// Fields 11 to 15 repeat the layout of fields 1 to 5 in the 4120xx block, so each key is its
    /// 1-to-5 counterpart plus 1000. For example, Date11 is 411002 + 1000 = 412002.
    /// </summary>
    public const string Date11 = "FK412002";
    public const string Date12 = "FK412003";
    public const string Date13 = "FK412004";
    public const string Date14 = "FK412005";
    public const string Date15 = "FK412006";
    public const string Time11 = "FK412007";
    public const string Time12 = "FK412008";
    public const string Time13 = "FK412009";
    public const string Time14 = "FK412010";
    public const string Time15 = "FK412011";
    public const string LookUp11 = "FK412012";
    public const string LookUp12 = "FK412013";
    public const string LookUp13 = "FK412014";
    public const string LookUp14 = "FK412015";
    public const string LookUp15 = "FK412016";
    public const string Number11 = "FK412017";
    public const string Number12 = "FK412018";
    public const string Number13 = "FK412019";
    public const string Number14 = "FK412020";
    public const string Number15 = "FK412021";
    public const string Text11 = "FK412022";
    public const string Text12 = "FK412023";
    public const string Text13 = "FK412024";
    public const string Text14 = "FK412025";
    public const string Text15 = "FK412026";
    public const string Note11 = "FK412027";
    public const string Note12 = "FK412028";
    public const string Note13 = "FK412029";
    public const string Note14 = "FK412030";
    public const string Note15 = "FK412031";

    /// <summary>
    /// Fields 16 to 20 are fields 6 to 10 plus 1000. For example, Note18 is Note8 (411079) + 1000 =
    /// 412079.
    /// </summary>
    public const string Date16 = "FK412052";
    public const string Date17 = "FK412053";
    public const string Date18 = "FK412054";
    public const string Date19 = "FK412055";
    public const string Date20 = "FK412056";
    public const string Time16 = "FK412057";
    public const string Time17 = "FK412058";
    public const string Time18 = "FK412059";
    public const string Time19 = "FK412060";
    public const string Time20 = "FK412061";
    public const string LookUp16 = "FK412062";
    public const string LookUp17 = "FK412063";
    public const string LookUp18 = "FK412064";
    public const string LookUp19 = "FK412065";
    public const string LookUp20 = "FK412066";
    public const string Number16 = "FK412067";
    public const string Number17 = "FK412068";
    public const string Number18 = "FK412069";
    public const string Number19 = "FK412070";
    public const string Number20 = "FK412071";
    public const string Text16 = "FK412072";
    public const string Text17 = "FK412073";
    public const string Text18 = "FK412074";
    public const string Text19 = "FK412075";
    public const string Text20 = "FK412076";
    public const string Note16 = "FK412077";
    public const string Note17 = "FK412078";
    public const string Note18 = "FK412079";
    public const string Note19 = "FK412080";
    public const string Note20 = "FK412081";

    /// <summary>
    /// Fields 21 to 25 are fields 1 to 5 plus 2000, in the 4130xx block. For example, Text24 is
    /// Text4 (411025) + 2000 = 413025. No 4130xx key here goes above 413031, because this block has
    /// no second half.
    /// </summary>
    public const string Date21 = "FK413002";
    public const string Date22 = "FK413003";
    public const string Date23 = "FK413004";
    public const string Date24 = "FK413005";
    public const string Date25 = "FK413006";
    public const string Time21 = "FK413007";
    public const string Time22 = "FK413008";
    public const string Time23 = "FK413009";
    public const string Time24 = "FK413010";
    public const string Time25 = "FK413011";
    public const string LookUp21 = "FK413012";
    public const string LookUp22 = "FK413013";
    public const string LookUp23 = "FK413014";
    public const string LookUp24 = "FK413015";
    public const string LookUp25 = "FK413016";
    public const string Number21 = "FK413017";
    public const string Number22 = "FK413018";
    public const string Number23 = "FK413019";
    public const string Number24 = "FK413020";
    public const string Number25 = "FK413021";
    public const string Text21 = "FK413022";
    public const string Text22 = "FK413023";
    public const string Text23 = "FK413024";
    public const string Text24 = "FK413025";
    public const string Text25 = "FK413026";
    public const string Note21 = "FK413027";
    public const string Note22 = "FK413028";
    public const string Note23 = "FK413029";
    public const string Note24 = "FK413030";
    public const string Note25 = "FK413031";



    /// <summary>
    /// LookUp26 to LookUp50 are the only keys in the 4140xx block and run contiguously, with
    /// LookUpN = 414000 + (N - 24). LookUp26 is 414002 and LookUp50 is 414026. No other field type
    /// continues past 25 in this class.
    /// </summary>
    public const string LookUp26 = "FK414002";
    public const string LookUp27 = "FK414003";
    public const string LookUp28 = "FK414004";
    public const string LookUp29 = "FK414005";
    public const string LookUp30 = "FK414006";
    public const string LookUp31 = "FK414007";
    public const string LookUp32 = "FK414008";
    public const string LookUp33 = "FK414009";
    public const string LookUp34 = "FK414010";
    public const string LookUp35 = "FK414011";
    public const string LookUp36 = "FK414012";
    public const string LookUp37 = "FK414013";
    public const string LookUp38 = "FK414014";
    public const string LookUp39 = "FK414015";
    public const string LookUp40 = "FK414016";
    public const string LookUp41 = "FK414017";
    public const string LookUp42 = "FK414018";
    public const string LookUp43 = "FK414019";
    public const string LookUp44 = "FK414020";
    public const string LookUp45 = "FK414021";
    public const string LookUp46 = "FK414022";
    public const string LookUp47 = "FK414023";
    public const string LookUp48 = "FK414024";
    public const string LookUp49 = "FK414025";
    public const string LookUp50 = "FK414026";
}
