/*
 * Gives names to the string keys that identify each field of one record, so other code can read
 * and write fields by member name instead of by literal key. Every member is a public const string
 * on one static class, so there is no state, no instance and no call order to respect. Each value
 * reads as FK3 followed by a three-digit block and a two-digit item: FK300401 is block 004, item
 * 01 (AdmitDate). Blocks 000 and 001 hold identity and administrative keys, 002 through 025 hold
 * lettered sections that each carry sign-off keys, 026 through 038 hold batch, status,
 * repeating-group and score keys, and 980 through 986 hold numbered generic slots.
 */
namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// Static and holding only const string members, the class has no instances, no mutable state
    /// and no initialization order. C# copies a const value into every assembly that references it
    /// at compile time, so a changed key string reaches another assembly only after that assembly
    /// is rebuilt. A member can be renamed within one build without touching stored data, but
    /// changing a value changes the key every caller passes. Two members given the same value would
    /// address the same field, so a new key needs a value not already declared here.
    /// </summary>
    public static class FieldKeysMHRS
    {
        public const string RecordID = "FK300001";  // MHS Patient Key  30000     LORLANIX.PatientRecord.PatientID    Patient.DBPK.GUID
        /// <summary>
        /// ModuleType and ModuleID at items 02 and 03 and ModuleLink at 04 are distinct keys, and
        /// nothing in this class ties their values together, so any relation between them is kept
        /// by the code that fills them.
        /// </summary>
        public const string ModuleType = "FK300002";  // MHS Visit Number        30002
        public const string ModuleID = "FK300003";
        public const string ModuleLink = "FK300004";  // MHS Patient Key LORLANIX.PatientRecord.PatientID  Patient.DBPK.GUID   30000
        /// <summary>
        /// HiddenChartNumber at item 05, ChartNumber at FK300103 and FixChartNumber at FK300105 are
        /// three separate keys, so each chart number value is stored and read under its own key.
        /// </summary>
        public const string HiddenChartNumber = "FK300005";
        public const string LinkID = "FK300006";
        public const string VisitDate = "FK300007";   // xmodule.Eff_Date_From   for format  yyyy-mm-dd
        /// <summary>
        /// VisitTime at item 08 is kept apart from VisitDate at item 07. The same split into
        /// separate date and time keys recurs for admission, discharge, interface, input, finish
        /// and intervention values further down the class.
        /// </summary>
        public const string VisitTime = "FK300008";
        public const string IsProfile = "FK300009";   // No for Client Episode/Visit records
        public const string ProfileName = "FK300010";  // None for Client Episode/Visit records  - used by Profile system we don't use this
        public const string IsUserSave = "FK300011";  // Yes for Client Episode/Visit records - used by Profile system we don't use this
        /// <summary>
        /// Items 01 through 11 of block 000 are consecutive in declaration order, and
        /// HiddenOtherSystemMRN jumps to item 15, so items 12, 13 and 14 are not assigned in this
        /// class and a new block 000 key could take one of them.
        /// </summary>
        public const string HiddenOtherSystemMRN = "FK300015";

        // (Regional Geographic Location LOV08)  base Health Region ID and Name "00120004_Bravivik" for TestData  request record ID
        public const string RegionalLink = "FK300101";

        // (Hospital Name LOV05)  lookt up from MIS_CODE sitename MIS_CODE.CODE @hospital from tblPatient via mis_code.userkey  *use hospitalcode
        public const string HospitalLink = "FK300102";

        /// <summary>
        /// Block 001 starts at FK300101 with RegionalLink and HospitalLink just above, and
        /// ChartNumber, VolumeID and FixChartNumber follow at items 03 to 05. Declaration order is
        /// ascending by value throughout this block, so a key's neighbours in source are also its
        /// neighbours by value.
        /// </summary>
        public const string ChartNumber = "FK300103";  // sitepatient.HospitalKey
        public const string VolumeID = "FK300104";
        public const string FixChartNumber = "FK300105";

        /// <summary>
        /// UserCode and UserDescription are two distinct keys at items 06 and 07, so a code and its
        /// description are stored independently and one can be present without the other.
        /// </summary>
        public const string UserCode = "FK300106";  // user from session  
        public const string UserDescription = "FK300107";  // user from session

        /// <summary>
        /// Items 08 through 13 continue without gaps; X1 and X2 take the last two of them, FK300112
        /// and FK300113.
        /// </summary>
        public const string RegionPatientID = "FK300108";
        public const string UniversalEpisodeIdentifier = "FK300109";
        public const string HospitalAccountRecord = "FK300110";  // MRN
        public const string AssessmentType = "FK300111";
        public const string X1 = "FK300112";
        public const string X2 = "FK300113";

        // user default Hospital specific facility = 20 for "Facility AAA"  request record ID
        public const string SiteNumber = "FK300121";

        // xmodule.encounter_num
        public const string EncounterNumber = "FK300122";
        /// <summary>
        /// RegisterNumber is item 23, after EncounterNumber at 22 and SiteNumber at 21. Items 14
        /// through 20 of block 001 are not assigned in this class, so the numbering jumps from X2
        /// at FK300113 straight to FK300121.
        /// </summary>
        public const string RegisterNumber = "FK300123";

        /// <summary>
        /// SecondChartRegisterNumber at item 24 has its own key apart from RegisterNumber, so both
        /// register numbers can be held on one record at the same time.
        /// </summary>
        public const string SecondChartRegisterNumber = "FK300124";

        // use dbo.MIS_CODE for current pt record 62,63
        public const string MISCode = "FK300125";

        /// <summary>
        /// VisitNurseArea at item 26 is a single key; the ten NurseArea1 to NurseArea10 slots in
        /// block 985 near the end of the class are separate keys with their own values and do not
        /// share this one.
        /// </summary>
        public const string VisitNurseArea = "FK300126";    // Sitepatient.AdmitQualifier via sitepatient.HospitalKey
        /// <summary>
        /// AttendingPhysician and ReferringProvider take items 27 and 28 as plain single keys,
        /// unlike the repeating provider group in block 032, which pairs ProviderType,
        /// ProviderNumber and ProviderService with a count key and an occurrence key.
        /// </summary>
        public const string AttendingPhysician = "FK300127";
        public const string ReferringProvider = "FK300128";

        // only document user's groups, can be view own pt, other care team pt, or all
        public const string SensitivityLevel = "FK300129"; // use from session

        /// <summary>
        /// NextAssessmentDate is item 30 and MaternalNewbornChart item 31; the next key used after
        /// them is InterfaceDate at item 36, leaving items 32 through 35 of block 001 unassigned in
        /// this class.
        /// </summary>
        public const string NextAssessmentDate = "FK300130";  // Query NextDueDate in MIS_TASK dbo.MIS_TASK LORLANIX.PatientRecord.PatientID = MIS_TASK.URN  "00017" TEST DATA
        public const string MaternalNewbornChart = "FK300131"; // will be hidden
        /// <summary>
        /// InterfaceDate, InterfaceTime and InterfaceCoder at items 36 to 38 form a date, time and
        /// coder triple, the same shape as the SignDate and SignCoder keys in each lettered
        /// section, though with no sign-off key of its own.
        /// </summary>
        public const string InterfaceDate = "FK300136";
        public const string InterfaceTime = "FK300137";
        public const string InterfaceCoder = "FK300138";

        /// <summary>
        /// Block 002, the first lettered section (suffix AA on its sign-off keys), opens with the
        /// name keys at items 01 to 04, and its items run without gaps from 01 to 16 in declaration
        /// order.
        /// </summary>
        public const string LastName = "FK300201";  // PatientRecord.LastName   xmodule.surname   need a patient record
        public const string FirstName = "FK300202";  // PatientRecord.FirstName   xmodule.firstname_1
        public const string MiddleName = "FK300203";  // PatientRecord.MiddleInitial  xmodule.firstname_2
        public const string MaidenName = "FK300204";
        /// <summary>
        /// X10 and X4 are interleaved with the readable names and simply take the item number of
        /// their position, FK300205 and FK300207.
        /// </summary>
        public const string X10 = "FK300205";
        public const string HCNProvince = "FK300206"; // system setration
        public const string X4 = "FK300207";
        public const string HealthCareNumber = "FK300208"; // Patient.HealthCareNumber   will send date of birth if HCNdob is missing
        /// <summary>
        /// HCNVersion at item 09 sits right after HealthCareNumber at 08, with HCNProvince at 06;
        /// the three are separate keys, so number, version and province are each looked up on their
        /// own.
        /// </summary>
        public const string HCNVersion = "FK300209";
        public const string AA3 = "FK300210";  // Unique Internal Patient ID
        public const string InstitutionNumber = "FK300211";   // sitepatient.ContactSite 
        public const string AA5 = "FK300212";  // Unique Internal Patient ID
        public const string DeathIndicator = "FK300213";   // 	PatientRecord.CauseOfDeath   xmodule.died   This is a 1 if they died, 0 otherwise.
        /// <summary>
        /// SignOffAA, SignDateAA and SignCoderAA at items 14 to 16 are the first of the sign-off
        /// triples: each of blocks 002 through 025 carries a SignOff, SignDate and SignCoder key
        /// named with that block's suffix, AA, BB, CC, DD, then A through T.
        /// </summary>
        public const string SignOffAA = "FK300214";  //	LORLANIX.XModule.Signed   xmodule.coder
        public const string SignDateAA = "FK300215";  //	xmodule.input_date
        public const string SignCoderAA = "FK300216";   //	xmodule.input_coder

        /// <summary>
        /// Block 003 (suffix BB) is declared out of numeric order: BB1a is item 02 but BB1b is item
        /// 31, while BB2 through BB7c fill items 03 to 26. Items 01 and 30 of this block are not
        /// assigned in this class.
        /// </summary>
        public const string BB1a = "FK300302";  // PatientRecord.BirthDate    xmodule.dob as yyyy-mm-dd
        /// <summary>
        /// BB1b at FK300331 and the later BB7d to BB8l at FK300332 to FK300346 are numbered after
        /// the sign-off triple, so sorting this block's keys by value does not reproduce their
        /// declaration order.
        /// </summary>
        public const string BB1b = "FK300331";   // PatientRecord.BirthWeight    xmodule.birth_wgt "in grams"
        public const string BB2 = "FK300303";   // PatientRecord.StatusAtBirth   xmodule.status  at birth  pick from look up list
        public const string X40 = "FK300304";   // not populated
        public const string BB3 = "FK300305";   // Patient.MHSGender    xmodule.sex  1=male  2=female  3=Other   9=unknown
        public const string BB4 = "FK300306";   // PatientRecord.StatusCode(only been used for status +-)  xmodule.status  default "1 Neither of the following"
        public const string BB5 = "FK300307";   // PatientRecord.EducationYears   xmodule.education  "156 years" in this case

        // don't think we are using thiese values, default = "Not reported"
        public const string BB6a = "FK300308"; // Biological Father
        /// <summary>
        /// BB6b through BB6g continue the run started by BB6a at item 08, one key per item through
        /// item 14, and X50a to X50i then follow at items 15 to 23 in letter order.
        /// </summary>
        public const string BB6b = "FK300309"; // Biological Mother
        public const string BB6c = "FK300310"; // Adoptive Mother
        public const string BB6d = "FK300311"; // Adoptive Father
        public const string BB6e = "FK300312"; // Foster Mother
        public const string BB6f = "FK300313"; // Foster Father
        public const string BB6g = "FK300314"; // Stepmother
        public const string X50a = "FK300315";
        public const string X50b = "FK300316";
        public const string X50c = "FK300317";
        public const string X50d = "FK300318";
        public const string X50e = "FK300319";
        public const string X50f = "FK300320";
        public const string X50g = "FK300321";
        public const string X50h = "FK300322";
        public const string X50i = "FK300323";
        /// <summary>
        /// BB7a to BB7c take items 24 to 26, but BB7d to BB7f jump to items 32 to 34. The six
        /// categories are still six distinct keys, so code that walks them has to list the names
        /// instead of stepping through consecutive values.
        /// </summary>
        public const string BB7a = "FK300324";  // Ethnic Origin Category 1
        public const string BB7b = "FK300325";  // Ethnic Origin Category 2 
        public const string BB7c = "FK300326";  // Ethnic Origin Category 3
        public const string BB7d = "FK300332";  // Ethnic Origin Category 4
        public const string BB7e = "FK300333";  // Ethnic Origin Category 5
        public const string BB7f = "FK300334";  // Ethnic Origin Category 6
        /// <summary>
        /// BB8a to BB8l run consecutively from item 35 to 46, so within this run the item is 34
        /// plus the letter's position: BB8a is 35 and BB8l, the twelfth letter, is 46.
        /// </summary>
        public const string BB8a = "FK300335"; // Preferred Language
        public const string BB8b = "FK300336"; // Spoken language Officialp1
        public const string BB8c = "FK300337"; // Spoken language Dwelling
        public const string BB8d = "FK300338"; // Spoken language English
        public const string BB8e = "FK300339"; // Spoken language French
        public const string BB8f = "FK300340"; // Spoken language Aboriginal
        public const string BB8g = "FK300341"; // Spoken language Urdu
        public const string BB8h = "FK300342"; // Spoken language Cantonese
        public const string BB8i = "FK300343"; // Spoken language Punjabi
        public const string BB8j = "FK300344"; // Spoken language Mandarin
        public const string BB8k = "FK300345"; // Spoken language German
        public const string BB8l = "FK300346"; // Spoken language Italian
        /// <summary>
        /// Although declared last in the section, the BB sign-off keys use items 27 to 29, between
        /// BB7c at 26 and BB1b at 31.
        /// </summary>
        public const string SignOffBB = "FK300327";  // Line 1       xmodule.coder
        public const string SignDateBB = "FK300328";   //   xmodule.input_date
        public const string SignCoderBB = "FK300329";   //   xmodule.input_coder

        /// <summary>
        /// Block 004 (suffix CC) starts at item 01 with AdmitDate; AdmitTime is declared next but
        /// numbered 22, the highest item in the block, one past ResidenceCode at 21.
        /// </summary>
        public const string AdmitDate = "FK300401";  // sitepatient.AdmitDate    xmodule.adm_date as yyyymmdd      not setting AdmitTime
        public const string AdmitTime = "FK300422";  // Admit Time
        /// <summary>
        /// CC2a to CC2h take items 02 to 09 in letter order, so CC2h is FK300409; X60 then fills
        /// item 10 and CC3 item 11.
        /// </summary>
        public const string CC2a = "FK300402";  // Adm Level Care      xmodule.level_of_care   1 = Acute 2=Complex Continuing 3=Rehabilitation 4=Communiy Ambulatory 5=Other
        public const string CC2b = "FK300403";  // Adm Program Area   leave blank for now.
        public const string CC2c = "FK300404";  // Admit Accomodation   sitepatient.AdmittedFrom  xmodule.acc_wass  
        public const string CC2d = "FK300405";  // Adm Legal Status   xmodule.legal_status    These are needed to be just set to 0
        public const string CC2e = "FK300406";  // Involuntary Status  = 0
        public const string CC2f = "FK300407";  // Adm Test Pend   = N
        public const string CC2g = "FK300408";  // Involved in Decision CF = Y
        public const string CC2h = "FK300409";  // Advanced Directive Order  xmodule.directive_order  = 'N'  for now
        public const string X60 = "FK300410";
        public const string CC3 = "FK300411";   //  xmodule.marital_status   need a patient record  'U' for now
        public const string CC4a = "FK300412";  // xmodule.code (from look up page with something), we want the chart number
        public const string CC4b = "FK300413";  // BUExtra value in  xmodule.code_extra default is  T012304
        public const string X65 = "FK300414";	// not used
        /// <summary>
        /// X65 and CC5 take items 14 and 15 and the sign-off triple 16 to 18. Counting the keys
        /// declared after it, block 004 has no gaps anywhere from item 01 to 22.
        /// </summary>
        public const string CC5 = "FK300415";   //	Carrier Number   If available from MIS_INS_PAYLINES.PRIMARY_POLICY_NO else "xxx" will be sent
        public const string SignOffCC = "FK300416"; // Line1	sig_off        	xmodule.coder
        public const string SignDateCC = "FK300417"; // line2	sig_date        	xmodule.code_ext
        public const string SignCoderCC = "FK300418"; // line3	sig_by        	xmodule.health_area
        /// <summary>
        /// CC4_Legacy and X8_Legacy are numbered after the sign-off triple, at items 19 and 20.
        /// Every _Legacy key in the class sits after its section's sign-off keys in this way,
        /// except Q5_Legacy.
        /// </summary>
        public const string CC4_Legacy = "FK300419";   // hidden field, ID# that we expect will be in xmodule.location Stores the legacy value
        public const string X8_Legacy = "FK300420";    // hidden field, decides if we should process CC4a & CC4b Will be blank (No) for now.
        public const string ResidenceCode = "FK300421";  // X8. Residence code	sitepatient.ResidenceCode

        /// <summary>
        /// Block 005 (suffix DD) maps DD1 to DD6 to items 01 to 06 by their digit and follows with
        /// the sign-off triple at 07 to 09, so it has nine keys and no gaps.
        /// </summary>
        public const string DD1 = "FK300501"; // service transfer date	hiters.interven_date
        public const string DD2 = "FK300502"; // service referred to		hiters.type
        public const string DD3 = "FK300503"; // service referring agency	hiters.provider_no1	
        public const string DD4 = "FK300504"; // service quick discharge	 hiters.tissue_code	
        public const string DD5 = "FK300505"; // service discharge plan	hiters.loco_code	
        public const string DD6 = "FK300506"; // service LOS				hiters.duration
        public const string SignOffDD = "FK300507";  // service entry sig-off	hiters.info_source	
        public const string SignDateDD = "FK300508";  // service entry sig-date	hiters.batch_year	
        public const string SignCoderDD = "FK300509";  // service entry coder	hiters.batch_period	

        /// <summary>
        /// Block 006 (suffix A) numbers A1, A2, A3a, A3b, X9a, X9b, A4a to A4d, A5a and A5b as
        /// items 01 to 12 by position, so an item cannot be worked out from the name alone; A4a is
        /// item 07 because six keys precede it. The sign-off triple follows at 13 to 15.
        /// </summary>
        public const string A1 = "FK300601";
        public const string A2 = "FK300602";
        public const string A3a = "FK300603";
        public const string A3b = "FK300604";
        public const string X9a = "FK300605";
        public const string X9b = "FK300606";
        public const string A4a = "FK300607";
        public const string A4b = "FK300608";
        public const string A4c = "FK300609";
        public const string A4d = "FK300610";
        public const string A5a = "FK300611";
        public const string A5b = "FK300612";
        public const string SignOffA = "FK300613";    // Signature	xmodule.coder
        public const string SignDateA = "FK300614";   //	xmodule.input_date
        public const string SignCoderA = "FK300615";  // Coder ID	xmodule.input_coder
        /// <summary>
        /// A3_Legacy, X5a_Legacy and X5b_Legacy take items 16 to 18, directly after the sign-off
        /// triple.
        /// </summary>
        public const string A3_Legacy = "FK300616";
        public const string X5a_Legacy = "FK300617";
        public const string X5b_Legacy = "FK300618";

        /// <summary>
        /// Block 007 (suffix B) gives B1a to B1z items 01 to 26 and continues with doubled letters,
        /// B1aa to B1gg, at 27 to 33; a doubled letter's item is 26 plus its position, so B1aa is
        /// 27 and B1gg, g being the seventh letter, is 33.
        /// </summary>
        public const string B1a = "FK300701";
        public const string B1b = "FK300702";
        public const string B1c = "FK300703";
        public const string B1d = "FK300704";
        public const string B1e = "FK300705";
        public const string B1f = "FK300706";
        public const string B1g = "FK300707";
        public const string B1h = "FK300708";
        public const string B1i = "FK300709";
        public const string B1j = "FK300710";
        public const string B1k = "FK300711";
        public const string B1l = "FK300712";
        public const string B1m = "FK300713";
        public const string B1n = "FK300714";
        public const string B1o = "FK300715";
        public const string B1p = "FK300716";
        public const string B1q = "FK300717";
        public const string B1r = "FK300718";
        public const string B1s = "FK300719";
        public const string B1t = "FK300720";
        public const string B1u = "FK300721";
        public const string B1v = "FK300722";
        public const string B1w = "FK300723";
        public const string B1x = "FK300724";
        public const string B1y = "FK300725";
        public const string B1z = "FK300726";
        public const string B1aa = "FK300727";
        public const string B1bb = "FK300728";
        public const string B1cc = "FK300729";
        public const string B1dd = "FK300730";
        public const string B1ee = "FK300731";
        public const string B1ff = "FK300732";
        public const string B1gg = "FK300733";
        /// <summary>
        /// B2 follows the thirty-three B1 keys at item 34, and the sign-off triple takes 35 to 37.
        /// </summary>
        public const string B2 = "FK300734";
        public const string SignOffB = "FK300735";
        public const string SignDateB = "FK300736";
        public const string SignCoderB = "FK300737";

        /// <summary>
        /// Block 008 (suffix C) numbers C1, C2a to C2f, C3, C4a to C4d, C5 and C6 consecutively as
        /// items 01 to 14, with the sign-off keys at 15 to 17.
        /// </summary>
        public const string C1 = "FK300801";
        public const string C2a = "FK300802";
        public const string C2b = "FK300803";
        public const string C2c = "FK300804";
        public const string C2d = "FK300805";
        public const string C2e = "FK300806";
        public const string C2f = "FK300807";
        public const string C3 = "FK300808";
        public const string C4a = "FK300809";
        public const string C4b = "FK300810";
        public const string C4c = "FK300811";
        public const string C4d = "FK300812";
        public const string C5 = "FK300813";
        public const string C6 = "FK300814";
        public const string SignOffC = "FK300815";
        public const string SignDateC = "FK300816";
        public const string SignCoderC = "FK300817";

        /// <summary>
        /// Block 009 (suffix D) uses the two-letter sub-items D1da and D1db at items 04 and 05
        /// between D1c and D2a, and a separate D1d_Legacy at item 13 after the sign-off keys; no
        /// plain D1d key is declared in this class.
        /// </summary>
        public const string D1a = "FK300901";
        public const string D1b = "FK300902";
        public const string D1c = "FK300903";
        public const string D1da = "FK300904";
        public const string D1db = "FK300905";
        public const string D2a = "FK300906";
        public const string D2b = "FK300907";
        public const string D2c = "FK300908";
        public const string D3 = "FK300909";
        public const string SignOffD = "FK300910";
        public const string SignDateD = "FK300911";
        public const string SignCoderD = "FK300912";
        public const string D1d_Legacy = "FK300913";

        /// <summary>
        /// Block 010 (suffix E) has E1a to E1g at items 01 to 07, E2 at 08 and the sign-off triple
        /// at 09 to 11.
        /// </summary>
        public const string E1a = "FK301001";
        public const string E1b = "FK301002";
        public const string E1c = "FK301003";
        public const string E1d = "FK301004";
        public const string E1e = "FK301005";
        public const string E1f = "FK301006";
        public const string E1g = "FK301007";
        public const string E2 = "FK301008";
        public const string SignOffE = "FK301009";
        public const string SignDateE = "FK301010";
        public const string SignCoderE = "FK301011";

        /// <summary>
        /// Block 011 (suffix F) runs F1a, F1b, F2, F3a to F3f and F4 as items 01 to 10, then the
        /// sign-off triple at 11 to 13.
        /// </summary>
        public const string F1a = "FK301101";
        public const string F1b = "FK301102";
        public const string F2 = "FK301103";
        public const string F3a = "FK301104";
        public const string F3b = "FK301105";
        public const string F3c = "FK301106";
        public const string F3d = "FK301107";
        public const string F3e = "FK301108";
        public const string F3f = "FK301109";
        public const string F4 = "FK301110";
        public const string SignOffF = "FK301111";
        public const string SignDateF = "FK301112";
        public const string SignCoderF = "FK301113";

        /// <summary>
        /// Block 012 (suffix G) has two five-letter runs, G1a to G1e at 01 to 05 and G2a to G2e at
        /// 06 to 10, then G3, G4 and the sign-off keys at 11 to 15.
        /// </summary>
        public const string G1a = "FK301201";
        public const string G1b = "FK301202";
        public const string G1c = "FK301203";
        public const string G1d = "FK301204";
        public const string G1e = "FK301205";
        public const string G2a = "FK301206";
        public const string G2b = "FK301207";
        public const string G2c = "FK301208";
        public const string G2d = "FK301209";
        public const string G2e = "FK301210";
        public const string G3 = "FK301211";
        public const string G4 = "FK301212";
        public const string SignOffG = "FK301213";
        public const string SignDateG = "FK301214";
        public const string SignCoderG = "FK301215";

        /// <summary>
        /// Block 013 (suffix H) has only H1 to H3 before its sign-off keys, so its items stop at
        /// 06.
        /// </summary>
        public const string H1 = "FK301301";
        public const string H2 = "FK301302";
        public const string H3 = "FK301303";
        public const string SignOffH = "FK301304";
        public const string SignDateH = "FK301305";
        public const string SignCoderH = "FK301306";

        /// <summary>
        /// Block 014 (suffix I) gives I1a to I1q items 01 to 17 and I2a to I2g items 18 to 24, and
        /// I3 through I11g continue consecutively to item 43.
        /// </summary>
        public const string I1a = "FK301401";
        public const string I1b = "FK301402";
        public const string I1c = "FK301403";
        public const string I1d = "FK301404";
        public const string I1e = "FK301405";
        public const string I1f = "FK301406";
        public const string I1g = "FK301407";
        public const string I1h = "FK301408";
        public const string I1i = "FK301409";
        public const string I1j = "FK301410";
        public const string I1k = "FK301411";
        public const string I1l = "FK301412";
        public const string I1m = "FK301413";
        public const string I1n = "FK301414";
        public const string I1o = "FK301415";
        public const string I1p = "FK301416";
        public const string I1q = "FK301417";
        public const string I2a = "FK301418";
        public const string I2b = "FK301419";
        public const string I2c = "FK301420";
        public const string I2d = "FK301421";
        public const string I2e = "FK301422";
        public const string I2f = "FK301423";
        public const string I2g = "FK301424";
        public const string I3 = "FK301425";
        public const string I4 = "FK301426";
        public const string I5 = "FK301427";
        /// <summary>
        /// I6aa and I6ab are two-letter sub-items at items 28 and 29, followed by I6b at 30; no I6a
        /// key is declared, and I6_Legacy at item 53 is the only other I6 key.
        /// </summary>
        public const string I6aa = "FK301428";
        public const string I6ab = "FK301429";
        public const string I6b = "FK301430";
        public const string I7a = "FK301431";
        public const string I7b = "FK301432";
        public const string I8a = "FK301433";
        public const string I8b = "FK301434";
        public const string I9 = "FK301435";
        public const string I10 = "FK301436";
        public const string I11a = "FK301437";
        public const string I11b = "FK301438";
        public const string I11c = "FK301439";
        public const string I11d = "FK301440";
        public const string I11e = "FK301441";
        public const string I11f = "FK301442";
        public const string I11g = "FK301443";
        /// <summary>
        /// The sign-off triple jumps from I11g at item 43 to item 50, leaving items 44 to 49
        /// unassigned in this class, and the three _Legacy keys then take 53 to 55.
        /// </summary>
        public const string SignOffI = "FK301450";
        public const string SignDateI = "FK301451";
        public const string SignCoderI = "FK301452";
        public const string I6_Legacy = "FK301453";
        public const string I7_Legacy = "FK301454";
        public const string I11_Legacy = "FK301455";
        /// <summary>
        /// I11OccCount, I11Occurrence and I11 at items 92 to 94 show a layout used again for Q2_I,
        /// Q2_II, Q2 and the medication keys: a count key and an occurrence key declared ahead of
        /// the keys they accompany. In the I11 and the three Q2 groups the count and occurrence
        /// items end in 2 and 3 and the next key ends in 4.
        /// </summary>
        public const string I11OccCount = "FK301492";
        public const string I11Occurrence = "FK301493";
        public const string I11 = "FK301494";

        /// <summary>
        /// Block 015 (suffix J) gives J1a to J1p items 01 to 16, so a J1 key's item equals its
        /// letter's position; J2, J3a and J3b follow at 17 to 19 and the sign-off keys at 20 to 22.
        /// </summary>
        public const string J1a = "FK301501";
        public const string J1b = "FK301502";
        public const string J1c = "FK301503";
        public const string J1d = "FK301504";
        public const string J1e = "FK301505";
        public const string J1f = "FK301506";
        public const string J1g = "FK301507";
        public const string J1h = "FK301508";
        public const string J1i = "FK301509";
        public const string J1j = "FK301510";
        public const string J1k = "FK301511";
        public const string J1l = "FK301512";
        public const string J1m = "FK301513";
        public const string J1n = "FK301514";
        public const string J1o = "FK301515";
        public const string J1p = "FK301516";
        public const string J2 = "FK301517";
        public const string J3a = "FK301518";
        public const string J3b = "FK301519";
        public const string SignOffJ = "FK301520";
        public const string SignDateJ = "FK301521";
        public const string SignCoderJ = "FK301522";
        /// <summary>
        /// The nine _Legacy keys in this block cover only J1h to J1p, at items 23 to 31; J1a to J1g
        /// have no _Legacy counterpart in this class.
        /// </summary>
        public const string J1h_Legacy = "FK301523";
        public const string J1i_Legacy = "FK301524";
        public const string J1j_Legacy = "FK301525";
        public const string J1k_Legacy = "FK301526";
        public const string J1l_Legacy = "FK301527";
        public const string J1m_Legacy = "FK301528";
        public const string J1n_Legacy = "FK301529";
        public const string J1o_Legacy = "FK301530";
        public const string J1p_Legacy = "FK301531";

        /// <summary>
        /// Block 016 (suffix K) is a plain run, K1 to K6 at items 01 to 06 and the sign-off triple
        /// at 07 to 09.
        /// </summary>
        public const string K1 = "FK301601";
        public const string K2 = "FK301602";
        public const string K3 = "FK301603";
        public const string K4 = "FK301604";
        public const string K5 = "FK301605";
        public const string K6 = "FK301606";
        public const string SignOffK = "FK301607";
        public const string SignDateK = "FK301608";
        public const string SignCoderK = "FK301609";

        /// <summary>
        /// Block 017 (suffix L) has four lettered runs, L1a to L1h at 01 to 08, L2a to L2d at 09 to
        /// 12, L3a to L3d at 13 to 16 and L4a to L4l at 17 to 28; L5, L6 and X6 take 29 to 31 and
        /// the sign-off keys 32 to 34.
        /// </summary>
        public const string L1a = "FK301701";
        public const string L1b = "FK301702";
        public const string L1c = "FK301703";
        public const string L1d = "FK301704";
        public const string L1e = "FK301705";
        public const string L1f = "FK301706";
        public const string L1g = "FK301707";
        public const string L1h = "FK301708";
        public const string L2a = "FK301709";
        public const string L2b = "FK301710";
        public const string L2c = "FK301711";
        public const string L2d = "FK301712";
        public const string L3a = "FK301713";
        public const string L3b = "FK301714";
        public const string L3c = "FK301715";
        public const string L3d = "FK301716";
        public const string L4a = "FK301717";
        public const string L4b = "FK301718";
        public const string L4c = "FK301719";
        public const string L4d = "FK301720";
        public const string L4e = "FK301721";
        public const string L4f = "FK301722";
        public const string L4g = "FK301723";
        public const string L4h = "FK301724";
        public const string L4i = "FK301725";
        public const string L4j = "FK301726";
        public const string L4k = "FK301727";
        public const string L4l = "FK301728";
        public const string L5 = "FK301729";
        public const string L6 = "FK301730";
        public const string X6 = "FK301731";
        public const string SignOffL = "FK301732";
        public const string SignDateL = "FK301733";
        public const string SignCoderL = "FK301734";

        /// <summary>
        /// Block 018 (suffix M) runs M1a to M1f at 01 to 06, M2a to M2d at 07 to 10, M3 at 11, M4a
        /// and M4b at 12 and 13, and its sign-off keys at 14 to 16.
        /// </summary>
        public const string M1a = "FK301801";
        public const string M1b = "FK301802";
        public const string M1c = "FK301803";
        public const string M1d = "FK301804";
        public const string M1e = "FK301805";
        public const string M1f = "FK301806";
        public const string M2a = "FK301807";
        public const string M2b = "FK301808";
        public const string M2c = "FK301809";
        public const string M2d = "FK301810";
        public const string M3 = "FK301811";
        public const string M4a = "FK301812";
        public const string M4b = "FK301813";
        public const string SignOffM = "FK301814";
        public const string SignDateM = "FK301815";
        public const string SignCoderM = "FK301816";

        /// <summary>
        /// Block 019 (suffix N) runs N1a through N4 as items 01 to 10 and the sign-off triple at 11
        /// to 13.
        /// </summary>
        public const string N1a = "FK301901";
        public const string N1b = "FK301902";
        public const string N2a = "FK301903";
        public const string N2b = "FK301904";
        public const string N2c = "FK301905";
        public const string N2d = "FK301906";
        public const string N3a = "FK301907";
        public const string N3b = "FK301908";
        public const string N3c = "FK301909";
        public const string N4 = "FK301910";
        public const string SignOffN = "FK301911";
        public const string SignDateN = "FK301912";
        public const string SignCoderN = "FK301913";

        /// <summary>
        /// Block 020 (suffix O) holds seventeen item keys, O1 through O6c at items 01 to 17, before
        /// its sign-off keys at 18 to 20.
        /// </summary>
        public const string O1 = "FK302001";
        public const string O2a = "FK302002";
        public const string O2b = "FK302003";
        public const string O2c = "FK302004";
        public const string O2d = "FK302005";
        public const string O2e = "FK302006";
        public const string O2f = "FK302007";
        public const string O2g = "FK302008";
        public const string O3 = "FK302009";
        public const string O4a = "FK302010";
        public const string O4b = "FK302011";
        public const string O4c = "FK302012";
        public const string O4d = "FK302013";
        public const string O5 = "FK302014";
        public const string O6a = "FK302015";
        public const string O6b = "FK302016";
        public const string O6c = "FK302017";
        public const string SignOffO = "FK302018";
        public const string SignDateO = "FK302019";
        public const string SignCoderO = "FK302020";

        /// <summary>
        /// Block 021 (suffix P) runs P1a through X140 as items 01 to 10 and the sign-off triple at
        /// 11 to 13; X141 is declared before the sign-off keys but numbered 14, after them.
        /// </summary>
        public const string P1a = "FK302101";
        public const string P1b = "FK302102";
        public const string P1c = "FK302103";
        public const string P1d = "FK302104";
        public const string P2a = "FK302105";
        public const string P2b = "FK302106";
        public const string P3 = "FK302107";
        public const string P4 = "FK302108";
        public const string P5 = "FK302109";
        public const string X140 = "FK302110";
        public const string X141 = "FK302114";
        public const string SignOffP = "FK302111";
        public const string SignDateP = "FK302112";
        public const string SignCoderP = "FK302113";

        /// <summary>
        /// Block 022 (suffix Q) gives Q1a to Q1v items 01 to 22; items 23 to 28 are not assigned in
        /// this class, and Q3 resumes at 29.
        /// </summary>
        public const string Q1a = "FK302201";
        public const string Q1b = "FK302202";
        public const string Q1c = "FK302203";
        public const string Q1d = "FK302204";
        public const string Q1e = "FK302205";
        public const string Q1f = "FK302206";
        public const string Q1g = "FK302207";
        public const string Q1h = "FK302208";
        public const string Q1i = "FK302209";
        public const string Q1j = "FK302210";
        public const string Q1k = "FK302211";
        public const string Q1l = "FK302212";
        public const string Q1m = "FK302213";
        public const string Q1n = "FK302214";
        public const string Q1o = "FK302215";
        public const string Q1p = "FK302216";
        public const string Q1q = "FK302217";
        public const string Q1r = "FK302218";
        public const string Q1s = "FK302219";
        public const string Q1t = "FK302220";
        public const string Q1u = "FK302221";
        public const string Q1v = "FK302222";
        public const string Q3 = "FK302229";
        /// <summary>
        /// The two Q4 keys are not adjacent by value: Q4_GafScore is item 30, while
        /// Q4_Current_Patient_Type is item 60, past the X160 to X164 run that ends at 57.
        /// </summary>
        public const string Q4_GafScore = "FK302230";
        public const string Q4_Current_Patient_Type = "FK302260";
        /// <summary>
        /// Q5_Legacy at item 31 is the only _Legacy key in the class numbered before its section's
        /// sign-off triple, which here takes items 32 to 34.
        /// </summary>
        public const string Q5_Legacy = "FK302231";
        public const string SignOffQ = "FK302232";
        public const string SignDateQ = "FK302233";
        public const string SignCoderQ = "FK302234";
        /// <summary>
        /// Q1a_Legacy to Q1q_Legacy take items 35 to 51, one per letter from a to q, so each is 34
        /// plus the letter's position; Q1r to Q1v have no _Legacy counterpart.
        /// </summary>
        public const string Q1a_Legacy = "FK302235";
        public const string Q1b_Legacy = "FK302236";
        public const string Q1c_Legacy = "FK302237";
        public const string Q1d_Legacy = "FK302238";
        public const string Q1e_Legacy = "FK302239";
        public const string Q1f_Legacy = "FK302240";
        public const string Q1g_Legacy = "FK302241";
        public const string Q1h_Legacy = "FK302242";
        public const string Q1i_Legacy = "FK302243";
        public const string Q1j_Legacy = "FK302244";
        public const string Q1k_Legacy = "FK302245";
        public const string Q1l_Legacy = "FK302246";
        public const string Q1m_Legacy = "FK302247";
        public const string Q1n_Legacy = "FK302248";
        public const string Q1o_Legacy = "FK302249";
        public const string Q1p_Legacy = "FK302250";
        public const string Q1q_Legacy = "FK302251";
        /// <summary>
        /// X7 and X160 to X164 fill items 52 to 57, directly after the last Q1 legacy key.
        /// </summary>
        public const string X7 = "FK302252";
        public const string X160 = "FK302253";
        public const string X161 = "FK302254";
        public const string X162 = "FK302255";
        public const string X163 = "FK302256";
        public const string X164 = "FK302257";
        /// <summary>
        /// Q2_I, Q2_II and Q2 each add a Text key to the count and occurrence layout, at items 72
        /// to 75, 82 to 85 and 92 to 95, so each group starts ten items after the one before.
        /// </summary>
        public const string Q2_I_OccCount = "FK302272";
        public const string Q2_I_Occurrence = "FK302273";
        public const string Q2_I = "FK302274";
        public const string Q2_I_Text = "FK302275";
        public const string Q2_II_OccCount = "FK302282";
        public const string Q2_II_Occurrence = "FK302283";
        public const string Q2_II = "FK302284";
        public const string Q2_II_Text = "FK302285";
        public const string Q2OccCount = "FK302292";
        public const string Q2Occurrence = "FK302293";
        public const string Q2 = "FK302294";
        public const string Q2Text = "FK302295";

        /// <summary>
        /// Block 023 (suffix R) has one key, R1, ahead of its sign-off keys at items 02 to 04;
        /// every other key in the block jumps to items 51 through 61.
        /// </summary>
        public const string R1 = "FK302301";
        public const string SignOffR = "FK302302";
        public const string SignDateR = "FK302303";
        public const string SignCoderR = "FK302304";
        /// <summary>
        /// MedOccCount and MedOccurrence at items 51 and 52 precede X70, R2b to R2f, X1_MD and
        /// X2_MD at 53 to 60 and IsFile at 61; no R2a key is declared in this class, and IsFile is
        /// a different key from IsFileCreate in block 027.
        /// </summary>
        public const string MedOccCount = "FK302351";
        public const string MedOccurrence = "FK302352";
        public const string X70 = "FK302353";
        public const string R2b = "FK302354";
        public const string R2c = "FK302355";
        public const string R2d = "FK302356";
        public const string R2e = "FK302357";
        public const string R2f = "FK302358";
        public const string X1_MD = "FK302359";
        public const string X2_MD = "FK302360";
        public const string IsFile = "FK302361";

        /// <summary>
        /// Block 024 carries the S suffix on its sign-off keys though none of its item keys begins
        /// with S; X8A to X8C, X75, DischargeDate, X90, X130 and X131 take items 01 to 08.
        /// </summary>
        public const string X8A = "FK302401";
        public const string X8B = "FK302402";
        public const string X8C = "FK302403";
        public const string X75 = "FK302404";
        public const string DischargeDate = "FK302405";
        public const string X90 = "FK302406";
        public const string X130 = "FK302407";
        public const string X131 = "FK302408";
        public const string SignOffS = "FK302409";
        public const string SignDateS = "FK302410";
        public const string SignCoderS = "FK302411";
        /// <summary>
        /// X121a_Legacy to X121h_Legacy take items 12 to 19, and X150_Legacy and X151_Legacy take
        /// 20 and 21, after the sign-off triple at 09 to 11.
        /// </summary>
        public const string X121a_Legacy = "FK302412";
        public const string X121b_Legacy = "FK302413";
        public const string X121c_Legacy = "FK302414";
        public const string X121d_Legacy = "FK302415";
        public const string X121e_Legacy = "FK302416";
        public const string X121f_Legacy = "FK302417";
        public const string X121g_Legacy = "FK302418";
        public const string X121h_Legacy = "FK302419";
        public const string X150_Legacy = "FK302420";
        public const string X151_Legacy = "FK302421";
        /// <summary>
        /// DischargeTime is item 22, the last in the block and far from DischargeDate at 05, just
        /// as AdmitTime sits apart from AdmitDate in block 004.
        /// </summary>
        public const string DischargeTime = "FK302422";

        /// <summary>
        /// Block 025 (suffix T) is the last section with a sign-off triple: T1a and T1b at items 01
        /// and 02, then the sign-off keys at 03 to 05.
        /// </summary>
        public const string T1a = "FK302501";
        public const string T1b = "FK302502";
        public const string SignOffT = "FK302503";
        public const string SignDateT = "FK302504";
        public const string SignCoderT = "FK302505";

        /// <summary>
        /// Block 026 holds batch and coding keys with no sign-off triple; items 04 to 06 are not
        /// assigned in this class, so InputDate follows CoderNumber at item 07.
        /// </summary>
        public const string BatchYear = "FK302601";
        public const string BatchPeriod = "FK302602";
        public const string CoderNumber = "FK302603";
        public const string InputDate = "FK302607";
        public const string InputTime = "FK302608";
        public const string InputCoder = "FK302609";
        /// <summary>
        /// FinishDate and FinishTime at items 10 and 11 follow the same date-then-time order as
        /// InputDate and InputTime at 07 and 08.
        /// </summary>
        public const string FinishDate = "FK302610";
        public const string FinishTime = "FK302611";

        /// <summary>
        /// Block 027 holds six Is-prefixed flag keys at items 01 to 06 and FileCreateDate at 07;
        /// items 08 to 10 are unassigned in this class, and AgeNumber, AgeCode, LOSDays and
        /// LOSTotal take 11 to 14.
        /// </summary>
        public const string IsValid = "FK302701";
        public const string IsCustomValid = "FK302702";
        public const string IsComplete = "FK302703";
        public const string IsFileCreate = "FK302704";
        public const string IsCorrect = "FK302705";
        public const string IsDelete = "FK302706";
        public const string FileCreateDate = "FK302707";
        public const string AgeNumber = "FK302711";
        public const string AgeCode = "FK302712";
        public const string LOSDays = "FK302713";
        public const string LOSTotal = "FK302714";

        /// <summary>
        /// Block 028 numbers AncillaryField11 to AncillaryField27 from item 01, so the item is the
        /// field number minus ten: AncillaryField11 is FK302801 and AncillaryField27 is FK302817.
        /// No AncillaryField1 to AncillaryField10 keys are declared in this class.
        /// </summary>
        public const string AncillaryField11 = "FK302801";
        public const string AncillaryField12 = "FK302802";
        public const string AncillaryField13 = "FK302803";
        public const string AncillaryField14 = "FK302804";
        public const string AncillaryField15 = "FK302805";
        public const string AncillaryField16 = "FK302806";
        public const string AncillaryField17 = "FK302807";
        public const string AncillaryField18 = "FK302808";
        public const string AncillaryField19 = "FK302809";
        public const string AncillaryField20 = "FK302810";
        public const string AncillaryField21 = "FK302811";
        public const string AncillaryField22 = "FK302812";
        public const string AncillaryField23 = "FK302813";
        public const string AncillaryField24 = "FK302814";
        public const string AncillaryField25 = "FK302815";
        public const string AncillaryField26 = "FK302816";
        public const string AncillaryField27 = "FK302817";

        /// <summary>
        /// Block 029 maps BasicOption1 to BasicOption19 directly to items 01 to 19, so
        /// BasicOption12 is FK302912.
        /// </summary>
        public const string BasicOption1 = "FK302901";
        public const string BasicOption2 = "FK302902";
        public const string BasicOption3 = "FK302903";
        public const string BasicOption4 = "FK302904";
        public const string BasicOption5 = "FK302905";
        public const string BasicOption6 = "FK302906";
        public const string BasicOption7 = "FK302907";
        public const string BasicOption8 = "FK302908";
        public const string BasicOption9 = "FK302909";
        public const string BasicOption10 = "FK302910";
        public const string BasicOption11 = "FK302911";
        public const string BasicOption12 = "FK302912";
        public const string BasicOption13 = "FK302913";
        public const string BasicOption14 = "FK302914";
        public const string BasicOption15 = "FK302915";
        public const string BasicOption16 = "FK302916";
        public const string BasicOption17 = "FK302917";
        public const string BasicOption18 = "FK302918";
        public const string BasicOption19 = "FK302919";

        /// <summary>
        /// Block 030 is a repeating group: IntervCount and IntervOccurrence at items 01 and 02,
        /// then the Interv value keys from IntervDate at 04 to IntervComments at 24. Item 03 is not
        /// assigned in this class.
        /// </summary>
        public const string IntervCount = "FK303001";
        public const string IntervOccurrence = "FK303002";
        public const string IntervDate = "FK303004";
        public const string IntervTimeIn = "FK303005";
        public const string IntervDateOut = "FK303006";
        public const string IntervTimeOut = "FK303007";
        public const string IntervTimeMinutes = "FK303008";
        public const string IntervCode = "FK303009";
        public const string IntervAttribStatus = "FK303010";
        public const string IntervAttribLocation = "FK303011";
        public const string IntervAttribExtent = "FK303012";
        public const string IntervEUL = "FK303013";
        public const string IntervExtra = "FK303014";
        public const string IntervOOHIndicator = "FK303015";
        public const string IntervOOHInstitution = "FK303016";
        public const string IntervProviderNumber = "FK303017";
        public const string IntervProviderService = "FK303018";
        public const string IntervTissueCode = "FK303019";
        public const string IntervLocation = "FK303020";
        public const string IntervAnaestID = "FK303021";
        public const string IntervAnaestTechnique = "FK303022";
        public const string IntervUnplanReturn = "FK303023";
        public const string IntervComments = "FK303024";

        /// <summary>
        /// Block 031 uses the same count and occurrence layout with ProjectCount at 01,
        /// ProjectOccurrence at 02 and ProjectNumber at 03; DataField1 to DataField24 then take
        /// items 04 to 27, so a data field's item is its number plus three, and DataField10 is
        /// FK303113.
        /// </summary>
        public const string ProjectCount = "FK303101";
        public const string ProjectOccurrence = "FK303102";
        public const string ProjectNumber = "FK303103";
        public const string DataField1 = "FK303104";
        public const string DataField2 = "FK303105";
        public const string DataField3 = "FK303106";
        public const string DataField4 = "FK303107";
        public const string DataField5 = "FK303108";
        public const string DataField6 = "FK303109";
        public const string DataField7 = "FK303110";
        public const string DataField8 = "FK303111";
        public const string DataField9 = "FK303112";
        public const string DataField10 = "FK303113";
        public const string DataField11 = "FK303114";
        public const string DataField12 = "FK303115";
        public const string DataField13 = "FK303116";
        public const string DataField14 = "FK303117";
        public const string DataField15 = "FK303118";
        public const string DataField16 = "FK303119";
        public const string DataField17 = "FK303120";
        public const string DataField18 = "FK303121";
        public const string DataField19 = "FK303122";
        public const string DataField20 = "FK303123";
        public const string DataField21 = "FK303124";
        public const string DataField22 = "FK303125";
        public const string DataField23 = "FK303126";
        public const string DataField24 = "FK303127";

        /// <summary>
        /// Block 032 is another repeating group: ProviderCount and ProviderOccurrence at items 01
        /// and 02, then three value keys at 03 to 05.
        /// </summary>
        public const string ProviderCount = "FK303201";
        public const string ProviderOccurrence = "FK303202";
        public const string ProviderType = "FK303203";
        public const string ProviderNumber = "FK303204";
        public const string ProviderService = "FK303205";

        /// <summary>
        /// Block 033 follows the same layout: InteruptCount at 01, InteruptOccurrence at 02, X100,
        /// X110 and X120 at 03 to 05, and InteruptLOS at 06.
        /// </summary>
        public const string InteruptCount = "FK303301";
        public const string InteruptOccurrence = "FK303302";
        public const string X100 = "FK303303";
        public const string X110 = "FK303304";
        public const string X120 = "FK303305";
        public const string InteruptLOS = "FK303306";

        /// <summary>
        /// Block 034 holds twelve abbreviated keys, ABS through PAIN_MH, at items 01 to 12 in
        /// declaration order.
        /// </summary>
        public const string ABS = "FK303401";
        public const string CPS = "FK303402";
        public const string DRS = "FK303403";
        public const string ADL_S = "FK303404";
        public const string ADL_H = "FK303405";
        public const string DSI = "FK303406";
        public const string RHO = "FK303407";
        public const string SCI = "FK303408";
        public const string SOS = "FK303409";
        public const string PSS_Short = "FK303410";
        public const string PSS_Long = "FK303411";
        public const string PAIN_MH = "FK303412";

        /// <summary>
        /// Block 035 gives the twenty CAP_ keys consecutive items 01 to 20, CAP_HarmOthers first
        /// and CAP_Falls last.
        /// </summary>
        public const string CAP_HarmOthers = "FK303501";
        public const string CAP_SelfHarm = "FK303502";
        public const string CAP_SelfCare = "FK303503";
        public const string CAP_SocialRelationships = "FK303504";
        public const string CAP_SupportSystems = "FK303505";
        public const string CAP_InterpersonalConflict = "FK303506";
        public const string CAP_TraumaticEvents = "FK303507";
        public const string CAP_CriminalActivity = "FK303508";
        public const string CAP_PersonalFinances = "FK303509";
        public const string CAP_EducationEmployment = "FK303510";
        public const string CAP_ControlInterventions = "FK303511";
        public const string CAP_MedicationManagement = "FK303512";
        public const string CAP_Rehospitalization = "FK303513";
        public const string CAP_Smoking = "FK303514";
        public const string CAP_SubstanceUse = "FK303515";
        public const string CAP_WeightManagement = "FK303516";
        public const string CAP_Exercise = "FK303517";
        public const string CAP_SleepDisturbance = "FK303518";
        public const string CAP_Pain = "FK303519";
        public const string CAP_Falls = "FK303520";

        /// <summary>
        /// Block 036 gives its thirty-one MHAP_ keys only odd items, 01, 03 and so on up to 61, so
        /// the n-th key in declaration order is item 2n minus 1: MHAP_Pain, the twenty-fifth, is
        /// FK303649. No even item in this block is used in this class.
        /// </summary>
        public const string MHAP_Violence = "FK303601";
        public const string MHAP_SelfHarm = "FK303603";
        public const string MHAP_AbuseByOthers = "FK303605";
        public const string MHAP_CriminalActivity = "FK303607";
        public const string MHAP_SelfCare = "FK303609";
        /// <summary>
        /// MHAP_SelfCareB and MHAP_SupportSystemsB, like MHAP_BladderBowelB further down, are
        /// separate keys two items after the key whose stem they share.
        /// </summary>
        public const string MHAP_SelfCareB = "FK303611";
        public const string MHAP_SocialFunction = "FK303613";
        public const string MHAP_InterPersonalConflict = "FK303615";
        public const string MHAP_VocationalRehab = "FK303617";
        public const string MHAP_SupportSystems = "FK303619";
        public const string MHAP_SupportSystemsB = "FK303621";
        public const string MHAP_EconomicStatus = "FK303623";
        public const string MHAP_Adherence = "FK303625";
        public const string MHAP_PsychotropicDrugReview = "FK303627";
        public const string MHAP_PhysicalRestraintSeclusion = "FK303629";
        public const string MHAP_AcuteControlMedication = "FK303631";
        public const string MHAP_RevolvingDoor = "FK303633";
        public const string MHAP_DischargeResources = "FK303635";
        public const string MHAP_AddictiveBehaviours = "FK303637";
        public const string MHAP_Nutrition = "FK303639";
        public const string MHAP_Dehydration = "FK303641";
        public const string MHAP_Polydipsia = "FK303643";
        public const string MHAP_SkinFootConditions = "FK303645";
        public const string MHAP_OralHealth = "FK303647";
        public const string MHAP_Pain = "FK303649";
        public const string MHAP_BladderBowel = "FK303651";
        public const string MHAP_BladderBowelB = "FK303653";
        public const string MHAP_Cognition = "FK303655";
        public const string MHAP_CommunicationDisorders = "FK303657";
        public const string MHAP_BehaviourDisturbance = "FK303659";
        public const string MHAP_DecisionalIntegrity = "FK303661";

        /// <summary>
        /// Block 037 has four keys at items 01 to 04, the three SCIPP_ keys followed by CMI_Weight.
        /// </summary>
        public const string SCIPP_ID = "FK303701";
        public const string SCIPP_Category = "FK303702";
        public const string SCIPP_Group = "FK303703";
        public const string CMI_Weight = "FK303704";

        /// <summary>
        /// Block 038 holds the thirteen IAR_ keys at items 01 to 13: a consent flag and effective
        /// date, the date, time and obtainer of consent, an entry date and time, and two sets made
        /// of an Is flag with its own date and time.
        /// </summary>
        public const string IAR_ConsentFlag = "FK303801";
        public const string IAR_DateEffected = "FK303802";
        public const string IAR_DateConsentGiven = "FK303803";
        public const string IAR_TimeConsentGiven = "FK303804";
        public const string IAR_WhoObtainedConsent = "FK303805";
        public const string IAR_DateInformationEnter = "FK303806";
        public const string IAR_TimeInformationEnter = "FK303807";
        public const string IAR_CCIM_IsSubmitted = "FK303808";
        public const string IAR_DateSubmittedToCCIM = "FK303809";
        public const string IAR_TimeSubmittedToCCIM = "FK303810";
        public const string IAR_CCIM_IsCorrected = "FK303811";
        public const string IAR_DateCorrectedToCCIM = "FK303812";
        public const string IAR_TimeCorrectedToCCIM = "FK303813";

        /// <summary>
        /// The generic slots use blocks 980 to 984, each holding five keys of each kind in fixed
        /// order: Date at items 01 to 05, Time 06 to 10, LookUp 11 to 15, Number 16 to 20, Text 21
        /// to 25, Note 26 to 30. For slot n the block is 980 plus (n minus 1) divided by 5, and the
        /// item is the kind's first item plus the remainder; Text17 gives block 983, item 21 plus
        /// 1, FK398322.
        /// </summary>
        public const string Date1 = "FK398001";
        public const string Date2 = "FK398002";
        public const string Date3 = "FK398003";
        public const string Date4 = "FK398004";
        public const string Date5 = "FK398005";
        public const string Time1 = "FK398006";
        public const string Time2 = "FK398007";
        public const string Time3 = "FK398008";
        public const string Time4 = "FK398009";
        public const string Time5 = "FK398010";
        public const string LookUp1 = "FK398011";
        public const string LookUp2 = "FK398012";
        public const string LookUp3 = "FK398013";
        public const string LookUp4 = "FK398014";
        public const string LookUp5 = "FK398015";
        public const string Number1 = "FK398016";
        public const string Number2 = "FK398017";
        public const string Number3 = "FK398018";
        public const string Number4 = "FK398019";
        public const string Number5 = "FK398020";
        public const string Text1 = "FK398021";
        public const string Text2 = "FK398022";
        public const string Text3 = "FK398023";
        public const string Text4 = "FK398024";
        public const string Text5 = "FK398025";
        public const string Note1 = "FK398026";
        public const string Note2 = "FK398027";
        public const string Note3 = "FK398028";
        public const string Note4 = "FK398029";
        public const string Note5 = "FK398030";

        /// <summary>
        /// Block 981 repeats the layout for slots 6 to 10, so Date6 is item 01 of this block rather
        /// than item 06, and Note10 closes it at FK398130.
        /// </summary>
        public const string Date6 = "FK398101";
        public const string Date7 = "FK398102";
        public const string Date8 = "FK398103";
        public const string Date9 = "FK398104";
        public const string Date10 = "FK398105";
        public const string Time6 = "FK398106";
        public const string Time7 = "FK398107";
        public const string Time8 = "FK398108";
        public const string Time9 = "FK398109";
        public const string Time10 = "FK398110";
        public const string LookUp6 = "FK398111";
        public const string LookUp7 = "FK398112";
        public const string LookUp8 = "FK398113";
        public const string LookUp9 = "FK398114";
        public const string LookUp10 = "FK398115";
        public const string Number6 = "FK398116";
        public const string Number7 = "FK398117";
        public const string Number8 = "FK398118";
        public const string Number9 = "FK398119";
        public const string Number10 = "FK398120";
        public const string Text6 = "FK398121";
        public const string Text7 = "FK398122";
        public const string Text8 = "FK398123";
        public const string Text9 = "FK398124";
        public const string Text10 = "FK398125";
        public const string Note6 = "FK398126";
        public const string Note7 = "FK398127";
        public const string Note8 = "FK398128";
        public const string Note9 = "FK398129";
        public const string Note10 = "FK398130";

        /// <summary>
        /// Block 982 holds slots 11 to 15; Number13, the third number slot in the block, is item 16
        /// plus 2, FK398218.
        /// </summary>
        public const string Date11 = "FK398201";
        public const string Date12 = "FK398202";
        public const string Date13 = "FK398203";
        public const string Date14 = "FK398204";
        public const string Date15 = "FK398205";
        public const string Time11 = "FK398206";
        public const string Time12 = "FK398207";
        public const string Time13 = "FK398208";
        public const string Time14 = "FK398209";
        public const string Time15 = "FK398210";
        public const string LookUp11 = "FK398211";
        public const string LookUp12 = "FK398212";
        public const string LookUp13 = "FK398213";
        public const string LookUp14 = "FK398214";
        public const string LookUp15 = "FK398215";
        public const string Number11 = "FK398216";
        public const string Number12 = "FK398217";
        public const string Number13 = "FK398218";
        public const string Number14 = "FK398219";
        public const string Number15 = "FK398220";
        public const string Text11 = "FK398221";
        public const string Text12 = "FK398222";
        public const string Text13 = "FK398223";
        public const string Text14 = "FK398224";
        public const string Text15 = "FK398225";
        public const string Note11 = "FK398226";
        public const string Note12 = "FK398227";
        public const string Note13 = "FK398228";
        public const string Note14 = "FK398229";
        public const string Note15 = "FK398230";

        /// <summary>
        /// Block 983 holds slots 16 to 20 in the same order, with Time16 at item 06 and LookUp20 at
        /// item 15.
        /// </summary>
        public const string Date16 = "FK398301";
        public const string Date17 = "FK398302";
        public const string Date18 = "FK398303";
        public const string Date19 = "FK398304";
        public const string Date20 = "FK398305";
        public const string Time16 = "FK398306";
        public const string Time17 = "FK398307";
        public const string Time18 = "FK398308";
        public const string Time19 = "FK398309";
        public const string Time20 = "FK398310";
        public const string LookUp16 = "FK398311";
        public const string LookUp17 = "FK398312";
        public const string LookUp18 = "FK398313";
        public const string LookUp19 = "FK398314";
        public const string LookUp20 = "FK398315";
        public const string Number16 = "FK398316";
        public const string Number17 = "FK398317";
        public const string Number18 = "FK398318";
        public const string Number19 = "FK398319";
        public const string Number20 = "FK398320";
        public const string Text16 = "FK398321";
        public const string Text17 = "FK398322";
        public const string Text18 = "FK398323";
        public const string Text19 = "FK398324";
        public const string Text20 = "FK398325";
        public const string Note16 = "FK398326";
        public const string Note17 = "FK398327";
        public const string Note18 = "FK398328";
        public const string Note19 = "FK398329";
        public const string Note20 = "FK398330";

        /// <summary>
        /// Block 984 holds slots 21 to 25 and is the last of these mixed blocks, so Date, Time,
        /// Number, Text and Note slots stop at 25 in this class, while LookUp numbering continues
        /// in block 986.
        /// </summary>
        public const string Date21 = "FK398401";
        public const string Date22 = "FK398402";
        public const string Date23 = "FK398403";
        public const string Date24 = "FK398404";
        public const string Date25 = "FK398405";
        public const string Time21 = "FK398406";
        public const string Time22 = "FK398407";
        public const string Time23 = "FK398408";
        public const string Time24 = "FK398409";
        public const string Time25 = "FK398410";
        public const string LookUp21 = "FK398411";
        public const string LookUp22 = "FK398412";
        public const string LookUp23 = "FK398413";
        public const string LookUp24 = "FK398414";
        public const string LookUp25 = "FK398415";
        public const string Number21 = "FK398416";
        public const string Number22 = "FK398417";
        public const string Number23 = "FK398418";
        public const string Number24 = "FK398419";
        public const string Number25 = "FK398420";
        public const string Text21 = "FK398421";
        public const string Text22 = "FK398422";
        public const string Text23 = "FK398423";
        public const string Text24 = "FK398424";
        public const string Text25 = "FK398425";
        public const string Note21 = "FK398426";
        public const string Note22 = "FK398427";
        public const string Note23 = "FK398428";
        public const string Note24 = "FK398429";
        public const string Note25 = "FK398430";

        /// <summary>
        /// Block 985 maps NurseArea1 to NurseArea10 directly to items 01 to 10, so NurseArea7 is
        /// FK398507.
        /// </summary>
        public const string NurseArea1 = "FK398501";
        public const string NurseArea2 = "FK398502";
        public const string NurseArea3 = "FK398503";
        public const string NurseArea4 = "FK398504";
        public const string NurseArea5 = "FK398505";
        public const string NurseArea6 = "FK398506";
        public const string NurseArea7 = "FK398507";
        public const string NurseArea8 = "FK398508";
        public const string NurseArea9 = "FK398509";
        public const string NurseArea10 = "FK398510";

        /// <summary>
        /// Block 986 continues LookUp numbering from 26 without the mixed layout: the item is the
        /// slot number minus 25, so LookUp26 is FK398601 and LookUp50, the last key in the class,
        /// is FK398625.
        /// </summary>
        public const string LookUp26 = "FK398601";
        public const string LookUp27 = "FK398602";
        public const string LookUp28 = "FK398603";
        public const string LookUp29 = "FK398604";
        public const string LookUp30 = "FK398605";
        public const string LookUp31 = "FK398606";
        public const string LookUp32 = "FK398607";
        public const string LookUp33 = "FK398608";
        public const string LookUp34 = "FK398609";
        public const string LookUp35 = "FK398610";
        public const string LookUp36 = "FK398611";
        public const string LookUp37 = "FK398612";
        public const string LookUp38 = "FK398613";
        public const string LookUp39 = "FK398614";
        public const string LookUp40 = "FK398615";
        public const string LookUp41 = "FK398616";
        public const string LookUp42 = "FK398617";
        public const string LookUp43 = "FK398618";
        public const string LookUp44 = "FK398619";
        public const string LookUp45 = "FK398620";
        public const string LookUp46 = "FK398621";
        public const string LookUp47 = "FK398622";
        public const string LookUp48 = "FK398623";
        public const string LookUp49 = "FK398624";
        public const string LookUp50 = "FK398625";
    }

}
