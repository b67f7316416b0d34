/*
 * Holds string keys for the fields of two record layouts, plus an enum named HL7EventRecodeType.
 * Every FieldKeysVH value is "FK205" and every FieldKeysVOL value is "FK204", followed by four
 * digits, so keys never collide across the two classes even where constant names match. In each
 * class the four digits group by hundreds for built-in fields, and user fields then fill five
 * blocks starting at 8702, 8752, 8802, 8852 and 8902. Because these are const, the values are
 * copied into callers at compile time, so changing one means rebuilding every assembly that reads
 * it.
 */
using System;

namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// No two constants in this class share a value, so each key maps back to exactly one name; a
    /// new key needs a four-digit suffix not already listed here to keep that true.
    /// </summary>
    public static class FieldKeysVH
    {
        /// <summary>
        /// This record-level group is the only one that starts at 0001; the later built-in groups
        /// start at 02 within their hundred (0102, 0202, 0302, 0402, 0502).
        /// </summary>
        public const String RecordID = "FK2050001";
        public const String ModuleID = "FK2050002";
        public const String VisitLinkID = "FK2050003";
        public const String IsUserSave = "FK2050004";
        public const String HiddenChartNumber = "FK2050005";
        /// <summary>
        /// This group holds thirteen keys from 0102 to 0115, but 0112 is not assigned, so
        /// UserDescription (0111) is followed directly by InterfaceDate (0113).
        /// </summary>
        public const String ModuleType = "FK2050102";
        public const String ModuleLink = "FK2050103";
        public const String RegionalLink = "FK2050104";
        public const String HospitalLink = "FK2050105";
        public const String ChartNumber = "FK2050106";
        public const String FixChartNumber = "FK2050107";
        public const String RegionalPatientID = "FK2050108";
        public const String VolumeNumber = "FK2050109";
        public const String UserCode = "FK2050110";
        public const String UserDescription = "FK2050111";
        public const String InterfaceDate = "FK2050113";
        public const String InterfaceTime = "FK2050114";
        public const String InterfaceCoder = "FK2050115";
        /// <summary>
        /// Dates and times sit in adjacent pairs with the date first: VisitDate 0203 is followed by
        /// VisitTime 0204, and admission and discharge follow the same pattern at 0205/0206 and
        /// 0207/0208.
        /// </summary>
        public const String InstitutionNumber = "FK2050202";
        public const String VisitDate = "FK2050203";
        public const String VisitTime = "FK2050204";
        public const String AdmissionDate = "FK2050205";
        public const String AdmissionTime = "FK2050206";
        public const String DischargeDate = "FK2050207";
        public const String DischargeTime = "FK2050208";
        /// <summary>
        /// Eleven contiguous keys, 0302 to 0312, run from HealthCareNumber to DeathIndicator.
        /// </summary>
        public const String HealthCareNumber = "FK2050302";
        public const String HCNVersion = "FK2050303";
        public const String HCNProvince = "FK2050304";
        public const String Gender = "FK2050305";
        public const String BirthDate = "FK2050306";
        public const String PostalCode = "FK2050307";
        public const String LastName = "FK2050308";
        public const String MiddleName = "FK2050309";
        public const String FirstName = "FK2050310";
        public const String MaidenName = "FK2050311";
        public const String DeathIndicator = "FK2050312";
        /// <summary>
        /// Eleven contiguous keys, 0402 to 0412.
        /// </summary>
        public const String EncounterNumber = "FK2050402";
        public const String EncounterSequence = "FK2050403";
        public const String RegisterNumber = "FK2050404";
        public const String SecondChartRegisterNumber = "FK2050405";
        public const String MaternalNewbornChartNumber = "FK2050406";
        public const String MISCode = "FK2050407";
        public const String VisitNurseArea = "FK2050408";
        public const String AttendingPhysician = "FK2050409";
        public const String ReferringProvider = "FK2050410";
        public const String MainDiagnosisCode = "FK2050411";
        public const String MainInterventionCode = "FK2050412";
        /// <summary>
        /// Five flag keys, 0502 to 0506.
        /// </summary>
        public const String IsValid = "FK2050502";
        public const String IsComplete = "FK2050503";
        public const String IsFileCreate = "FK2050504";
        public const String IsFileCorrect = "FK2050505";
        public const String IsDelete = "FK2050506";
        /// <summary>
        /// For user field number n (1 to 25) of a kind, the block is (n - 1) / 5 in integer
        /// division, and the block starts at 8702 + 50 × block. Within a block each kind takes five
        /// consecutive suffixes in the order date, time, look-up, numeric, text, note, so the key
        /// is start + 5 × kindIndex + (n - 1) % 5. For example, UserTextField13 is in block 2,
        /// which starts at 8802; text is kind 4, giving + 20, and 12 % 5 adds 2, which yields 8824,
        /// i.e. FK2058824.
        /// </summary>
        public const String UserDateField1 = "FK2058702";
        public const String UserDateField2 = "FK2058703";
        public const String UserDateField3 = "FK2058704";
        public const String UserDateField4 = "FK2058705";
        public const String UserDateField5 = "FK2058706";
        public const String UserTimeField1 = "FK2058707";
        public const String UserTimeField2 = "FK2058708";
        public const String UserTimeField3 = "FK2058709";
        public const String UserTimeField4 = "FK2058710";
        public const String UserTimeField5 = "FK2058711";
        public const String UserLookUpField1 = "FK2058712";
        public const String UserLookUpField2 = "FK2058713";
        public const String UserLookUpField3 = "FK2058714";
        public const String UserLookUpField4 = "FK2058715";
        public const String UserLookUpField5 = "FK2058716";
        public const String UserNumericField1 = "FK2058717";
        public const String UserNumericField2 = "FK2058718";
        public const String UserNumericField3 = "FK2058719";
        public const String UserNumericField4 = "FK2058720";
        public const String UserNumericField5 = "FK2058721";
        public const String UserTextField1 = "FK2058722";
        public const String UserTextField2 = "FK2058723";
        public const String UserTextField3 = "FK2058724";
        public const String UserTextField4 = "FK2058725";
        public const String UserTextField5 = "FK2058726";
        public const String UserNoteField1 = "FK2058727";
        public const String UserNoteField2 = "FK2058728";
        public const String UserNoteField3 = "FK2058729";
        public const String UserNoteField4 = "FK2058730";
        public const String UserNoteField5 = "FK2058731";
        /// <summary>
        /// The second block covers fields 6 to 10 and starts 50 higher at 8752, in the same order;
        /// for example, UserTimeField8 is 8752 + 5 + 2 = 8759.
        /// </summary>
        public const String UserDateField6 = "FK2058752";
        public const String UserDateField7 = "FK2058753";
        public const String UserDateField8 = "FK2058754";
        public const String UserDateField9 = "FK2058755";
        public const String UserDateField10 = "FK2058756";
        public const String UserTimeField6 = "FK2058757";
        public const String UserTimeField7 = "FK2058758";
        public const String UserTimeField8 = "FK2058759";
        public const String UserTimeField9 = "FK2058760";
        public const String UserTimeField10 = "FK2058761";
        public const String UserLookUpField6 = "FK2058762";
        public const String UserLookUpField7 = "FK2058763";
        public const String UserLookUpField8 = "FK2058764";
        public const String UserLookUpField9 = "FK2058765";
        public const String UserLookUpField10 = "FK2058766";
        public const String UserNumericField6 = "FK2058767";
        public const String UserNumericField7 = "FK2058768";
        public const String UserNumericField8 = "FK2058769";
        public const String UserNumericField9 = "FK2058770";
        public const String UserNumericField10 = "FK2058771";
        public const String UserTextField6 = "FK2058772";
        public const String UserTextField7 = "FK2058773";
        public const String UserTextField8 = "FK2058774";
        public const String UserTextField9 = "FK2058775";
        public const String UserTextField10 = "FK2058776";
        public const String UserNoteField6 = "FK2058777";
        public const String UserNoteField7 = "FK2058778";
        public const String UserNoteField8 = "FK2058779";
        public const String UserNoteField9 = "FK2058780";
        public const String UserNoteField10 = "FK2058781";
        /// <summary>
        /// The third block covers fields 11 to 15 from 8802; for example, UserLookUpField14 is 8802
        /// + 10 + 3 = 8815.
        /// </summary>
        public const String UserDateField11 = "FK2058802";
        public const String UserDateField12 = "FK2058803";
        public const String UserDateField13 = "FK2058804";
        public const String UserDateField14 = "FK2058805";
        public const String UserDateField15 = "FK2058806";
        public const String UserTimeField11 = "FK2058807";
        public const String UserTimeField12 = "FK2058808";
        public const String UserTimeField13 = "FK2058809";
        public const String UserTimeField14 = "FK2058810";
        public const String UserTimeField15 = "FK2058811";
        public const String UserLookUpField11 = "FK2058812";
        public const String UserLookUpField12 = "FK2058813";
        public const String UserLookUpField13 = "FK2058814";
        public const String UserLookUpField14 = "FK2058815";
        public const String UserLookUpField15 = "FK2058816";
        public const String UserNumericField11 = "FK2058817";
        public const String UserNumericField12 = "FK2058818";
        public const String UserNumericField13 = "FK2058819";
        public const String UserNumericField14 = "FK2058820";
        public const String UserNumericField15 = "FK2058821";
        public const String UserTextField11 = "FK2058822";
        public const String UserTextField12 = "FK2058823";
        public const String UserTextField13 = "FK2058824";
        public const String UserTextField14 = "FK2058825";
        public const String UserTextField15 = "FK2058826";
        public const String UserNoteField11 = "FK2058827";
        public const String UserNoteField12 = "FK2058828";
        public const String UserNoteField13 = "FK2058829";
        public const String UserNoteField14 = "FK2058830";
        public const String UserNoteField15 = "FK2058831";
        /// <summary>
        /// The fourth block covers fields 16 to 20 from 8852; for example, UserNoteField20 is 8852
        /// + 25 + 4 = 8881.
        /// </summary>
        public const String UserDateField16 = "FK2058852";
        public const String UserDateField17 = "FK2058853";
        public const String UserDateField18 = "FK2058854";
        public const String UserDateField19 = "FK2058855";
        public const String UserDateField20 = "FK2058856";
        public const String UserTimeField16 = "FK2058857";
        public const String UserTimeField17 = "FK2058858";
        public const String UserTimeField18 = "FK2058859";
        public const String UserTimeField19 = "FK2058860";
        public const String UserTimeField20 = "FK2058861";
        public const String UserLookUpField16 = "FK2058862";
        public const String UserLookUpField17 = "FK2058863";
        public const String UserLookUpField18 = "FK2058864";
        public const String UserLookUpField19 = "FK2058865";
        public const String UserLookUpField20 = "FK2058866";
        public const String UserNumericField16 = "FK2058867";
        public const String UserNumericField17 = "FK2058868";
        public const String UserNumericField18 = "FK2058869";
        public const String UserNumericField19 = "FK2058870";
        public const String UserNumericField20 = "FK2058871";
        public const String UserTextField16 = "FK2058872";
        public const String UserTextField17 = "FK2058873";
        public const String UserTextField18 = "FK2058874";
        public const String UserTextField19 = "FK2058875";
        public const String UserTextField20 = "FK2058876";
        public const String UserNoteField16 = "FK2058877";
        public const String UserNoteField17 = "FK2058878";
        public const String UserNoteField18 = "FK2058879";
        public const String UserNoteField19 = "FK2058880";
        public const String UserNoteField20 = "FK2058881";
        /// <summary>
        /// The fifth block covers fields 21 to 25 from 8902; for example, UserNumericField22 is
        /// 8902 + 15 + 1 = 8918, and the block ends with UserNoteField25 at 8902 + 25 + 4 = 8931.
        /// </summary>
        public const String UserDateField21 = "FK2058902";
        public const String UserDateField22 = "FK2058903";
        public const String UserDateField23 = "FK2058904";
        public const String UserDateField24 = "FK2058905";
        public const String UserDateField25 = "FK2058906";
        public const String UserTimeField21 = "FK2058907";
        public const String UserTimeField22 = "FK2058908";
        public const String UserTimeField23 = "FK2058909";
        public const String UserTimeField24 = "FK2058910";
        public const String UserTimeField25 = "FK2058911";
        public const String UserLookUpField21 = "FK2058912";
        public const String UserLookUpField22 = "FK2058913";
        public const String UserLookUpField23 = "FK2058914";
        public const String UserLookUpField24 = "FK2058915";
        public const String UserLookUpField25 = "FK2058916";
        public const String UserNumericField21 = "FK2058917";
        public const String UserNumericField22 = "FK2058918";
        public const String UserNumericField23 = "FK2058919";
        public const String UserNumericField24 = "FK2058920";
        public const String UserNumericField25 = "FK2058921";
        public const String UserTextField21 = "FK2058922";
        public const String UserTextField22 = "FK2058923";
        public const String UserTextField23 = "FK2058924";
        public const String UserTextField24 = "FK2058925";
        public const String UserTextField25 = "FK2058926";
        public const String UserNoteField21 = "FK2058927";
        public const String UserNoteField22 = "FK2058928";
        public const String UserNoteField23 = "FK2058929";
        public const String UserNoteField24 = "FK2058930";
        public const String UserNoteField25 = "FK2058931";
    }
    /// <summary>
    /// These are keys for the second layout, each "FK204" plus four digits, and no two constants
    /// here share a value. Names shared with FieldKeysVH do not share numbers: RecordID is
    /// FK2040001 here but FK2050001 there, IsUserSave is 0002 here but 0004 there, and
    /// FixChartNumber is 0113 here but 0107 there. A key is therefore only meaningful together with
    /// its class.
    /// </summary>
    public static class FieldKeysVOL
    {
        public const String RecordID = "FK2040001";
        public const String IsUserSave = "FK2040002";
        /// <summary>
        /// Fourteen contiguous keys, 0102 to 0115, with no gap in this class, although the order
        /// differs from the FieldKeysVH group of the same hundred.
        /// </summary>
        public const String RegionalLink = "FK2040102";
        public const String HospitalLink = "FK2040103";
        public const String ChartNumber = "FK2040104";
        public const String IsSubVolume = "FK2040105";
        public const String VolumeLink = "FK2040106";
        public const String VolumeType = "FK2040107";
        public const String VolumeNumber = "FK2040108";
        public const String BarcodeVolumeNumber = "FK2040109";
        public const String DateFrom = "FK2040110";
        public const String DateTo = "FK2040111";
        public const String IsDelete = "FK2040112";
        public const String FixChartNumber = "FK2040113";
        public const String UserDescription = "FK2040114";
        public const String RegionalPatientID = "FK2040115";
        /// <summary>
        /// This group is contiguous from 0202 to 0219: BoxNumber opens it, the Contains flags take
        /// 0203 and 0205 to 0218 with MicrofilmNumber at 0204 between them, and VolumeNote closes
        /// it at 0219.
        /// </summary>
        public const String BoxNumber = "FK2040202";
        public const String ContainsMicrofilm = "FK2040203";
        public const String MicrofilmNumber = "FK2040204";
        public const String ContainsDigital = "FK2040205";
        public const String ContainsDAD = "FK2040206";
        public const String ContainsSDS = "FK2040207";
        public const String ContainsNACRS = "FK2040208";
        public const String ContainsVALREFEN = "FK2040209";
        public const String ContainsMDS = "FK2040210";
        public const String ContainsMHRS = "FK2040211";
        public const String ContainsCJRR = "FK2040212";
        public const String ContainsCancerCare = "FK2040213";
        public const String ContainsOutpatient = "FK2040214";
        public const String ContainsOptional1 = "FK2040215";
        public const String ContainsOptional2 = "FK2040216";
        public const String ContainsOptional3 = "FK2040217";
        public const String ContainsOptional4 = "FK2040218";
        public const String VolumeNote = "FK2040219";
        /// <summary>
        /// Five location and transaction keys, 0302 to 0306.
        /// </summary>
        public const String LabelPrinted = "FK2040302";
        public const String PermanentLocation = "FK2040303";
        public const String PreviousLocation = "FK2040304";
        public const String CurrentLocation = "FK2040305";
        public const String CurrentTransType = "FK2040306";
        /// <summary>
        /// User fields here follow the same block formula and four-digit suffixes as in
        /// FieldKeysVH, so only the prefix differs: UserDateField1 is FK2048702 here and FK2058702
        /// there.
        /// </summary>
        public const String UserDateField1 = "FK2048702";
        public const String UserDateField2 = "FK2048703";
        public const String UserDateField3 = "FK2048704";
        public const String UserDateField4 = "FK2048705";
        public const String UserDateField5 = "FK2048706";
        public const String UserTimeField1 = "FK2048707";
        public const String UserTimeField2 = "FK2048708";
        public const String UserTimeField3 = "FK2048709";
        public const String UserTimeField4 = "FK2048710";
        public const String UserTimeField5 = "FK2048711";
        public const String UserLookUpField1 = "FK2048712";
        public const String UserLookUpField2 = "FK2048713";
        public const String UserLookUpField3 = "FK2048714";
        public const String UserLookUpField4 = "FK2048715";
        public const String UserLookUpField5 = "FK2048716";
        public const String UserNumericField1 = "FK2048717";
        public const String UserNumericField2 = "FK2048718";
        public const String UserNumericField3 = "FK2048719";
        public const String UserNumericField4 = "FK2048720";
        public const String UserNumericField5 = "FK2048721";
        public const String UserTextField1 = "FK2048722";
        public const String UserTextField2 = "FK2048723";
        public const String UserTextField3 = "FK2048724";
        public const String UserTextField4 = "FK2048725";
        public const String UserTextField5 = "FK2048726";
        public const String UserNoteField1 = "FK2048727";
        public const String UserNoteField2 = "FK2048728";
        public const String UserNoteField3 = "FK2048729";
        public const String UserNoteField4 = "FK2048730";
        public const String UserNoteField5 = "FK2048731";
        /// <summary>
        /// This block covers fields 6 to 10 from 8752; for example, UserNumericField9 is 8752 + 15
        /// + 3 = 8770.
        /// </summary>
        public const String UserDateField6 = "FK2048752";
        public const String UserDateField7 = "FK2048753";
        public const String UserDateField8 = "FK2048754";
        public const String UserDateField9 = "FK2048755";
        public const String UserDateField10 = "FK2048756";
        public const String UserTimeField6 = "FK2048757";
        public const String UserTimeField7 = "FK2048758";
        public const String UserTimeField8 = "FK2048759";
        public const String UserTimeField9 = "FK2048760";
        public const String UserTimeField10 = "FK2048761";
        public const String UserLookUpField6 = "FK2048762";
        public const String UserLookUpField7 = "FK2048763";
        public const String UserLookUpField8 = "FK2048764";
        public const String UserLookUpField9 = "FK2048765";
        public const String UserLookUpField10 = "FK2048766";
        public const String UserNumericField6 = "FK2048767";
        public const String UserNumericField7 = "FK2048768";
        public const String UserNumericField8 = "FK2048769";
        public const String UserNumericField9 = "FK2048770";
        public const String UserNumericField10 = "FK2048771";
        public const String UserTextField6 = "FK2048772";
        public const String UserTextField7 = "FK2048773";
        public const String UserTextField8 = "FK2048774";
        public const String UserTextField9 = "FK2048775";
        public const String UserTextField10 = "FK2048776";
        public const String UserNoteField6 = "FK2048777";
        public const String UserNoteField7 = "FK2048778";
        public const String UserNoteField8 = "FK2048779";
        public const String UserNoteField9 = "FK2048780";
        public const String UserNoteField10 = "FK2048781";
        /// <summary>
        /// This block covers fields 11 to 15 from 8802; for example, UserDateField15 is 8802 + 0 +
        /// 4 = 8806.
        /// </summary>
        public const String UserDateField11 = "FK2048802";
        public const String UserDateField12 = "FK2048803";
        public const String UserDateField13 = "FK2048804";
        public const String UserDateField14 = "FK2048805";
        public const String UserDateField15 = "FK2048806";
        public const String UserTimeField11 = "FK2048807";
        public const String UserTimeField12 = "FK2048808";
        public const String UserTimeField13 = "FK2048809";
        public const String UserTimeField14 = "FK2048810";
        public const String UserTimeField15 = "FK2048811";
        public const String UserLookUpField11 = "FK2048812";
        public const String UserLookUpField12 = "FK2048813";
        public const String UserLookUpField13 = "FK2048814";
        public const String UserLookUpField14 = "FK2048815";
        public const String UserLookUpField15 = "FK2048816";
        public const String UserNumericField11 = "FK2048817";
        public const String UserNumericField12 = "FK2048818";
        public const String UserNumericField13 = "FK2048819";
        public const String UserNumericField14 = "FK2048820";
        public const String UserNumericField15 = "FK2048821";
        public const String UserTextField11 = "FK2048822";
        public const String UserTextField12 = "FK2048823";
        public const String UserTextField13 = "FK2048824";
        public const String UserTextField14 = "FK2048825";
        public const String UserTextField15 = "FK2048826";
        public const String UserNoteField11 = "FK2048827";
        public const String UserNoteField12 = "FK2048828";
        public const String UserNoteField13 = "FK2048829";
        public const String UserNoteField14 = "FK2048830";
        public const String UserNoteField15 = "FK2048831";
        /// <summary>
        /// This block covers fields 16 to 20 from 8852; for example, UserTextField17 is 8852 + 20 +
        /// 1 = 8873.
        /// </summary>
        public const String UserDateField16 = "FK2048852";
        public const String UserDateField17 = "FK2048853";
        public const String UserDateField18 = "FK2048854";
        public const String UserDateField19 = "FK2048855";
        public const String UserDateField20 = "FK2048856";
        public const String UserTimeField16 = "FK2048857";
        public const String UserTimeField17 = "FK2048858";
        public const String UserTimeField18 = "FK2048859";
        public const String UserTimeField19 = "FK2048860";
        public const String UserTimeField20 = "FK2048861";
        public const String UserLookUpField16 = "FK2048862";
        public const String UserLookUpField17 = "FK2048863";
        public const String UserLookUpField18 = "FK2048864";
        public const String UserLookUpField19 = "FK2048865";
        public const String UserLookUpField20 = "FK2048866";
        public const String UserNumericField16 = "FK2048867";
        public const String UserNumericField17 = "FK2048868";
        public const String UserNumericField18 = "FK2048869";
        public const String UserNumericField19 = "FK2048870";
        public const String UserNumericField20 = "FK2048871";
        public const String UserTextField16 = "FK2048872";
        public const String UserTextField17 = "FK2048873";
        public const String UserTextField18 = "FK2048874";
        public const String UserTextField19 = "FK2048875";
        public const String UserTextField20 = "FK2048876";
        public const String UserNoteField16 = "FK2048877";
        public const String UserNoteField17 = "FK2048878";
        public const String UserNoteField18 = "FK2048879";
        public const String UserNoteField19 = "FK2048880";
        public const String UserNoteField20 = "FK2048881";
        /// <summary>
        /// This block covers fields 21 to 25 from 8902; for example, UserTimeField25 is 8902 + 5 +
        /// 4 = 8911.
        /// </summary>
        public const String UserDateField21 = "FK2048902";
        public const String UserDateField22 = "FK2048903";
        public const String UserDateField23 = "FK2048904";
        public const String UserDateField24 = "FK2048905";
        public const String UserDateField25 = "FK2048906";
        public const String UserTimeField21 = "FK2048907";
        public const String UserTimeField22 = "FK2048908";
        public const String UserTimeField23 = "FK2048909";
        public const String UserTimeField24 = "FK2048910";
        public const String UserTimeField25 = "FK2048911";
        public const String UserLookUpField21 = "FK2048912";
        public const String UserLookUpField22 = "FK2048913";
        public const String UserLookUpField23 = "FK2048914";
        public const String UserLookUpField24 = "FK2048915";
        public const String UserLookUpField25 = "FK2048916";
        public const String UserNumericField21 = "FK2048917";
        public const String UserNumericField22 = "FK2048918";
        public const String UserNumericField23 = "FK2048919";
        public const String UserNumericField24 = "FK2048920";
        public const String UserNumericField25 = "FK2048921";
        public const String UserTextField21 = "FK2048922";
        public const String UserTextField22 = "FK2048923";
        public const String UserTextField23 = "FK2048924";
        public const String UserTextField24 = "FK2048925";
        public const String UserTextField25 = "FK2048926";
        public const String UserNoteField21 = "FK2048927";
        public const String UserNoteField22 = "FK2048928";
        public const String UserNoteField23 = "FK2048929";
        public const String UserNoteField24 = "FK2048930";
        public const String UserNoteField25 = "FK2048931";
    }
    /// <summary>
    /// Members take implicit values from 0 in declaration order, so NoCreateRecord is 1,
    /// A06_EditAbstract is 4 and SwitchPatientClass is 10. Inserting or reordering a member shifts
    /// the number of every member after it, which matters wherever the value is kept or compared as
    /// an integer.
    /// </summary>
    public enum HL7EventRecodeType
    {
        /// <summary>
        /// None is 0, so it is also what default(HL7EventRecodeType) and an unassigned field of
        /// this type hold.
        /// </summary>
        None,
        NoCreateRecord,
        PurgeRecord,
        KeepRecord,
        A06_EditAbstract,
        NoUpdateRecord,
        ModifySCU,
        CompleteDEF,
        DeleteRegionalDADVisit,
        ModifyTransferWorkSheet,
        SwitchPatientClass

    }

}
