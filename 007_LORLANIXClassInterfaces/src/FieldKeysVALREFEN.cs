/*
 * Defines a fixed catalogue of string keys, each written as FK10 followed by a two-digit group
 * number and a two-digit item number, for use wherever a field identifier string is wanted. The
 * class holds only compile-time constants, so there is no state, no setup and no order of calls;
 * callers read a key by its member name. Keys are laid out in numeric groups. Several groups reuse
 * the same item numbers or follow an arithmetic pattern, which the comments below trace so that
 * new keys can be placed without clashing.
 */
namespace LORLANIX.ClassInterfaces;

/// <summary>
/// Being static, the class cannot be instantiated or subclassed, and members are read as
/// FieldKeysVALREFEN.Name. Every member is a const, so the C# compiler copies its value into each
/// calling assembly at build time. Changing a value here therefore has no effect on dependents that
/// are already built until they are recompiled. Every value in the class is distinct, and any
/// lookup keyed by these strings depends on that, so a new key needs a value no other member uses.
/// Being constants, the keys can also serve as switch case labels and attribute arguments.
/// </summary>
public static class FieldKeysVALREFEN
{
	/// <summary>
	/// Group 00 starts here, and the item number is the last two digits, so RecordID is group 00,
	/// item 01. Items in this group are not contiguous: 08 is followed by 11, and 13 by 15. A key
	/// therefore cannot be found by adding one to its neighbour.
	/// </summary>
	public const string RecordID = "FK100001";
	public const string ModuleType = "FK100002";
	public const string ModuleID = "FK100003";
	public const string ModuleLink = "FK100004";
	public const string HiddenChartNumber = "FK100005";
	public const string LinkID = "FK100006";
	public const string VisitDate = "FK100007";
	public const string VisitTime = "FK100008";
	/// <summary>
	/// IsAbstractProfile and AbstractProfileName take items 11 and 12, and IsUserSave takes 13,
	/// leaving a gap after VisitTime at 08.
	/// </summary>
	public const string IsAbstractProfile = "FK100011";
	public const string AbstractProfileName = "FK100012";
	public const string IsUserSave = "FK100013";
	public const string HiddenOtherSystemMRN = "FK100015";
	/// <summary>
	/// VisitDiagnosisCode stays in group 00 but at item 99, the highest two-digit item, well apart
	/// from the other group 00 keys.
	/// </summary>
	public const string VisitDiagnosisCode = "FK100099";
	/// <summary>
	/// Group 01 begins at item 02 and runs without gaps to item 31 at InterfaceCoder; no key in the
	/// class uses item 01 of this group.
	/// </summary>
	public const string RegionalLink = "FK100102";
	public const string HospitalLink = "FK100103";
	public const string InstitutionNumber = "FK100104";
	public const string AssessmentType = "FK100105";
	public const string ProgramType = "FK100106";
	public const string ChartNumber = "FK100107";
	public const string FixChartNumber = "FK100108";
	public const string VolumeID = "FK100109";
	public const string HealthCareNumber = "FK100110";
	public const string HCNVersion = "FK100111";
	public const string HCNProvince = "FK100112";
	public const string SiteNumber = "FK100113";
	public const string EncounterNumber = "FK100114";
	public const string RegisterNumber = "FK100115";
	public const string SecondChartRegisterNumber = "FK100116";
	public const string MISCode = "FK100117";
	public const string VisitNurseArea = "FK100118";
	public const string AttendingPhysician = "FK100119";
	public const string ReferringProvider = "FK100120";
	public const string SensitivityLevel = "FK100121";
	public const string CoderNumber = "FK100122";
	public const string NextAssessmentDate = "FK100123";
	public const string UserCode = "FK100124";
	public const string UserDescription = "FK100125";
	public const string RegionPatientID = "FK100126";
	public const string UniversalEpisodeIdentifier = "FK100127";
	public const string HospitalAccountRecord = "FK100128";
	/// <summary>
	/// InterfaceDate, InterfaceTime and InterfaceCoder sit at 29, 30 and 31, the same date, time,
	/// coder order that InputDate, InputTime and InputCoder follow at 05 to 07 of group 23.
	/// </summary>
	public const string InterfaceDate = "FK100129";
	public const string InterfaceTime = "FK100130";
	public const string InterfaceCoder = "FK100131";
	/// <summary>
	/// Group 02 runs from MaidenName at item 02 to AgeNumber at 22, with item 18 skipped between
	/// LivingSettingF at 17 and InformalSupport at 19.
	/// </summary>
	public const string MaidenName = "FK100202";
	public const string LastName = "FK100203";
	public const string MiddleName = "FK100204";
	public const string FirstName = "FK100205";
	public const string AboriginalStatus = "FK100206";
	public const string Gender = "FK100207";
	public const string BirthDate = "FK100208";
	public const string BirthDateEstimated = "FK100209";
	/// <summary>
	/// LanguageISO is item 10 and LanguageCode is item 20 of group 02, so the two language keys are
	/// not adjacent.
	/// </summary>
	public const string LanguageISO = "FK100210";
	public const string ResidenceCountry = "FK100211";
	public const string PostalCode = "FK100212";
	public const string Province = "FK100213";
	public const string ResidenceCode = "FK100214";
	/// <summary>
	/// The three LivingSetting keys end in A, D and F. The same three letters mark the parallel
	/// groups 03, 04 and 05, and again 06, 07 and 08, below.
	/// </summary>
	public const string LivingSettingA = "FK100215";
	public const string LivingSettingD = "FK100216";
	public const string LivingSettingF = "FK100217";
	public const string InformalSupport = "FK100219";
	public const string LanguageCode = "FK100220";
	public const string AgeCode = "FK100221";
	public const string AgeNumber = "FK100222";
	/// <summary>
	/// Groups 03, 04 and 05 share item numbers: a name stem has the same item in each, and the
	/// suffix letter picks the group. For example, LivingAloneA is FK100315, LivingAloneD is
	/// FK100415 and LivingAloneF is FK100515, all item 15.
	/// </summary>
	public const string LivingSpouseA = "FK100311";
	public const string LivingFamilyA = "FK100312";
	public const string LivingUnPaidA = "FK100313";
	public const string LivingPaidA = "FK100314";
	public const string LivingAloneA = "FK100315";
	public const string LivingHospitalA = "FK100316";
	public const string LivingOtherA = "FK100317";
	/// <summary>
	/// Group 04 has two more items than its A and F neighbours: LivingTempD at 18 and LivingAcuteD
	/// at 19 have no A or F counterpart.
	/// </summary>
	public const string LivingSpouseD = "FK100411";
	public const string LivingFamilyD = "FK100412";
	public const string LivingUnPaidD = "FK100413";
	public const string LivingPaidD = "FK100414";
	public const string LivingAloneD = "FK100415";
	public const string LivingHospitalD = "FK100416";
	public const string LivingOtherD = "FK100417";
	public const string LivingTempD = "FK100418";
	public const string LivingAcuteD = "FK100419";
	/// <summary>
	/// Group 05 mirrors group 03 item for item, from 11 to 17.
	/// </summary>
	public const string LivingSpouseF = "FK100511";
	public const string LivingFamilyF = "FK100512";
	public const string LivingUnPaidF = "FK100513";
	public const string LivingPaidF = "FK100514";
	public const string LivingAloneF = "FK100515";
	public const string LivingHospitalF = "FK100516";
	public const string LivingOtherF = "FK100517";
	/// <summary>
	/// Groups 06, 07 and 08 repeat the same thirteen stems at items 11 to 23, with the suffix
	/// letter again picking the group. PaidFullTime is item 11 and VocationNone item 23 in all
	/// three, so RetiredAgeA, at group 06, item 21, is FK100621.
	/// </summary>
	public const string PaidFullTimeA = "FK100611";
	public const string PaidPartTimeA = "FK100612";
	public const string PaidAdjustedA = "FK100613";
	public const string UnPaidFullTimeA = "FK100614";
	public const string UnPaidPartTimeA = "FK100615";
	public const string UnPaidAdjustedA = "FK100616";
	public const string StudentFullTimeA = "FK100617";
	public const string StudentPartTimeA = "FK100618";
	public const string StudentAdjustedA = "FK100619";
	public const string UnEmployedA = "FK100620";
	public const string RetiredAgeA = "FK100621";
	public const string RetiredDisableA = "FK100622";
	public const string VocationNoneA = "FK100623";
	/// <summary>
	/// Every stem in group 07 has a partner at the same item in groups 06 and 08. The key for
	/// another suffix is therefore the same value with the group digits swapped, 07 for 06 or 08,
	/// and this holds only while the three groups stay aligned. For example, RetiredAgeD at
	/// FK100721 pairs with RetiredAgeF at FK100821.
	/// </summary>
	public const string PaidFullTimeD = "FK100711";
	public const string PaidPartTimeD = "FK100712";
	public const string PaidAdjustedD = "FK100713";
	public const string UnPaidFullTimeD = "FK100714";
	public const string UnPaidPartTimeD = "FK100715";
	public const string UnPaidAdjustedD = "FK100716";
	public const string StudentFullTimeD = "FK100717";
	public const string StudentPartTimeD = "FK100718";
	public const string StudentAdjustedD = "FK100719";
	public const string UnEmployedD = "FK100720";
	public const string RetiredAgeD = "FK100721";
	public const string RetiredDisableD = "FK100722";
	public const string VocationNoneD = "FK100723";
	/// <summary>
	/// Group 08 closes the set at item 23 with VocationNoneF, matching VocationNoneA and
	/// VocationNoneD.
	/// </summary>
	public const string PaidFullTimeF = "FK100811";
	public const string PaidPartTimeF = "FK100812";
	public const string PaidAdjustedF = "FK100813";
	public const string UnPaidFullTimeF = "FK100814";
	public const string UnPaidPartTimeF = "FK100815";
	public const string UnPaidAdjustedF = "FK100816";
	public const string StudentFullTimeF = "FK100817";
	public const string StudentPartTimeF = "FK100818";
	public const string StudentAdjustedF = "FK100819";
	public const string UnEmployedF = "FK100820";
	public const string RetiredAgeF = "FK100821";
	public const string RetiredDisableF = "FK100822";
	public const string VocationNoneF = "FK100823";
	/// <summary>
	/// Group 09 starts at item 02 and runs without gaps to InterimDate at 26.
	/// </summary>
	public const string AdmitClass = "FK100902";
	public const string ReAdmit = "FK100903";
	public const string PlanReAdmit = "FK100904";
	public const string DischargeDate = "FK100905";
	public const string ReadyAdmitKnown = "FK100906";
	public const string ReadyAdmitDate = "FK100907";
	public const string AdmitDate = "FK100908";
	public const string ReferredFrom = "FK100909";
	public const string ReferralProvince = "FK100910";
	public const string InstitutionFrom = "FK100911";
	public const string DateReadyDischarge = "FK100912";
	public const string PrimaryReasonWaiting = "FK100913";
	public const string SecondaryReasonWaiting = "FK100914";
	public const string DischReason = "FK100915";
	public const string ReferredTo = "FK100916";
	public const string ReferredProvince = "FK100917";
	public const string InstitutionTo = "FK100918";
	public const string FollowUpDate = "FK100919";
	public const string HospDischarge = "FK100920";
	public const string HospDays = "FK100921";
	public const string RespondentType = "FK100922";
	public const string TherapyDateA = "FK100923";
	public const string TherapyDateD = "FK100924";
	public const string LOSDays = "FK100925";
	public const string InterimDate = "FK100926";
	/// <summary>
	/// Group 10 starts at item 21 rather than 02: RP_ProvincePlan is item 21 and
	/// RP_ProvinceDefinition is item 30.
	/// </summary>
	public const string RP_ProvincePlan = "FK101021";
	public const string RP_PELRARO_WSIB = "FK101022";
	public const string RP_OtherProvince = "FK101023";
	public const string RP_Fed_DVA = "FK101024";
	public const string RP_Fed_FNIHB = "FK101025";
	public const string RP_Fed_Other = "FK101026";
	public const string RP_CanadaSelf = "FK101027";
	public const string RP_CanadaInsure = "FK101028";
	public const string RP_OtherSelf = "FK101029";
	public const string RP_ProvinceDefinition = "FK101030";
	/// <summary>
	/// Groups 11, 12, 15, 16 and 20 each open with a Count key at item 02 and an Occurrence key at
	/// item 03, followed by the rest of their keys.
	/// </summary>
	public const string ServInterCount = "FK101102";
	public const string ServInterOccurrence = "FK101103";
	public const string ServInterStartDate = "FK101104";
	public const string ServInterReturnDate = "FK101105";
	public const string ServInterReason = "FK101106";
	public const string ServInterTransfer = "FK101107";
	/// <summary>
	/// ServInterReasonOld takes item 08, after ServInterTransfer at 07, not next to ServInterReason
	/// at 06.
	/// </summary>
	public const string ServInterReasonOld = "FK101108";
	public const string ServInterLOSDays = "FK101109";
	/// <summary>
	/// In group 12, item 04 is not assigned: ProviderOccurrence at 03 is followed by ProviderNumber
	/// at 05.
	/// </summary>
	public const string ProviderCount = "FK101202";
	public const string ProviderOccurrence = "FK101203";
	public const string ProviderNumber = "FK101205";
	public const string ProviderService = "FK101206";
	/// <summary>
	/// Group 13 holds the six TherapyTime keys at items 02 to 07.
	/// </summary>
	public const string TherapyTimeOT = "FK101302";
	public const string TherapyTimePT = "FK101303";
	public const string TherapyTimeSLP = "FK101304";
	public const string TherapyTimeOTA = "FK101305";
	public const string TherapyTimePTA = "FK101306";
	public const string TherapyTimeCDA = "FK101307";
	/// <summary>
	/// Group 14 runs without gaps from ClientGroup at 02 to Weight at 06.
	/// </summary>
	public const string ClientGroup = "FK101402";
	public const string ASIAScale = "FK101403";
	public const string DateOnset = "FK101404";
	public const string Height = "FK101405";
	public const string Weight = "FK101406";
	/// <summary>
	/// Group 15 puts its Count and Occurrence keys at 02 and 03 and the three remaining Diag keys
	/// at 04 to 06.
	/// </summary>
	public const string DiagCount = "FK101502";
	public const string DiagOccurrence = "FK101503";
	public const string DiagCode = "FK101504";
	public const string DiagType = "FK101505";
	public const string DiagConditionCode = "FK101506";
	/// <summary>
	/// Group 16 is the largest of the Count and Occurrence groups. After EpisodeNumber at 04 come
	/// the episode start, end and duration keys at 05 to 09, then IntervCode at 10.
	/// </summary>
	public const string IntervCount = "FK101602";
	public const string IntervOccurrence = "FK101603";
	public const string EpisodeNumber = "FK101604";
	public const string EpisodeStartDate = "FK101605";
	public const string EpisodeStartTime = "FK101606";
	public const string EpisodeEndDate = "FK101607";
	public const string EpisodeEndTime = "FK101608";
	public const string EpisodeDuration = "FK101609";
	public const string IntervCode = "FK101610";
	/// <summary>
	/// Item 11 of group 16 is skipped, so StatusAttribute is item 12. The group then continues
	/// without gaps to UnplanReturnToLocation at 23.
	/// </summary>
	public const string StatusAttribute = "FK101612";
	public const string LocationAttribute = "FK101613";
	public const string ExtentAttribute = "FK101614";
	public const string LocationCode = "FK101615";
	public const string TissueCode = "FK101616";
	public const string IntervProviderNumber = "FK101617";
	public const string IntervProviderService = "FK101618";
	public const string Anaesthetist = "FK101619";
	public const string AnaestheticTechnique = "FK101620";
	public const string OOHIndicator = "FK101621";
	public const string OOHInstitution = "FK101622";
	public const string UnplanReturnToLocation = "FK101623";
	/// <summary>
	/// Group 17 starts at item 07, and the WrittenCondition keys occupy 07 to 11.
	/// </summary>
	public const string WrittenConditionMain = "FK101707";
	public const string WrittenCondition1 = "FK101708";
	public const string WrittenCondition2 = "FK101709";
	public const string WrittenCondition3 = "FK101710";
	public const string WrittenConditionTrans = "FK101711";
	/// <summary>
	/// Group 18 numbers its keys in runs with gaps between them: 11 to 16, 21 and 22, 26 to 28, 31
	/// to 33, 36 to 39, 41 to 43, and 46 to 49.
	/// </summary>
	public const string Eating = "FK101811";
	public const string Grooming = "FK101812";
	public const string Bathing = "FK101813";
	public const string DressUpper = "FK101814";
	public const string DressLower = "FK101815";
	public const string Toileting = "FK101816";
	public const string Bladder = "FK101821";
	public const string Bowel = "FK101822";
	public const string BedTransfer = "FK101826";
	public const string ToiletTransfer = "FK101827";
	public const string ShowerTransfer = "FK101828";
	public const string Walk = "FK101831";
	public const string WalkMode = "FK101832";
	public const string Stairs = "FK101833";
	public const string Comprehension = "FK101836";
	public const string ComprehensionMode = "FK101837";
	public const string Expression = "FK101838";
	public const string ExpressionMode = "FK101839";
	public const string SocialInteract = "FK101841";
	public const string ProblemSolve = "FK101842";
	public const string Memory = "FK101843";
	public const string PainPresence = "FK101846";
	public const string PainIntensity = "FK101847";
	public const string PainImpact = "FK101848";
	public const string PainScale = "FK101849";
	/// <summary>
	/// From MealPreparation at 51, the items of group 18 run without a break to HealthStatus at 63.
	/// </summary>
	public const string MealPreparation = "FK101851";
	public const string HouseWorkLight = "FK101852";
	public const string HouseWorkHeavy = "FK101853";
	public const string ImpairmentPresence = "FK101854";
	public const string GlassHear = "FK101855";
	public const string VerbalCom = "FK101856";
	public const string WrittenCom = "FK101857";
	public const string AuditoryCom = "FK101858";
	public const string ReadingCom = "FK101859";
	public const string FinanceManage = "FK101860";
	public const string Orientation = "FK101861";
	public const string HealthStatRespondent = "FK101862";
	public const string HealthStatus = "FK101863";
	/// <summary>
	/// Group 19 runs from LivingQuarters at 02 to LifeEvents at 12 with no gaps.
	/// </summary>
	public const string LivingQuarters = "FK101902";
	public const string Community = "FK101903";
	public const string TownTrips = "FK101904";
	public const string SelfCare = "FK101905";
	public const string WorkActivity = "FK101906";
	public const string Recreational = "FK101907";
	public const string SocialActivity = "FK101908";
	public const string FamilyRole = "FK101909";
	public const string PersonalRelation = "FK101910";
	public const string PersonalComfort = "FK101911";
	public const string LifeEvents = "FK101912";
	/// <summary>
	/// ProjectCount, ProjectOccurrence and ProjectNumber take items 02 to 04 of group 20, the same
	/// group that holds the DataField keys.
	/// </summary>
	public const string ProjectCount = "FK102002";
	public const string ProjectOccurrence = "FK102003";
	public const string ProjectNumber = "FK102004";
	/// <summary>
	/// DataField keys follow a fixed offset: DataFieldN is item 05 plus N in group 20. So
	/// DataField1 is FK102006 and DataField24 is FK102029. Item 05 itself, between ProjectNumber
	/// and DataField1, is not used.
	/// </summary>
	public const string DataField1 = "FK102006";
	public const string DataField2 = "FK102007";
	public const string DataField3 = "FK102008";
	public const string DataField4 = "FK102009";
	public const string DataField5 = "FK102010";
	public const string DataField6 = "FK102011";
	public const string DataField7 = "FK102012";
	public const string DataField8 = "FK102013";
	public const string DataField9 = "FK102014";
	public const string DataField10 = "FK102015";
	public const string DataField11 = "FK102016";
	public const string DataField12 = "FK102017";
	public const string DataField13 = "FK102018";
	public const string DataField14 = "FK102019";
	public const string DataField15 = "FK102020";
	public const string DataField16 = "FK102021";
	public const string DataField17 = "FK102022";
	public const string DataField18 = "FK102023";
	public const string DataField19 = "FK102024";
	public const string DataField20 = "FK102025";
	public const string DataField21 = "FK102026";
	public const string DataField22 = "FK102027";
	public const string DataField23 = "FK102028";
	public const string DataField24 = "FK102029";
	/// <summary>
	/// AncillaryField numbering begins at 11, not 1, yet the first key still takes item 02 of group
	/// 21. AncillaryFieldN is item N minus 9, so AncillaryField11 is FK102102 and AncillaryField27
	/// is FK102118.
	/// </summary>
	public const string AncillaryField11 = "FK102102";
	public const string AncillaryField12 = "FK102103";
	public const string AncillaryField13 = "FK102104";
	public const string AncillaryField14 = "FK102105";
	public const string AncillaryField15 = "FK102106";
	public const string AncillaryField16 = "FK102107";
	public const string AncillaryField17 = "FK102108";
	public const string AncillaryField18 = "FK102109";
	public const string AncillaryField19 = "FK102110";
	public const string AncillaryField20 = "FK102111";
	public const string AncillaryField21 = "FK102112";
	public const string AncillaryField22 = "FK102113";
	public const string AncillaryField23 = "FK102114";
	public const string AncillaryField24 = "FK102115";
	public const string AncillaryField25 = "FK102116";
	public const string AncillaryField26 = "FK102117";
	public const string AncillaryField27 = "FK102118";
	/// <summary>
	/// BasicOptionN is item N plus 1 in group 22, so BasicOption1 is FK102202 and BasicOption19 is
	/// FK102220.
	/// </summary>
	public const string BasicOption1 = "FK102202";
	public const string BasicOption2 = "FK102203";
	public const string BasicOption3 = "FK102204";
	public const string BasicOption4 = "FK102205";
	public const string BasicOption5 = "FK102206";
	public const string BasicOption6 = "FK102207";
	public const string BasicOption7 = "FK102208";
	public const string BasicOption8 = "FK102209";
	public const string BasicOption9 = "FK102210";
	public const string BasicOption10 = "FK102211";
	public const string BasicOption11 = "FK102212";
	public const string BasicOption12 = "FK102213";
	public const string BasicOption13 = "FK102214";
	public const string BasicOption14 = "FK102215";
	public const string BasicOption15 = "FK102216";
	public const string BasicOption16 = "FK102217";
	public const string BasicOption17 = "FK102218";
	public const string BasicOption18 = "FK102219";
	public const string BasicOption19 = "FK102220";
	/// <summary>
	/// Group 23 runs without gaps from BatchYear at 02 to FinishTime at 09.
	/// </summary>
	public const string BatchYear = "FK102302";
	public const string BatchPeriod = "FK102303";
	public const string AbstractNumber = "FK102304";
	public const string InputDate = "FK102305";
	public const string InputTime = "FK102306";
	public const string InputCoder = "FK102307";
	public const string FinishDate = "FK102308";
	public const string FinishTime = "FK102309";
	/// <summary>
	/// Group 24 holds the Is keys and FileCreateDate at items 02 to 07, with FileCreateDate at 06
	/// between IsFileCorrect and IsDelete.
	/// </summary>
	public const string IsValid = "FK102402";
	public const string IsComplete = "FK102403";
	public const string IsFileCreate = "FK102404";
	public const string IsFileCorrect = "FK102405";
	public const string FileCreateDate = "FK102406";
	public const string IsDelete = "FK102407";
	/// <summary>
	/// The numbering jumps from group 24 to group 80, which starts at item 03 with GrouperYear and
	/// ends at 10 with RPG_LOS.
	/// </summary>
	public const string GrouperYear = "FK108003";
	public const string FIM_Score = "FK108004";
	public const string FIM_Motor = "FK108005";
	public const string FIM_Cognitive = "FK108006";
	public const string RehabGroup = "FK108007";
	public const string RehabPatientGroup = "FK108008";
	public const string RPG_Weight = "FK108009";
	public const string RPG_LOS = "FK108010";
	/// <summary>
	/// Groups 87, 88 and 89 hold twenty-five each of Date, Time, LookUp, Number, Text and Note
	/// keys. Each group has a lower half starting at item 02 and an upper half starting at item 52.
	/// In the lower half, Date takes 02 to 06, Time 07 to 11, LookUp 12 to 16, Number 17 to 21,
	/// Text 22 to 26 and Note 27 to 31. The upper half uses the same layout 50 items higher.
	/// </summary>
	public const string Date1 = "FK108702";
	public const string Date2 = "FK108703";
	public const string Date3 = "FK108704";
	public const string Date4 = "FK108705";
	public const string Date5 = "FK108706";
	public const string Time1 = "FK108707";
	public const string Time2 = "FK108708";
	public const string Time3 = "FK108709";
	public const string Time4 = "FK108710";
	public const string Time5 = "FK108711";
	public const string LookUp1 = "FK108712";
	public const string LookUp2 = "FK108713";
	public const string LookUp3 = "FK108714";
	public const string LookUp4 = "FK108715";
	public const string LookUp5 = "FK108716";
	public const string Number1 = "FK108717";
	public const string Number2 = "FK108718";
	public const string Number3 = "FK108719";
	public const string Number4 = "FK108720";
	public const string Number5 = "FK108721";
	public const string Text1 = "FK108722";
	public const string Text2 = "FK108723";
	public const string Text3 = "FK108724";
	public const string Text4 = "FK108725";
	public const string Text5 = "FK108726";
	public const string Note1 = "FK108727";
	public const string Note2 = "FK108728";
	public const string Note3 = "FK108729";
	public const string Note4 = "FK108730";
	public const string Note5 = "FK108731";
	/// <summary>
	/// For key number N from 1 to 25, the block index is (N minus 1) divided by 5, with the
	/// remainder dropped. The group is 87 plus half the index, rounded down; an even index means
	/// the lower half and an odd index the upper half. The remainder is the slot within that kind's
	/// run of five. For example, Date6 has index 1, giving group 87, upper half, slot 0, item 52
	/// and value FK108752.
	/// </summary>
	public const string Date6 = "FK108752";
	public const string Date7 = "FK108753";
	public const string Date8 = "FK108754";
	public const string Date9 = "FK108755";
	public const string Date10 = "FK108756";
	public const string Time6 = "FK108757";
	public const string Time7 = "FK108758";
	public const string Time8 = "FK108759";
	public const string Time9 = "FK108760";
	public const string Time10 = "FK108761";
	public const string LookUp6 = "FK108762";
	public const string LookUp7 = "FK108763";
	public const string LookUp8 = "FK108764";
	public const string LookUp9 = "FK108765";
	public const string LookUp10 = "FK108766";
	public const string Number6 = "FK108767";
	public const string Number7 = "FK108768";
	public const string Number8 = "FK108769";
	public const string Number9 = "FK108770";
	public const string Number10 = "FK108771";
	public const string Text6 = "FK108772";
	public const string Text7 = "FK108773";
	public const string Text8 = "FK108774";
	public const string Text9 = "FK108775";
	public const string Text10 = "FK108776";
	public const string Note6 = "FK108777";
	public const string Note7 = "FK108778";
	public const string Note8 = "FK108779";
	public const string Note9 = "FK108780";
	public const string Note10 = "FK108781";
	/// <summary>
	/// Group 88 repeats the layout of group 87 for keys 11 to 20. Text13 has index 2, giving group
	/// 88, lower half, slot 2, item 22 plus 2 and value FK108824.
	/// </summary>
	public const string Date11 = "FK108802";
	public const string Date12 = "FK108803";
	public const string Date13 = "FK108804";
	public const string Date14 = "FK108805";
	public const string Date15 = "FK108806";
	public const string Time11 = "FK108807";
	public const string Time12 = "FK108808";
	public const string Time13 = "FK108809";
	public const string Time14 = "FK108810";
	public const string Time15 = "FK108811";
	public const string LookUp11 = "FK108812";
	public const string LookUp12 = "FK108813";
	public const string LookUp13 = "FK108814";
	public const string LookUp14 = "FK108815";
	public const string LookUp15 = "FK108816";
	public const string Number11 = "FK108817";
	public const string Number12 = "FK108818";
	public const string Number13 = "FK108819";
	public const string Number14 = "FK108820";
	public const string Number15 = "FK108821";
	public const string Text11 = "FK108822";
	public const string Text12 = "FK108823";
	public const string Text13 = "FK108824";
	public const string Text14 = "FK108825";
	public const string Text15 = "FK108826";
	public const string Note11 = "FK108827";
	public const string Note12 = "FK108828";
	public const string Note13 = "FK108829";
	public const string Note14 = "FK108830";
	public const string Note15 = "FK108831";
	/// <summary>
	/// The upper half of group 88 holds keys 16 to 20, each 50 items above the key five lower, so
	/// Date16 is FK108852 against Date11 at FK108802.
	/// </summary>
	public const string Date16 = "FK108852";
	public const string Date17 = "FK108853";
	public const string Date18 = "FK108854";
	public const string Date19 = "FK108855";
	public const string Date20 = "FK108856";
	public const string Time16 = "FK108857";
	public const string Time17 = "FK108858";
	public const string Time18 = "FK108859";
	public const string Time19 = "FK108860";
	public const string Time20 = "FK108861";
	public const string LookUp16 = "FK108862";
	public const string LookUp17 = "FK108863";
	public const string LookUp18 = "FK108864";
	public const string LookUp19 = "FK108865";
	public const string LookUp20 = "FK108866";
	public const string Number16 = "FK108867";
	public const string Number17 = "FK108868";
	public const string Number18 = "FK108869";
	public const string Number19 = "FK108870";
	public const string Number20 = "FK108871";
	public const string Text16 = "FK108872";
	public const string Text17 = "FK108873";
	public const string Text18 = "FK108874";
	public const string Text19 = "FK108875";
	public const string Text20 = "FK108876";
	public const string Note16 = "FK108877";
	public const string Note17 = "FK108878";
	public const string Note18 = "FK108879";
	public const string Note19 = "FK108880";
	public const string Note20 = "FK108881";
	/// <summary>
	/// Group 89 holds keys 21 to 25 in its lower half only; no key in the class uses items 52 and
	/// above of this group.
	/// </summary>
	public const string Date21 = "FK108902";
	public const string Date22 = "FK108903";
	public const string Date23 = "FK108904";
	public const string Date24 = "FK108905";
	public const string Date25 = "FK108906";
	public const string Time21 = "FK108907";
	public const string Time22 = "FK108908";
	public const string Time23 = "FK108909";
	public const string Time24 = "FK108910";
	public const string Time25 = "FK108911";
	public const string LookUp21 = "FK108912";
	public const string LookUp22 = "FK108913";
	public const string LookUp23 = "FK108914";
	public const string LookUp24 = "FK108915";
	public const string LookUp25 = "FK108916";
	public const string Number21 = "FK108917";
	public const string Number22 = "FK108918";
	public const string Number23 = "FK108919";
	public const string Number24 = "FK108920";
	public const string Number25 = "FK108921";
	public const string Text21 = "FK108922";
	public const string Text22 = "FK108923";
	public const string Text23 = "FK108924";
	public const string Text24 = "FK108925";
	public const string Text25 = "FK108926";
	public const string Note21 = "FK108927";
	public const string Note22 = "FK108928";
	public const string Note23 = "FK108929";
	public const string Note24 = "FK108930";
	/// <summary>
	/// Note25, the last key, has index 4, giving group 89, lower half, slot 4 of the Note run, item
	/// 27 plus 4, and value FK108931.
	/// </summary>
	public const string Note25 = "FK108931";
}
