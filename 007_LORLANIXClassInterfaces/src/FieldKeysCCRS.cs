/*
 * Defines a flat table of string constants that give readable member names to keys written as the
 * letters FK followed by six digits beginning with 20. The keys are grouped by their hundreds
 * digits. Within a group, related members take consecutive or evenly spaced numbers, so the
 * numeric value rises in declaration order from the first member to the last. There is no shared
 * state, no method and no required call order. Every member can be used wherever C# demands a
 * constant, such as a switch case label or an attribute argument.
 */
namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// Being static, the class cannot be instantiated or inherited. Because the members are const,
    /// C# copies each value into every assembly that references it at compile time. A changed value
    /// reaches another assembly only after that assembly is rebuilt, and until then the two
    /// disagree on which key a name stands for. Values rise strictly in declaration order, so no
    /// two members share a value. A new member keeps that true only if its number is not already
    /// used here.
    /// </summary>
    public static class FieldKeysCCRS
    {
        /// <summary>
        /// The first fifteen keys run without a gap from FK200001 to FK200015 in declaration order,
        /// so a member's value here can be read off by position: HiddenChartNumber is fifth and
        /// gives FK200005.
        /// </summary>
        public const string RecordID = "FK200001";
        public const string ModuleType = "FK200002";
        public const string ModuleID = "FK200003";
        public const string ModuleLink = "FK200004";
        /// <summary>
        /// HiddenChartNumber, ChartNumber (FK200211), FixChartNumber (FK200213) and
        /// SecondChartRegisterNumber (FK200161) are four separate keys. Picking one by a
        /// similar-looking name compiles fine but addresses a different key.
        /// </summary>
        public const string HiddenChartNumber = "FK200005";
        public const string LinkID = "FK200006";
        public const string VisitDate = "FK200007";
        public const string VisitTime = "FK200008";
        public const string BatchRecordType = "FK200009";
        public const string BatchRecordFiller = "FK200010";
        public const string UserCode = "FK200011";
        public const string UserDescription = "FK200012";
        public const string VolumeID = "FK200013";
        /// <summary>
        /// Y1 and Y1_MD (FK202409) are distinct keys, as are Y3 (FK200153) and Y3_MD (FK202411).
        /// The suffix, not the letter and digit, decides which key is meant.
        /// </summary>
        public const string Y1 = "FK200014";
        public const string HiddenOtherSystemMRN = "FK200015";
        /// <summary>
        /// The FK2001xx group starts at 102, not 101, and its numbers are spaced unevenly (102 to
        /// 104, then 110, 120 to 125, 130 to 132, 140). A member's value therefore cannot be
        /// derived from its place in this group.
        /// </summary>
        public const string Y2 = "FK200102";
        public const string RegionalLink = "FK200103";
        public const string HospitalLink = "FK200104";
        public const string AA1 = "FK200110";
        public const string Gender = "FK200120";
        public const string BirthDate = "FK200121";
        public const string BirthDateEstimated = "FK200122";
        /// <summary>
        /// AA4a, AA4b and AA4c continue the run that starts at Gender (FK200120), so the three
        /// lettered keys sit at 123, 124 and 125 directly after BirthDateEstimated.
        /// </summary>
        public const string AA4a = "FK200123";
        public const string AA4b = "FK200124";
        public const string AA4c = "FK200125";
        public const string HealthCareNumber = "FK200130";
        public const string HCNVersion = "FK200131";
        public const string HCNProvince = "FK200132";
        /// <summary>
        /// InstitutionNumber, InstitutionFrom (FK200304) and InstitutionTo (FK202222) are three
        /// separate keys despite the shared prefix.
        /// </summary>
        public const string InstitutionNumber = "FK200140";
        /// <summary>
        /// The assessment type is spread over separate keys, one per suffix. AD, FA and DC sit
        /// together at 150 to 152. QA lands at 158, after Y3, SiteNumber, CoderNumber,
        /// SensitivityLevel and UniversalEpisodeIdentifier. Code that handles every type has to
        /// name all four members.
        /// </summary>
        public const string AssessmentType_AD = "FK200150";
        public const string AssessmentType_FA = "FK200151";
        public const string AssessmentType_DC = "FK200152";
        public const string Y3 = "FK200153";
        public const string SiteNumber = "FK200154";
        public const string CoderNumber = "FK200155";
        public const string SensitivityLevel = "FK200156";
        public const string UniversalEpisodeIdentifier = "FK200157";	// New item in 4.2 (CHSRS Ref: 1.3.4.5)
        public const string AssessmentType_QA = "FK200158";	// New item in 4.2 (CHSRS Ref: 1.3.4.3)
        /// <summary>
        /// From EncounterNumber at 159 the keys climb by one through VisitNurseArea at 164. The run
        /// then steps past 165 and resumes with InterfaceDate at 166.
        /// </summary>
        public const string EncounterNumber = "FK200159";
        public const string HospitalAccountRecord = "FK200160";
        public const string SecondChartRegisterNumber = "FK200161";	// New item in 4.2 (CHSRS Re: 1.15.5.7)
        public const string AttendingPhysician = "FK200162";
        public const string ReferringProvider = "FK200163";
        public const string VisitNurseArea = "FK200164";
        /// <summary>
        /// InterfaceDate, InterfaceTime and InterfaceCoder resemble InputDate, InputTime and
        /// InputCoder (FK203404 to FK203406) and VisitDate/VisitTime (FK200007, FK200008) in name
        /// only. Each is its own key, and none of these trios share a value.
        /// </summary>
        public const string InterfaceDate = "FK200166";
        public const string InterfaceTime = "FK200167";
        public const string InterfaceCoder = "FK200168";
        /// <summary>
        /// The FK2002xx group opens at 202 with the four name keys in the order last, middle,
        /// first, maiden. Ward, room and the two assessment dates follow. This declaration order,
        /// not alphabetical order, fixes their numbers.
        /// </summary>
        public const string LastName = "FK200202";
        public const string MiddleName = "FK200203";
        public const string FirstName = "FK200204";
        public const string MaidenName = "FK200205";
        public const string NursingArea = "FK200206";
        public const string RoomNumber = "FK200207";
        public const string AssessmentDate_A3 = "FK200208";
        public const string NextAssessmentDate = "FK200209";
        public const string MaritalStatus = "FK200210";
        public const string ChartNumber = "FK200211";
        public const string RegisterNumber = "FK200212";
        public const string FixChartNumber = "FK200213";
        public const string RegionPatientID = "FK200214";
        /// <summary>
        /// A7a through A7k take eleven consecutive values starting at 222, so a letter's value is
        /// 222 plus its distance from a. For example, A7f is five letters after a and gives
        /// FK200227.
        /// </summary>
        public const string A7a = "FK200222";
        public const string A7b = "FK200223";
        public const string A7c = "FK200224";
        public const string A7d = "FK200225";
        public const string A7e = "FK200226";
        public const string A7f = "FK200227";
        public const string A7g = "FK200228";
        public const string A7h = "FK200229";
        public const string A7i = "FK200230";
        public const string A7j = "FK200231";
        public const string A7k = "FK200232";
        /// <summary>
        /// A key ending in All sits exactly one below the first lettered key of its series, here
        /// A10All at 242 and A10a at 243. Every All key in this class follows that rule, from A9All
        /// and AB5All down to P1aAll and P2All.
        /// </summary>
        public const string A10All = "FK200242";
        public const string A10a = "FK200243";
        public const string A10b = "FK200244";
        public const string A10c = "FK200245";
        public const string A10d = "FK200246";
        public const string A10e = "FK200247";
        public const string A10f = "FK200248";
        public const string A10g = "FK200249";
        public const string A10h = "FK200250";
        /// <summary>
        /// A11a/A11b (252, 253) and A12a/A12b (255, 256) leave 254 between them, so A12a is not
        /// A11b plus one.
        /// </summary>
        public const string A11a = "FK200252";
        public const string A11b = "FK200253";
        public const string A12a = "FK200255";
        public const string A12b = "FK200256";
        /// <summary>
        /// A9 keeps two parallel runs of six: the FA run at 262 to 267 and the QA run right after
        /// it at 268 to 273. Each QA key therefore equals its FA counterpart plus six; for example,
        /// A9c_FA is FK200264 and A9c_QA is FK200270. A9All at 261 precedes both runs.
        /// </summary>
        public const string A9All = "FK200261";
        public const string A9a_FA = "FK200262";
        public const string A9b_FA = "FK200263";
        public const string A9c_FA = "FK200264";
        public const string A9d_FA = "FK200265";
        public const string A9e_FA = "FK200266";
        public const string A9f_FA = "FK200267";
        public const string A9a_QA = "FK200268";	// Added in 4.2 for QA (CHSRS Ref: 1.7.5.1)
        public const string A9b_QA = "FK200269";	// Added in 4.2 for QA (CHSRS Ref: 1.7.5.2)
        public const string A9c_QA = "FK200270";	// Added in 4.2 for QA (CHSRS Ref: 1.7.5.3)
        public const string A9d_QA = "FK200271";	// Added in 4.2 for QA (CHSRS Ref: 1.7.5.4)
        public const string A9e_QA = "FK200272";	// Added in 4.2 for QA (CHSRS Ref: 1.7.5.5)
        public const string A9f_QA = "FK200273";	// Added in 4.2 for QA (CHSRS Ref: 1.7.5.6)
        /// <summary>
        /// The FK2003xx group mixes named and lettered keys. AdmitDate, InstitutionFrom and
        /// PostalCode sit at 302, 304 and 306, interleaved with AB2a and AB3, so the AB keys are
        /// not consecutive among themselves.
        /// </summary>
        public const string AdmitDate = "FK200302";
        public const string AB2a = "FK200303";
        public const string InstitutionFrom = "FK200304";
        public const string AB3 = "FK200305";
        public const string PostalCode = "FK200306";
        /// <summary>
        /// AB5All at 312 is followed by AB5a to AB5e at 313 to 317, so AB5c is 313 + 2 = FK200315.
        /// </summary>
        public const string AB5All = "FK200312";
        public const string AB5a = "FK200313";
        public const string AB5b = "FK200314";
        public const string AB5c = "FK200315";
        public const string AB5d = "FK200316";
        public const string AB5e = "FK200317";
        /// <summary>
        /// AB7, AB8 and AB9 are single keys at 321 to 323, with no lettered companions and no All
        /// key in front of them.
        /// </summary>
        public const string AB7 = "FK200321";
        public const string AB8 = "FK200322";
        public const string AB9 = "FK200323";
        /// <summary>
        /// AB10All at 331 leads six items, AB10a to AB10f, at 332 to 337.
        /// </summary>
        public const string AB10All = "FK200331";
        public const string AB10a = "FK200332";
        public const string AB10b = "FK200333";
        public const string AB10c = "FK200334";
        public const string AB10d = "FK200335";
        public const string AB10e = "FK200336";
        public const string AB10f = "FK200337";
        /// <summary>
        /// AC1 letters do not map to offsets evenly. Letters a to g take 403 to 409, i jumps to
        /// 412, m to 417 and s to 424. An AC1 value must therefore be taken from this list rather
        /// than computed from its letter: AC1j is 413, not 403 + 9 = 412.
        /// </summary>
        public const string AC1a = "FK200403";
        public const string AC1b = "FK200404";
        public const string AC1c = "FK200405";
        public const string AC1d = "FK200406";
        public const string AC1e = "FK200407";
        public const string AC1f = "FK200408";
        public const string AC1g = "FK200409";
        public const string AC1i = "FK200412";
        public const string AC1j = "FK200413";
        public const string AC1k = "FK200414";
        public const string AC1m = "FK200417";
        public const string AC1n = "FK200418";
        public const string AC1o = "FK200419";
        public const string AC1p = "FK200420";
        public const string AC1q = "FK200421";
        public const string AC1s = "FK200424";
        public const string AC1t = "FK200425";
        public const string AC1u = "FK200426";
        public const string AC1v = "FK200427";
        public const string AC1w = "FK200428";
        /// <summary>
        /// The FK2005xx group runs without a gap from 502 to 506, mixing the AD keys with MISCode
        /// at 504 and UpdateDate_Z12 at 506.
        /// </summary>
        public const string AD1 = "FK200502";
        public const string AD2 = "FK200503";
        public const string MISCode = "FK200504";
        public const string AD4 = "FK200505";
        public const string UpdateDate_Z12 = "FK200506";
        /// <summary>
        /// The B keys form the FK2006xx group. B1 is at 602 and B2a/B2b at 603 and 604. B3All and
        /// B3a to B3d take 606 to 610, and B4 is at 612. B5a to B5f run 614 to 619, with B6 at 620.
        /// B5f and B6 sit side by side, so a further B5 item would need a number outside this run.
        /// </summary>
        public const string B1 = "FK200602";
        public const string B2a = "FK200603";
        public const string B2b = "FK200604";
        public const string B3All = "FK200606";
        public const string B3a = "FK200607";
        public const string B3b = "FK200608";
        public const string B3c = "FK200609";
        public const string B3d = "FK200610";
        public const string B4 = "FK200612";
        public const string B5a = "FK200614";
        public const string B5b = "FK200615";
        public const string B5c = "FK200616";
        public const string B5d = "FK200617";
        public const string B5e = "FK200618";
        public const string B5f = "FK200619";
        public const string B6 = "FK200620";
        /// <summary>
        /// Within the FK2007xx group, C1 to C3 are packed near the start. C4, C5, C6 and C7 are
        /// spread out at 732, 736, 741 and 746, with no fixed step between them.
        /// </summary>
        public const string C1 = "FK200702";
        public const string C2All = "FK200706";
        public const string C2a = "FK200707";
        public const string C2b = "FK200708";
        public const string C2c = "FK200709";
        public const string C3All = "FK200712";
        public const string C3a = "FK200713";
        public const string C3b = "FK200714";
        public const string C3c = "FK200715";
        public const string C3d = "FK200716";
        public const string C3e = "FK200717";
        public const string C3f = "FK200718";
        public const string C4 = "FK200732";
        public const string C5 = "FK200736";
        public const string C6 = "FK200741";
        public const string C7 = "FK200746";
        /// <summary>
        /// The D keys use the FK2008xx group with wide spacing: 802, 810, 811 and 820.
        /// </summary>
        public const string D1 = "FK200802";
        public const string D2a = "FK200810";
        public const string D2b = "FK200811";
        public const string D3 = "FK200820";
        /// <summary>
        /// E1a to E1p are sixteen consecutive keys from 903 to 918. E1k, the eleventh letter, is
        /// therefore 903 + 10 = FK200913.
        /// </summary>
        public const string E1a = "FK200903";
        public const string E1b = "FK200904";
        public const string E1c = "FK200905";
        public const string E1d = "FK200906";
        public const string E1e = "FK200907";
        public const string E1f = "FK200908";
        public const string E1g = "FK200909";
        public const string E1h = "FK200910";
        public const string E1i = "FK200911";
        public const string E1j = "FK200912";
        public const string E1k = "FK200913";
        public const string E1l = "FK200914";
        public const string E1m = "FK200915";
        public const string E1n = "FK200916";
        public const string E1o = "FK200917";
        public const string E1p = "FK200918";
        public const string E2 = "FK200921";
        public const string E3 = "FK200926";
        /// <summary>
        /// Keys ending in A and B come in adjacent pairs, with A on the even number and B on the
        /// next odd one, starting at 932. A letter's pair is 932 + 2 × its position from a. For
        /// example, E4c (position 2) gives E4cA = 936 and E4cB = 937.
        /// </summary>
        public const string E4aA = "FK200932";
        public const string E4aB = "FK200933";
        public const string E4bA = "FK200934";
        public const string E4bB = "FK200935";
        public const string E4cA = "FK200936";
        public const string E4cB = "FK200937";
        public const string E4dA = "FK200938";
        public const string E4dB = "FK200939";
        public const string E4eA = "FK200940";
        public const string E4eB = "FK200941";
        /// <summary>
        /// E5 stands alone at 951, after the E4 pairs end at 941.
        /// </summary>
        public const string E5 = "FK200951";
        /// <summary>
        /// The FK2010xx group holds two All series, F1 at 1003 to 1009 and F2 at 1022 to 1029, plus
        /// a plain F3 run at 1042 to 1044.
        /// </summary>
        public const string F1All = "FK201003";
        public const string F1a = "FK201004";
        public const string F1b = "FK201005";
        public const string F1c = "FK201006";
        public const string F1d = "FK201007";
        public const string F1e = "FK201008";
        public const string F1f = "FK201009";
        public const string F2All = "FK201022";
        public const string F2a = "FK201023";
        public const string F2b = "FK201024";
        public const string F2c = "FK201025";
        public const string F2d = "FK201026";
        public const string F2e = "FK201027";
        public const string F2f = "FK201028";
        public const string F2g = "FK201029";
        public const string F3a = "FK201042";
        public const string F3b = "FK201043";
        public const string F3c = "FK201044";
        /// <summary>
        /// G1aA to G1jB are ten A/B pairs in one unbroken run from 1103 to 1122. For letter
        /// position i, counted from a = 0, the A key is 1103 + 2i and the B key is one more. So
        /// G1eA (i = 4) is FK201111 and G1eB is FK201112.
        /// </summary>
        public const string G1aA = "FK201103";
        public const string G1aB = "FK201104";
        public const string G1bA = "FK201105";
        public const string G1bB = "FK201106";
        public const string G1cA = "FK201107";
        public const string G1cB = "FK201108";
        public const string G1dA = "FK201109";
        public const string G1dB = "FK201110";
        public const string G1eA = "FK201111";
        public const string G1eB = "FK201112";
        public const string G1fA = "FK201113";
        public const string G1fB = "FK201114";
        public const string G1gA = "FK201115";
        public const string G1gB = "FK201116";
        public const string G1hA = "FK201117";
        public const string G1hB = "FK201118";
        public const string G1iA = "FK201119";
        public const string G1iB = "FK201120";
        public const string G1jA = "FK201121";
        public const string G1jB = "FK201122";
        /// <summary>
        /// G2 and G3 are lower-case a/b pairs at 1132/1133 and 1136/1137, unlike the A/B suffix
        /// pairs of G1 and G4 around them.
        /// </summary>
        public const string G2a = "FK201132";
        public const string G2b = "FK201133";
        public const string G3a = "FK201136";
        public const string G3b = "FK201137";
        /// <summary>
        /// G4 repeats the G1 pair layout for six letters starting at 1141. G4dB, with d at position
        /// 3, is 1141 + 2 × 3 + 1 = FK201148.
        /// </summary>
        public const string G4aA = "FK201141";
        public const string G4aB = "FK201142";
        public const string G4bA = "FK201143";
        public const string G4bB = "FK201144";
        public const string G4cA = "FK201145";
        public const string G4cB = "FK201146";
        public const string G4dA = "FK201147";
        public const string G4dB = "FK201148";
        public const string G4eA = "FK201149";
        public const string G4eB = "FK201150";
        public const string G4fA = "FK201151";
        public const string G4fB = "FK201152";
        /// <summary>
        /// G5, G6 and G8 each start with their All key (1162, 1172, 1186), followed by their
        /// lettered items. G7 and G9 are single keys at 1182 and 1196.
        /// </summary>
        public const string G5All = "FK201162";
        public const string G5a = "FK201163";
        public const string G5b = "FK201164";
        public const string G5c = "FK201165";
        public const string G5d = "FK201166";
        public const string G6All = "FK201172";
        public const string G6a = "FK201173";
        public const string G6b = "FK201174";
        public const string G6c = "FK201175";
        public const string G6d = "FK201176";
        public const string G6e = "FK201177";
        public const string G7 = "FK201182";
        public const string G8All = "FK201186";
        public const string G8a = "FK201187";
        public const string G8b = "FK201188";
        public const string G8c = "FK201189";
        public const string G8d = "FK201190";
        public const string G9 = "FK201196";
        /// <summary>
        /// The FK2012xx group has H1a/H1b at 1202 and 1203, H2All with a to d at 1212 to 1216,
        /// H3All with a to i at 1222 to 1231, and H4 alone at 1242.
        /// </summary>
        public const string H1a = "FK201202";
        public const string H1b = "FK201203";
        public const string H2All = "FK201212";
        public const string H2a = "FK201213";
        public const string H2b = "FK201214";
        public const string H2c = "FK201215";
        public const string H2d = "FK201216";
        public const string H3All = "FK201222";
        public const string H3a = "FK201223";
        public const string H3b = "FK201224";
        public const string H3c = "FK201225";
        public const string H3d = "FK201226";
        public const string H3e = "FK201227";
        public const string H3f = "FK201228";
        public const string H3g = "FK201229";
        public const string H3h = "FK201230";
        public const string H3i = "FK201231";
        public const string H4 = "FK201242";
        /// <summary>
        /// I1 is the longest lettered series. After I1All at 1302, single letters a to z take 1303
        /// to 1328, and the doubled letters continue without a break from aa at 1329 to uu at 1349.
        /// So I1cc is 1329 + 2 = FK201331. Doubled names such as I1aa are separate from I1a.
        /// </summary>
        public const string I1All = "FK201302";
        public const string I1a = "FK201303";
        public const string I1b = "FK201304";
        public const string I1c = "FK201305";
        public const string I1d = "FK201306";
        public const string I1e = "FK201307";
        public const string I1f = "FK201308";
        public const string I1g = "FK201309";
        public const string I1h = "FK201310";
        public const string I1i = "FK201311";
        public const string I1j = "FK201312";
        public const string I1k = "FK201313";
        public const string I1l = "FK201314";
        public const string I1m = "FK201315";
        public const string I1n = "FK201316";
        public const string I1o = "FK201317";
        public const string I1p = "FK201318";
        public const string I1q = "FK201319";
        public const string I1r = "FK201320";
        public const string I1s = "FK201321";
        public const string I1t = "FK201322";
        public const string I1u = "FK201323";
        public const string I1v = "FK201324";
        public const string I1w = "FK201325";
        public const string I1x = "FK201326";
        public const string I1y = "FK201327";
        public const string I1z = "FK201328";
        public const string I1aa = "FK201329";
        public const string I1bb = "FK201330";
        public const string I1cc = "FK201331";
        public const string I1dd = "FK201332";
        public const string I1ee = "FK201333";
        public const string I1ff = "FK201334";
        public const string I1gg = "FK201335";
        public const string I1hh = "FK201336";
        public const string I1ii = "FK201337";
        public const string I1jj = "FK201338";
        public const string I1kk = "FK201339";
        public const string I1ll = "FK201340";
        public const string I1mm = "FK201341";
        public const string I1nn = "FK201342";
        public const string I1oo = "FK201343";
        public const string I1pp = "FK201344";
        public const string I1qq = "FK201345";
        public const string I1rr = "FK201346";
        public const string I1ss = "FK201347";
        public const string I1tt = "FK201348";
        public const string I1uu = "FK201349";
        /// <summary>
        /// I2All at 1362 leads thirteen items, I2a to I2m, at 1363 to 1375. I3a to I3f follow at
        /// 1382 to 1387 without an All key of their own.
        /// </summary>
        public const string I2All = "FK201362";
        public const string I2a = "FK201363";
        public const string I2b = "FK201364";
        public const string I2c = "FK201365";
        public const string I2d = "FK201366";
        public const string I2e = "FK201367";
        public const string I2f = "FK201368";
        public const string I2g = "FK201369";
        public const string I2h = "FK201370";
        public const string I2i = "FK201371";
        public const string I2j = "FK201372";
        public const string I2k = "FK201373";
        public const string I2l = "FK201374";
        public const string I2m = "FK201375";
        public const string I3a = "FK201382";
        public const string I3b = "FK201383";
        public const string I3c = "FK201384";
        public const string I3d = "FK201385";
        public const string I3e = "FK201386";
        public const string I3f = "FK201387";
        /// <summary>
        /// The FK2014xx group lays out J1 with fifteen items (1404 to 1418), J2 as a pair, J3 as
        /// ten items from 1442, and J4 and J5 each with an All key.
        /// </summary>
        public const string J1All = "FK201403";
        public const string J1a = "FK201404";
        public const string J1b = "FK201405";
        public const string J1c = "FK201406";
        public const string J1d = "FK201407";
        public const string J1e = "FK201408";
        public const string J1f = "FK201409";
        public const string J1g = "FK201410";
        public const string J1h = "FK201411";
        public const string J1i = "FK201412";
        public const string J1j = "FK201413";
        public const string J1k = "FK201414";
        public const string J1l = "FK201415";
        public const string J1m = "FK201416";
        public const string J1n = "FK201417";
        public const string J1o = "FK201418";
        public const string J2a = "FK201432";
        public const string J2b = "FK201433";
        public const string J3a = "FK201442";
        public const string J3b = "FK201443";
        public const string J3c = "FK201444";
        public const string J3d = "FK201445";
        public const string J3e = "FK201446";
        public const string J3f = "FK201447";
        public const string J3g = "FK201448";
        public const string J3h = "FK201449";
        public const string J3i = "FK201450";
        public const string J3j = "FK201451";
        public const string J4All = "FK201462";
        public const string J4a = "FK201463";
        public const string J4b = "FK201464";
        public const string J4c = "FK201465";
        public const string J4d = "FK201466";
        public const string J5All = "FK201472";
        public const string J5a = "FK201473";
        public const string J5b = "FK201474";
        public const string J5c = "FK201475";
        /// <summary>
        /// The FK2015xx group starts with K1All and three items, then K2a/K2b at 1512 and 1513.
        /// </summary>
        public const string K1All = "FK201503";
        public const string K1a = "FK201504";
        public const string K1b = "FK201505";
        public const string K1c = "FK201506";
        public const string K2a = "FK201512";
        public const string K2b = "FK201513";
        /// <summary>
        /// Unlike A9, whose FA and QA keys form two separate runs, the K3 keys interleave by
        /// letter: K3a_FA 1514, K3a_QA 1515, K3b_FA 1516, K3b_QA 1517. A QA key here is its FA
        /// counterpart plus one, not plus six.
        /// </summary>
        public const string K3a_FA = "FK201514";
        public const string K3a_QA = "FK201515";	// Added for QA in 4.2, replaces K3 (CHSRS Ref:5.2.5.2)
        public const string K3b_FA = "FK201516";
        public const string K3b_QA = "FK201517";	// Added for QA in 4.2, replaces K3b (CHSRS Ref:5.2.5.3)
        /// <summary>
        /// K4 and K5 follow the All pattern at 1522 and 1532. K5 has eight items, so K5h is 1533 +
        /// 7 = FK201540.
        /// </summary>
        public const string K4All = "FK201522";
        public const string K4a = "FK201523";
        public const string K4b = "FK201524";
        public const string K4c = "FK201525";
        public const string K5All = "FK201532";
        public const string K5a = "FK201533";
        public const string K5b = "FK201534";
        public const string K5c = "FK201535";
        public const string K5d = "FK201536";
        public const string K5e = "FK201537";
        public const string K5f = "FK201538";
        public const string K5g = "FK201539";
        public const string K5h = "FK201540";
        /// <summary>
        /// K6a and K6b close the K group at 1552 and 1553.
        /// </summary>
        public const string K6a = "FK201552";
        public const string K6b = "FK201553";
        /// <summary>
        /// L1All at 1603 and L1a to L1f at 1604 to 1609 make up the whole L group.
        /// </summary>
        public const string L1All = "FK201603";
        public const string L1a = "FK201604";
        public const string L1b = "FK201605";
        public const string L1c = "FK201606";
        public const string L1d = "FK201607";
        public const string L1e = "FK201608";
        public const string L1f = "FK201609";
        /// <summary>
        /// In the FK2017xx group, M1 and M2 are plain runs and M3 is single at 1721. M4, M5 and M6
        /// each open with an All key at 1732, 1752 and 1772. M5 has nine items, so M5i is 1753 + 8
        /// = FK201761.
        /// </summary>
        public const string M1a = "FK201703";
        public const string M1b = "FK201704";
        public const string M1c = "FK201705";
        public const string M1d = "FK201706";
        public const string M2a = "FK201712";
        public const string M2b = "FK201713";
        public const string M3 = "FK201721";
        public const string M4All = "FK201732";
        public const string M4a = "FK201733";
        public const string M4b = "FK201734";
        public const string M4c = "FK201735";
        public const string M4d = "FK201736";
        public const string M4e = "FK201737";
        public const string M4f = "FK201738";
        public const string M4g = "FK201739";
        public const string M5All = "FK201752";
        public const string M5a = "FK201753";
        public const string M5b = "FK201754";
        public const string M5c = "FK201755";
        public const string M5d = "FK201756";
        public const string M5e = "FK201757";
        public const string M5f = "FK201758";
        public const string M5g = "FK201759";
        public const string M5h = "FK201760";
        public const string M5i = "FK201761";
        public const string M6All = "FK201772";
        public const string M6a = "FK201773";
        public const string M6b = "FK201774";
        public const string M6c = "FK201775";
        public const string M6d = "FK201776";
        public const string M6e = "FK201777";
        public const string M6f = "FK201778";
        /// <summary>
        /// The N group has a similar shape. N1All is at 1803, N2 is single at 1812 and N3All is at
        /// 1822. N4All at 1842 leads twelve items ending with N4l at 1854, and the N5 pair follows
        /// at 1862 and 1863.
        /// </summary>
        public const string N1All = "FK201803";
        public const string N1a = "FK201804";
        public const string N1b = "FK201805";
        public const string N1c = "FK201806";
        public const string N2 = "FK201812";
        public const string N3All = "FK201822";
        public const string N3a = "FK201823";
        public const string N3b = "FK201824";
        public const string N3c = "FK201825";
        public const string N3d = "FK201826";
        public const string N4All = "FK201842";
        public const string N4a = "FK201843";
        public const string N4b = "FK201844";
        public const string N4c = "FK201845";
        public const string N4d = "FK201846";
        public const string N4e = "FK201847";
        public const string N4f = "FK201848";
        public const string N4g = "FK201849";
        public const string N4h = "FK201850";
        public const string N4i = "FK201851";
        public const string N4j = "FK201852";
        public const string N4k = "FK201853";
        public const string N4l = "FK201854";
        public const string N5a = "FK201862";
        public const string N5b = "FK201863";
        /// <summary>
        /// The O group has three single keys at 1902 to 1904, then O4a to O4f at 1912 to 1917.
        /// </summary>
        public const string O1 = "FK201902";
        public const string O2 = "FK201903";
        public const string O3 = "FK201904";
        public const string O4a = "FK201912";
        public const string O4b = "FK201913";
        public const string O4c = "FK201914";
        public const string O4d = "FK201915";
        public const string O4e = "FK201916";
        public const string O4f = "FK201917";
        /// <summary>
        /// P1a uses a second lower-case letter for its items, so P1aa is the first item of P1a
        /// rather than a doubled letter as in I1aa. P1aAll at 2003 is one below P1aa. P1ar, the
        /// eighteenth item, is 2004 + 17 = FK202021.
        /// </summary>
        public const string P1aAll = "FK202003";
        public const string P1aa = "FK202004";
        public const string P1ab = "FK202005";
        public const string P1ac = "FK202006";
        public const string P1ad = "FK202007";
        public const string P1ae = "FK202008";
        public const string P1af = "FK202009";
        public const string P1ag = "FK202010";
        public const string P1ah = "FK202011";
        public const string P1ai = "FK202012";
        public const string P1aj = "FK202013";
        public const string P1ak = "FK202014";
        public const string P1al = "FK202015";
        public const string P1am = "FK202016";
        public const string P1an = "FK202017";
        public const string P1ao = "FK202018";
        public const string P1ap = "FK202019";
        public const string P1aq = "FK202020";
        public const string P1ar = "FK202021";
        /// <summary>
        /// P1b combines a letter with an A/B suffix and follows the G1 layout from 2033. P1bcA,
        /// with c at position 2, is 2033 + 4 = FK202037.
        /// </summary>
        public const string P1baA = "FK202033";
        public const string P1baB = "FK202034";
        public const string P1bbA = "FK202035";
        public const string P1bbB = "FK202036";
        public const string P1bcA = "FK202037";
        public const string P1bcB = "FK202038";
        public const string P1bdA = "FK202039";
        public const string P1bdB = "FK202040";
        public const string P1beA = "FK202041";
        public const string P1beB = "FK202042";
        public const string P1bfA = "FK202043";
        public const string P1bfB = "FK202044";
        /// <summary>
        /// P2 opens with its All key at 2052. P3a to P3k run 2062 to 2072 and P4a to P4e run 2082
        /// to 2086. P5 to P9 are single keys at 2092 to 2096, so P7 is 2092 + 2.
        /// </summary>
        public const string P2All = "FK202052";
        public const string P2a = "FK202053";
        public const string P2b = "FK202054";
        public const string P2c = "FK202055";
        public const string P2d = "FK202056";
        public const string P2e = "FK202057";
        public const string P3a = "FK202062";
        public const string P3b = "FK202063";
        public const string P3c = "FK202064";
        public const string P3d = "FK202065";
        public const string P3e = "FK202066";
        public const string P3f = "FK202067";
        public const string P3g = "FK202068";
        public const string P3h = "FK202069";
        public const string P3i = "FK202070";
        public const string P3j = "FK202071";
        public const string P3k = "FK202072";
        public const string P4a = "FK202082";
        public const string P4b = "FK202083";
        public const string P4c = "FK202084";
        public const string P4d = "FK202085";
        public const string P4e = "FK202086";
        public const string P5 = "FK202092";
        public const string P6 = "FK202093";
        public const string P7 = "FK202094";
        public const string P8 = "FK202095";
        public const string P9 = "FK202096";
        /// <summary>
        /// Q1a to Q1c take 2103 to 2105, and Q2 sits apart at 2111.
        /// </summary>
        public const string Q1a = "FK202103";
        public const string Q1b = "FK202104";
        public const string Q1c = "FK202105";
        public const string Q2 = "FK202111";
        /// <summary>
        /// R1a to R1c take 2203 to 2205, and the R3 run starts at 2221.
        /// </summary>
        public const string R1a = "FK202203";
        public const string R1b = "FK202204";
        public const string R1c = "FK202205";
        /// <summary>
        /// R3a and R3c bracket two named keys, InstitutionTo at 2222 and DischargeDate at 2223.
        /// Those named keys share the R3 numbering run even though their names do not show it.
        /// </summary>
        public const string R3a = "FK202221";
        public const string InstitutionTo = "FK202222";
        public const string DischargeDate = "FK202223";
        public const string R3c = "FK202224";
        /// <summary>
        /// The FK2023xx, FK2024xx and FK2032xx groups each open with an Occurrence_ key at xx02
        /// (Signature, MD, Project). Each also holds a count key in the same hundred:
        /// SignatureOccCount at 2309, MedsOccCount at 2410 and ProjectOccCount at 3228. R2b at 2303
        /// and the three provider keys sit inside the Signature group.
        /// </summary>
        public const string Occurrence_Signature = "FK202302";
        public const string R2b = "FK202303";
        public const string ProviderNumber = "FK202304";
        public const string ProviderService = "FK202305";
        public const string ProviderNotes = "FK202306";
        public const string SignatureOccCount = "FK202309";
        public const string Occurrence_MD = "FK202402";
        /// <summary>
        /// U1 to U6 run 2403 to 2408 after Occurrence_MD. Y1_MD, MedsOccCount, Y3_MD and IsFile_MD
        /// follow at 2409 to 2412, so this count key falls between the two Y keys rather than at
        /// the end of its group.
        /// </summary>
        public const string U1 = "FK202403";
        public const string U2 = "FK202404";
        public const string U3 = "FK202405";
        public const string U4 = "FK202406";
        public const string U5 = "FK202407";
        public const string U6 = "FK202408";
        public const string Y1_MD = "FK202409";
        public const string MedsOccCount = "FK202410";
        public const string Y3_MD = "FK202411";
        public const string IsFile_MD = "FK202412";
        /// <summary>
        /// The twelve keys from ADL_Long to FRS fill 2502 to 2513 without a gap, one key per name.
        /// </summary>
        public const string ADL_Long = "FK202502";
        public const string ADL_Short = "FK202503";
        public const string ADL_Self = "FK202504";
        public const string ABS = "FK202505";
        public const string CHESS = "FK202506";
        public const string CPS = "FK202507";
        public const string DRS = "FK202508";
        public const string ISE = "FK202509";
        public const string Pain = "FK202510";
        public const string PSI = "FK202511";
        public const string PURS = "FK202512";
        public const string FRS = "FK202513";
        /// <summary>
        /// The CAP_ keys use only even numbers in FK2026xx, so the nth key in declaration order is
        /// 2600 + 2n; CAP_Falls is tenth and gives FK202620. The member CAP_SocialRelationshipx is
        /// referenced by exactly that spelling.
        /// </summary>
        public const string CAP_ActivitiesDailyLiving = "FK202602";
        public const string CAP_PhysicalRestraints = "FK202604";
        public const string CAP_CognitiveLoss = "FK202606";
        public const string CAP_Delirium = "FK202608";
        public const string CAP_Communication = "FK202610";
        public const string CAP_Mood = "FK202612";
        public const string CAP_Behaviour = "FK202614";
        public const string CAP_Activities = "FK202616";
        public const string CAP_SocialRelationshipx = "FK202618";
        public const string CAP_Falls = "FK202620";
        public const string CAP_Pain = "FK202622";
        public const string CAP_PressureUlcers = "FK202624";
        public const string CAP_CardioRespiratoryConditions = "FK202626";
        public const string CAP_UnderNutrition = "FK202628";
        public const string CAP_Dehydration = "FK202630";
        public const string CAP_FeedingTube = "FK202632";
        public const string CAP_AppropriateMedications = "FK202634";
        public const string CAP_UrinaryIncontinence = "FK202636";
        public const string CAP_BowelConditions = "FK202638";
        /// <summary>
        /// RAP_ keys use the same even step in FK2027xx but a different order, so a shared topic
        /// word does not give matching offsets. RAP_Falls is eleventh, 2700 + 22 = FK202722, while
        /// CAP_Falls is FK202620.
        /// </summary>
        public const string RAP_Delirium = "FK202702";
        public const string RAP_Cognitive = "FK202704";
        public const string RAP_Visual = "FK202706";
        public const string RAP_Communication = "FK202708";
        public const string RAP_ADL_Function = "FK202710";
        public const string RAP_Urinary = "FK202712";
        public const string RAP_Psychosocial = "FK202714";
        public const string RAP_Mood = "FK202716";
        public const string RAP_Behavioural = "FK202718";
        public const string RAP_Activities = "FK202720";
        public const string RAP_Falls = "FK202722";
        public const string RAP_Nutritional = "FK202724";
        public const string RAP_Feeding = "FK202726";
        public const string RAP_Dehydration = "FK202728";
        public const string RAP_Dental = "FK202730";
        public const string RAP_Ulcers = "FK202732";
        public const string RAP_Drugs = "FK202734";
        public const string RAP_Restraints = "FK202736";
        /// <summary>
        /// RUG_44 keys fill 2802 to 2824 in one run. ADL comes first, then two CMI weights, two
        /// descriptions, two groups and two IDs. After those comes a CMI/Group pair for each of
        /// seven categories, with CMI on the odd number and Group on the next even one.
        /// </summary>
        public const string RUG_44_ADL = "FK202802";
        public const string RUG_44_CMI_Weight1 = "FK202803";
        public const string RUG_44_CMI_Weight2 = "FK202804";
        public const string RUG_44_RUG_Description1 = "FK202805";
        public const string RUG_44_RUG_Description2 = "FK202806";
        public const string RUG_44_RUG_Group1 = "FK202807";
        public const string RUG_44_RUG_Group2 = "FK202808";
        public const string RUG_44_RUG_ID1 = "FK202809";
        public const string RUG_44_RUG_ID2 = "FK202810";
        public const string RUG_44_Rehabilitation_CMI = "FK202811";
        public const string RUG_44_Rehabilitation_Group = "FK202812";
        public const string RUG_44_ExtensiveCare_CMI = "FK202813";
        public const string RUG_44_ExtensiveCare_Group = "FK202814";
        public const string RUG_44_SpecialCare_CMI = "FK202815";
        public const string RUG_44_SpecialCare_Group = "FK202816";
        public const string RUG_44_ComplexCare_CMI = "FK202817";
        public const string RUG_44_ComplexCare_Group = "FK202818";
        public const string RUG_44_ImpairedCognition_CMI = "FK202819";
        public const string RUG_44_ImpairedCognition_Group = "FK202820";
        public const string RUG_44_BehaviourProblems_CMI = "FK202821";
        public const string RUG_44_BehaviourProblems_Group = "FK202822";
        public const string RUG_44_PhysicalFunction_CMI = "FK202823";
        public const string RUG_44_PhysicalFunction_Group = "FK202824";
        /// <summary>
        /// RUG_34 repeats the RUG_44 layout exactly in the next hundred, so every RUG_34 key is its
        /// RUG_44 counterpart plus 100. For example, RUG_44_SpecialCare_CMI is FK202815 and
        /// RUG_34_SpecialCare_CMI is FK202915.
        /// </summary>
        public const string RUG_34_ADL = "FK202902";
        public const string RUG_34_CMI_Weight1 = "FK202903";
        public const string RUG_34_CMI_Weight2 = "FK202904";
        public const string RUG_34_RUG_Description1 = "FK202905";
        public const string RUG_34_RUG_Description2 = "FK202906";
        public const string RUG_34_RUG_Group1 = "FK202907";
        public const string RUG_34_RUG_Group2 = "FK202908";
        public const string RUG_34_RUG_ID1 = "FK202909";
        public const string RUG_34_RUG_ID2 = "FK202910";
        public const string RUG_34_Rehabilitation_CMI = "FK202911";
        public const string RUG_34_Rehabilitation_Group = "FK202912";
        public const string RUG_34_ExtensiveCare_CMI = "FK202913";
        public const string RUG_34_ExtensiveCare_Group = "FK202914";
        public const string RUG_34_SpecialCare_CMI = "FK202915";
        public const string RUG_34_SpecialCare_Group = "FK202916";
        public const string RUG_34_ComplexCare_CMI = "FK202917";
        public const string RUG_34_ComplexCare_Group = "FK202918";
        public const string RUG_34_ImpairedCognition_CMI = "FK202919";
        public const string RUG_34_ImpairedCognition_Group = "FK202920";
        public const string RUG_34_BehaviourProblems_CMI = "FK202921";
        public const string RUG_34_BehaviourProblems_Group = "FK202922";
        public const string RUG_34_PhysicalFunction_CMI = "FK202923";
        public const string RUG_34_PhysicalFunction_Group = "FK202924";
        /// <summary>
        /// For AncillaryField keys, the number in the name equals the last two digits of the value,
        /// so AncillaryField15 is FK203015. The run starts at 11, making FK203011 the lowest value
        /// in this group.
        /// </summary>
        public const string AncillaryField11 = "FK203011";
        public const string AncillaryField12 = "FK203012";
        public const string AncillaryField13 = "FK203013";
        public const string AncillaryField14 = "FK203014";
        public const string AncillaryField15 = "FK203015";
        public const string AncillaryField16 = "FK203016";
        public const string AncillaryField17 = "FK203017";
        public const string AncillaryField18 = "FK203018";
        public const string AncillaryField19 = "FK203019";
        public const string AncillaryField20 = "FK203020";      // New items in 4.2 (CHSRS Ref 9.2.10.x), through AncillaryField27
        public const string AncillaryField21 = "FK203021";
        public const string AncillaryField22 = "FK203022";
        public const string AncillaryField23 = "FK203023";
        public const string AncillaryField24 = "FK203024";
        public const string AncillaryField25 = "FK203025";
        public const string AncillaryField26 = "FK203026";
        public const string AncillaryField27 = "FK203027";

        /// <summary>
        /// BasicOption numbers are off by one from their values: BasicOptionN is 3101 + N. So
        /// BasicOption1 is FK203102 and BasicOption19 is 3101 + 19 = FK203120.
        /// </summary>
        public const string BasicOption1 = "FK203102";
        public const string BasicOption2 = "FK203103";
        public const string BasicOption3 = "FK203104";
        public const string BasicOption4 = "FK203105";
        public const string BasicOption5 = "FK203106";
        public const string BasicOption6 = "FK203107";
        public const string BasicOption7 = "FK203108";
        public const string BasicOption8 = "FK203109";
        public const string BasicOption9 = "FK203110";
        public const string BasicOption10 = "FK203111";
        public const string BasicOption11 = "FK203112";
        public const string BasicOption12 = "FK203113";
        public const string BasicOption13 = "FK203114";
        public const string BasicOption14 = "FK203115";
        public const string BasicOption15 = "FK203116";
        public const string BasicOption16 = "FK203117";
        public const string BasicOption17 = "FK203118";
        public const string BasicOption18 = "FK203119";
        public const string BasicOption19 = "FK203120";
        /// <summary>
        /// Occurrence_Project at 3202 and ProjectNumber at 3203 come first. ProjectDataField1 to 24
        /// follow, with field N at 3203 + N. ProjectDataField24 is therefore FK203227, and
        /// ProjectOccCount takes the next value, 3228.
        /// </summary>
        public const string Occurrence_Project = "FK203202";
        public const string ProjectNumber = "FK203203";
        public const string ProjectDataField1 = "FK203204";
        public const string ProjectDataField2 = "FK203205";
        public const string ProjectDataField3 = "FK203206";
        public const string ProjectDataField4 = "FK203207";
        public const string ProjectDataField5 = "FK203208";
        public const string ProjectDataField6 = "FK203209";
        public const string ProjectDataField7 = "FK203210";
        public const string ProjectDataField8 = "FK203211";
        public const string ProjectDataField9 = "FK203212";
        public const string ProjectDataField10 = "FK203213";
        public const string ProjectDataField11 = "FK203214";
        public const string ProjectDataField12 = "FK203215";
        public const string ProjectDataField13 = "FK203216";
        public const string ProjectDataField14 = "FK203217";
        public const string ProjectDataField15 = "FK203218";
        public const string ProjectDataField16 = "FK203219";
        public const string ProjectDataField17 = "FK203220";
        public const string ProjectDataField18 = "FK203221";
        public const string ProjectDataField19 = "FK203222";
        public const string ProjectDataField20 = "FK203223";
        public const string ProjectDataField21 = "FK203224";
        public const string ProjectDataField22 = "FK203225";
        public const string ProjectDataField23 = "FK203226";
        public const string ProjectDataField24 = "FK203227";
        public const string ProjectOccCount = "FK203228";
        /// <summary>
        /// BatchYear through FinishTime fill 3402 to 3408 without a gap. InputDate, InputTime and
        /// InputCoder are distinct from FinishDate and FinishTime, which follow them directly.
        /// </summary>
        public const string BatchYear = "FK203402";
        public const string BatchPeriod = "FK203403";
        public const string InputDate = "FK203404";
        public const string InputTime = "FK203405";
        public const string InputCoder = "FK203406";
        public const string FinishDate = "FK203407";
        public const string FinishTime = "FK203408";
        /// <summary>
        /// IsValid through IsCustomValid fill 3502 to 3508. FileCreateDate at 3507 sits between
        /// IsDelete and IsCustomValid, so the Is-named keys here do not form a contiguous range on
        /// their own.
        /// </summary>
        public const string IsValid = "FK203502";
        public const string IsComplete = "FK203503";
        public const string IsFileCreate = "FK203504";
        public const string IsCorrect = "FK203505";
        public const string IsDelete = "FK203506";
        public const string FileCreateDate = "FK203507";
        public const string IsCustomValid = "FK203508";
        /// <summary>
        /// The generic Date, Time, LookUp, Number, Text and Note keys come in five blocks of 30,
        /// based at 4100, 4150, 4200, 4250 and 4300. Inside a block, Date takes base + 2 to + 6,
        /// Time + 7 to + 11, LookUp + 12 to + 16, Number + 17 to + 21, Text + 22 to + 26 and Note +
        /// 27 to + 31. For example, Number13 is the third Number of the third block: 4200 + 19 =
        /// FK204219.
        /// </summary>
        public const string Date1 = "FK204102";
        public const string Date2 = "FK204103";
        public const string Date3 = "FK204104";
        public const string Date4 = "FK204105";
        public const string Date5 = "FK204106";
        public const string Time1 = "FK204107";
        public const string Time2 = "FK204108";
        public const string Time3 = "FK204109";
        public const string Time4 = "FK204110";
        public const string Time5 = "FK204111";
        public const string LookUp1 = "FK204112";
        public const string LookUp2 = "FK204113";
        public const string LookUp3 = "FK204114";
        public const string LookUp4 = "FK204115";
        public const string LookUp5 = "FK204116";
        /// <summary>
        /// Number1 to Number5 take base + 17 to + 21 of the first block, so Number1 is 4100 + 17 =
        /// FK204117.
        /// </summary>
        public const string Number1 = "FK204117";
        public const string Number2 = "FK204118";
        public const string Number3 = "FK204119";
        public const string Number4 = "FK204120";
        public const string Number5 = "FK204121";
        public const string Text1 = "FK204122";
        public const string Text2 = "FK204123";
        public const string Text3 = "FK204124";
        public const string Text4 = "FK204125";
        public const string Text5 = "FK204126";
        public const string Note1 = "FK204127";
        public const string Note2 = "FK204128";
        public const string Note3 = "FK204129";
        public const string Note4 = "FK204130";
        public const string Note5 = "FK204131";
        /// <summary>
        /// The second block has base 4150, and the names continue from 6 to 10. Text8, the third
        /// Text key, is 4150 + 24 = FK204174.
        /// </summary>
        public const string Date6 = "FK204152";
        public const string Date7 = "FK204153";
        public const string Date8 = "FK204154";
        public const string Date9 = "FK204155";
        public const string Date10 = "FK204156";
        public const string Time6 = "FK204157";
        public const string Time7 = "FK204158";
        public const string Time8 = "FK204159";
        public const string Time9 = "FK204160";
        public const string Time10 = "FK204161";
        public const string LookUp6 = "FK204162";
        public const string LookUp7 = "FK204163";
        public const string LookUp8 = "FK204164";
        public const string LookUp9 = "FK204165";
        public const string LookUp10 = "FK204166";
        /// <summary>
        /// Number6 is 4150 + 17 = FK204167, fifty above Number1, as each matching key in the next
        /// block is.
        /// </summary>
        public const string Number6 = "FK204167";
        public const string Number7 = "FK204168";
        public const string Number8 = "FK204169";
        public const string Number9 = "FK204170";
        public const string Number10 = "FK204171";
        public const string Text6 = "FK204172";
        public const string Text7 = "FK204173";
        public const string Text8 = "FK204174";
        public const string Text9 = "FK204175";
        public const string Text10 = "FK204176";
        public const string Note6 = "FK204177";
        public const string Note7 = "FK204178";
        public const string Note8 = "FK204179";
        public const string Note9 = "FK204180";
        public const string Note10 = "FK204181";
        /// <summary>
        /// The third block has base 4200 and covers names 11 to 15. LookUp11 is the first LookUp
        /// key here: 4200 + 12 = FK204212.
        /// </summary>
        public const string Date11 = "FK204202";
        public const string Date12 = "FK204203";
        public const string Date13 = "FK204204";
        public const string Date14 = "FK204205";
        public const string Date15 = "FK204206";
        public const string Time11 = "FK204207";
        public const string Time12 = "FK204208";
        public const string Time13 = "FK204209";
        public const string Time14 = "FK204210";
        public const string Time15 = "FK204211";
        public const string LookUp11 = "FK204212";
        public const string LookUp12 = "FK204213";
        public const string LookUp13 = "FK204214";
        public const string LookUp14 = "FK204215";
        public const string LookUp15 = "FK204216";
        public const string Number11 = "FK204217";
        public const string Number12 = "FK204218";
        public const string Number13 = "FK204219";
        public const string Number14 = "FK204220";
        public const string Number15 = "FK204221";
        public const string Text11 = "FK204222";
        public const string Text12 = "FK204223";
        public const string Text13 = "FK204224";
        public const string Text14 = "FK204225";
        public const string Text15 = "FK204226";
        public const string Note11 = "FK204227";
        public const string Note12 = "FK204228";
        public const string Note13 = "FK204229";
        public const string Note14 = "FK204230";
        public const string Note15 = "FK204231";
        /// <summary>
        /// The fourth block has base 4250 and covers names 16 to 20. Note20, the fifth Note key, is
        /// 4250 + 31 = FK204281.
        /// </summary>
        public const string Date16 = "FK204252";
        public const string Date17 = "FK204253";
        public const string Date18 = "FK204254";
        public const string Date19 = "FK204255";
        public const string Date20 = "FK204256";
        public const string Time16 = "FK204257";
        public const string Time17 = "FK204258";
        public const string Time18 = "FK204259";
        public const string Time19 = "FK204260";
        public const string Time20 = "FK204261";
        public const string LookUp16 = "FK204262";
        public const string LookUp17 = "FK204263";
        public const string LookUp18 = "FK204264";
        public const string LookUp19 = "FK204265";
        public const string LookUp20 = "FK204266";
        public const string Number16 = "FK204267";
        public const string Number17 = "FK204268";
        public const string Number18 = "FK204269";
        public const string Number19 = "FK204270";
        public const string Number20 = "FK204271";
        public const string Text16 = "FK204272";
        public const string Text17 = "FK204273";
        public const string Text18 = "FK204274";
        public const string Text19 = "FK204275";
        public const string Text20 = "FK204276";
        public const string Note16 = "FK204277";
        public const string Note17 = "FK204278";
        public const string Note18 = "FK204279";
        public const string Note19 = "FK204280";
        public const string Note20 = "FK204281";
        /// <summary>
        /// The fifth block has base 4300 and covers names 21 to 25. Time22 is 4300 + 8 = FK204308.
        /// Note25 at FK204331 is the highest value below the last three keys.
        /// </summary>
        public const string Date21 = "FK204302";
        public const string Date22 = "FK204303";
        public const string Date23 = "FK204304";
        public const string Date24 = "FK204305";
        public const string Date25 = "FK204306";
        public const string Time21 = "FK204307";
        public const string Time22 = "FK204308";
        public const string Time23 = "FK204309";
        public const string Time24 = "FK204310";
        public const string Time25 = "FK204311";
        public const string LookUp21 = "FK204312";
        public const string LookUp22 = "FK204313";
        public const string LookUp23 = "FK204314";
        public const string LookUp24 = "FK204315";
        public const string LookUp25 = "FK204316";
        public const string Number21 = "FK204317";
        public const string Number22 = "FK204318";
        public const string Number23 = "FK204319";
        public const string Number24 = "FK204320";
        public const string Number25 = "FK204321";
        public const string Text21 = "FK204322";
        public const string Text22 = "FK204323";
        public const string Text23 = "FK204324";
        public const string Text24 = "FK204325";
        public const string Text25 = "FK204326";
        public const string Note21 = "FK204327";
        public const string Note22 = "FK204328";
        public const string Note23 = "FK204329";
        public const string Note24 = "FK204330";
        public const string Note25 = "FK204331";
        /// <summary>
        /// IsUserSave, ProfileName and IsProfile sit far above every other key, at 9995 to 9997. A
        /// check that accepts only values up to FK204331 would leave these three out.
        /// </summary>
        public const string IsUserSave = "FK209995";
        public const string ProfileName = "FK209996";
        public const string IsProfile = "FK209997";

    }
}
