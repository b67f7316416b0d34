/*
 * Builds a lookup table for the edits factory that maps string codes to the factory's methods
 * taking an IEdits argument. A caller can then use a code to pick which method to run against an
 * IEdits object. The table is built fresh on every call, and this class is not shown keeping a
 * copy. Apart from the instance the delegates are bound to, no state is shared, and nothing needs
 * to be called before this method.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules.CCRS.Edits
{
    public partial class CcrsEditsFactory : IEditsFactory
    {
        #region Dictionary (1 of 2)
        /// <summary>
        /// Returns a new Dictionary each time it is called. Changes a caller makes to one returned
        /// dictionary, such as adding or removing entries, do not reach later calls. The default
        /// string comparer is used, so lookups are ordinal and case-sensitive: "FK200006" matches
        /// the first entry, but "fk200006" matches none. Looking up a code that is not listed
        /// through the indexer throws KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        private Dictionary<string, Action<IEdits>> GetEditMethodMappings()
        {
            // The collection initializer calls Add for each pair in turn. Because of this, a
            // repeated key would throw ArgumentException when this method runs, not when the
            // project is compiled. Each value is a method group converted to Action<IEdits>; for
            // instance methods, the delegate is bound to the current factory instance. Several
            // groups pair an "All" entry with the lettered entries after it; for example,
            // "FK200242" maps to A10All and "FK200243" through "FK200250" map to A10a through
            // A10h. The key numbers skip values between groups, and blank lines mark those breaks.
            // A Dictionary does not promise to enumerate in this listed order, so callers should
            // look entries up by key.
            return new Dictionary<string, Action<IEdits>>
            {
                { "FK200006", LinkID },
                { "FK200007", VisitDate },


                { "FK200008", VisitTime },


                { "FK200110", AA1 },
                { "FK200120", Gender },
                { "FK200121", BirthDate },
                { "FK200122", BirthDateEstimated },
                { "FK200123", AA4a },
                { "FK200124", AA4b },
                { "FK200125", AA4c },


                { "FK200130", HealthCareNumber },
                { "FK200131", HCNVersion },
                { "FK200132", HCNProvince },


                { "FK200140", InstitutionNumber },
                { "FK200150", AssessmentType_AD },
                { "FK200151", AssessmentType_FA },
                { "FK200152", AssessmentType_DC },
                { "FK200153", Y3 },
                { "FK200154", SiteNumber },
                { "FK200155", CoderNumber },
                { "FK200156", SensitivityLevel },
                { "FK200157", UniversalEpisodeIdentifier },
                { "FK200158", AssessmentType_QA },



                { "FK200202", LastName },
                { "FK200203", MiddleName },
                { "FK200204", FirstName },
                { "FK200205", MaidenName },
                { "FK200206", NursingArea },
                { "FK200207", RoomNumber },
                { "FK200208", AssessmentDate_A3 },
                { "FK200209", NextAssessmentDate },
                { "FK200210", MaritalStatus },
                { "FK200211", ChartNumber },
                { "FK200212", RegisterNumber },
                { "FK200213", FixChartNumber },
                { "FK200214", RegionPatientID },



                { "FK200222", A7a },
                { "FK200223", A7b },
                { "FK200224", A7c },
                { "FK200225", A7d },
                { "FK200226", A7e },
                { "FK200227", A7f },
                { "FK200228", A7g },
                { "FK200229", A7h },
                { "FK200230", A7i },
                { "FK200231", A7j },
                { "FK200232", A7k },



                { "FK200242", A10All },
                { "FK200243", A10a },
                { "FK200244", A10b },
                { "FK200245", A10c },
                { "FK200246", A10d },
                { "FK200247", A10e },
                { "FK200248", A10f },
                { "FK200249", A10g },
                { "FK200250", A10h },


                { "FK200252", A11a },
                { "FK200253", A11b },


                { "FK200255", A12a },
                { "FK200256", A12b },


                { "FK200302", AdmitDate },
                { "FK200303", AB2a },
                { "FK200304", InstitutionFrom },
                { "FK200305", AB3 },
                { "FK200306", PostalCode },



                { "FK200312", AB5All },
                { "FK200313", AB5a },
                { "FK200314", AB5b },
                { "FK200315", AB5c },
                { "FK200316", AB5d },
                { "FK200317", AB5e },


                { "FK200321", AB7 },
                { "FK200322", AB8 },
                { "FK200323", AB9 },


                { "FK200332", AB10a },
                { "FK200333", AB10b },
                { "FK200334", AB10c },
                { "FK200335", AB10d },
                { "FK200336", AB10e },
                { "FK200337", AB10f },


                { "FK200403", AC1a },
                { "FK200404", AC1b },
                { "FK200405", AC1c },
                { "FK200406", AC1d },
                { "FK200407", AC1e },
                { "FK200408", AC1f },
                { "FK200409", AC1g },


                { "FK200412", AC1i },
                { "FK200413", AC1j },
                { "FK200414", AC1k },


                { "FK200417", AC1m },
                { "FK200418", AC1n },
                { "FK200419", AC1o },
                { "FK200420", AC1p },
                { "FK200421", AC1q },


                { "FK200424", AC1s },
                { "FK200425", AC1t },
                { "FK200426", AC1u },
                { "FK200427", AC1v },
                { "FK200428", AC1w },


                { "FK200502", AD1 },
                { "FK200503", AD2 },
                { "FK200504", MISCode },
                { "FK200505", AD4},
                { "FK200506", UpdateDate_Z12 },


                { "FK200602", B1 },
                { "FK200603", B2a },
                { "FK200604", B2b },


                { "FK200606", B3All },
                { "FK200607", B3a },
                { "FK200608", B3b },
                { "FK200609", B3c },
                { "FK200610", B3d },


                { "FK200612", B4 },

                { "FK200614", B5a },
                { "FK200615", B5b },
                { "FK200616", B5c },
                { "FK200617", B5d },
                { "FK200618", B5e },
                { "FK200619", B5f },

                { "FK200620", B6 },


                { "FK200702", C1 },
                { "FK200706", C2All },
                { "FK200707", C2a },
                { "FK200708", C2b },
                { "FK200709", C2c },


                { "FK200712", C3All },
                { "FK200713", C3a },
                { "FK200714", C3b },
                { "FK200715", C3c },
                { "FK200716", C3d },
                { "FK200717", C3e },
                { "FK200718", C3f },


                { "FK200732", C4 },

                { "FK200736", C5 },

                { "FK200741", C6 },

                { "FK200746", C7 },


                { "FK200802", D1 },
                { "FK200810", D2a },
                { "FK200811", D2b },


                { "FK200820", D3 },


                { "FK200903", E1a },
                { "FK200904", E1b },
                { "FK200905", E1c },
                { "FK200906", E1d },
                { "FK200907", E1e },
                { "FK200908", E1f },
                { "FK200909", E1g },
                { "FK200910", E1h },
                { "FK200911", E1i },
                { "FK200912", E1j },
                { "FK200913", E1k },
                { "FK200914", E1l },
                { "FK200915", E1m },
                { "FK200916", E1n },
                { "FK200917", E1o },
                { "FK200918", E1p },


                { "FK200921", E2 },
                { "FK200926", E3 },


                { "FK200932", E4aA },
                { "FK200933", E4aB },
                { "FK200934", E4bA },
                { "FK200935", E4bB },
                { "FK200936", E4cA },
                { "FK200937", E4cB },
                { "FK200938", E4dA },
                { "FK200939", E4dB },
                { "FK200940", E4eA },
                { "FK200941", E4eB },


                { "FK200951", E5 },


                { "FK201003", F1All },
                { "FK201004", F1a },
                { "FK201005", F1b },
                { "FK201006", F1c },
                { "FK201007", F1d },
                { "FK201008", F1e },
                { "FK201009", F1f },


                { "FK201022", F2All },
                { "FK201023", F2a },
                { "FK201024", F2b },
                { "FK201025", F2c },
                { "FK201026", F2d },
                { "FK201027", F2e },
                { "FK201028", F2f },
                { "FK201029", F2g },


                { "FK201042", F3a },
                { "FK201043", F3b },
                { "FK201044", F3c },


                { "FK201103", G1aA },
                { "FK201104", G1aB },
                { "FK201105", G1bA },
                { "FK201106", G1bB },
                { "FK201107", G1cA },
                { "FK201108", G1cB },
                { "FK201109", G1dA },
                { "FK201110", G1dB },
                { "FK201111", G1eA },
                { "FK201112", G1eB },
                { "FK201113", G1fA },
                { "FK201114", G1fB },
                { "FK201115", G1gA },
                { "FK201116", G1gB },
                { "FK201117", G1hA },
                { "FK201118", G1hB },
                { "FK201119", G1iA },
                { "FK201120", G1iB },
                { "FK201121", G1jA },
                { "FK201122", G1jB },


                { "FK201132", G2a },
                { "FK201133", G2b },


                { "FK201136", G3a },
                { "FK201137", G3b },


                { "FK201141", G4aA },
                { "FK201142", G4aB },
                { "FK201143", G4bA },
                { "FK201144", G4bB },
                { "FK201145", G4cA },
                { "FK201146", G4cB },
                { "FK201147", G4dA },
                { "FK201148", G4dB },
                { "FK201149", G4eA },
                { "FK201150", G4eB },
                { "FK201151", G4fA },
                { "FK201152", G4fB },


                { "FK201162", G5All },
                { "FK201163", G5a },
                { "FK201164", G5b },
                { "FK201165", G5c },
                { "FK201166", G5d },


                { "FK201172", G6All },
                { "FK201173", G6a },
                { "FK201174", G6b },
                { "FK201175", G6c },
                { "FK201176", G6d },
                { "FK201177", G6e },


                { "FK201182", G7 },


                { "FK201186", G8All },
                { "FK201187", G8a },
                { "FK201188", G8b },
                { "FK201189", G8c },
                { "FK201190", G8d },


                { "FK201196", G9 },


                { "FK201202", H1a },
                { "FK201203", H1b },


                { "FK201212", H2All },
                { "FK201213", H2a },
                { "FK201214", H2b },
                { "FK201215", H2c },
                { "FK201216", H2d },


                { "FK201222", H3All },
                { "FK201223", H3a },
                { "FK201224", H3b },
                { "FK201225", H3c },
                { "FK201226", H3d },
                { "FK201227", H3e },
                { "FK201228", H3f },
                { "FK201229", H3g },
                { "FK201230", H3h },
                { "FK201231", H3i },


                { "FK201242", H4 },


                { "FK201302", I1All },
                { "FK201303", I1a },
                { "FK201304", I1b },
                { "FK201305", I1c },
                { "FK201306", I1d },
                { "FK201307", I1e },
                { "FK201308", I1f },
                { "FK201309", I1g },
                { "FK201310", I1h },
                { "FK201311", I1i },
                { "FK201312", I1j },
                { "FK201313", I1k },
                { "FK201314", I1l },
                { "FK201315", I1m },
                { "FK201316", I1n },
                { "FK201317", I1o },
                { "FK201318", I1p },
                { "FK201319", I1q },
                { "FK201320", I1r },
                { "FK201321", I1s },
                { "FK201322", I1t },
                { "FK201323", I1u },
                { "FK201324", I1v },
                { "FK201325", I1w },
                { "FK201326", I1x },
                { "FK201327", I1y },
                { "FK201328", I1z },
                { "FK201329", I1aa },
                { "FK201330", I1bb },
                { "FK201331", I1cc },
                { "FK201332", I1dd },
                { "FK201333", I1ee },
                { "FK201334", I1ff },
                { "FK201335", I1gg },
                { "FK201336", I1hh },
                { "FK201337", I1ii },
                { "FK201338", I1jj },
                { "FK201339", I1kk },
                { "FK201340", I1ll },
                { "FK201341", I1mm },
                { "FK201342", I1nn },
                { "FK201343", I1oo },
                { "FK201344", I1pp },
                { "FK201345", I1qq },
                { "FK201346", I1rr },
                { "FK201347", I1ss },
                { "FK201348", I1tt },
                { "FK201349", I1uu },


                { "FK201362", I2All },
                { "FK201363", I2a },
                { "FK201364", I2b },
                { "FK201365", I2c },
                { "FK201366", I2d },
                { "FK201367", I2e },
                { "FK201368", I2f },
                { "FK201369", I2g },
                { "FK201370", I2h },
                { "FK201371", I2i },
                { "FK201372", I2j },
                { "FK201373", I2k },
                { "FK201374", I2l },
                { "FK201375", I2m },


                { "FK201382", I3a },
                { "FK201383", I3b },
                { "FK201384", I3c },
                { "FK201385", I3d },
                { "FK201386", I3e },
                { "FK201387", I3f },


                { "FK201403", J1All },
                { "FK201404", J1a },
                { "FK201405", J1b },
                { "FK201406", J1c },
                { "FK201407", J1d },
                { "FK201408", J1e },
                { "FK201409", J1f },
                { "FK201410", J1g },
                { "FK201411", J1h },
                { "FK201412", J1i },
                { "FK201413", J1j },
                { "FK201414", J1k },
                { "FK201415", J1l },
                { "FK201416", J1m },
                { "FK201417", J1n },
                { "FK201418", J1o },


                { "FK201432", J2a },
                { "FK201433", J2b },


                { "FK201442", J3a },
                { "FK201443", J3b },
                { "FK201444", J3c },
                { "FK201445", J3d },
                { "FK201446", J3e },
                { "FK201447", J3f },
                { "FK201448", J3g },
                { "FK201449", J3h },
                { "FK201450", J3i },
                { "FK201451", J3j },


                { "FK201462", J4All },
                { "FK201463", J4a },
                { "FK201464", J4b },
                { "FK201465", J4c },
                { "FK201466", J4d },


                { "FK201472", J5All },
                { "FK201473", J5a },
                { "FK201474", J5b },
                { "FK201475", J5c },


                { "FK201503", K1All },
                { "FK201504", K1a },
                { "FK201505", K1b },
                { "FK201506", K1c },


                { "FK201512", K2a },
                { "FK201513", K2b },


                { "FK201514", K3a_FA },
                { "FK201515", K3a_QA },
                { "FK201516", K3b_FA },
                { "FK201517", K3b_QA },


                { "FK201522", K4All },
                { "FK201523", K4a },
                { "FK201524", K4b },
                { "FK201525", K4c },


                { "FK201532", K5All },
                { "FK201533", K5a },
                { "FK201534", K5b },
                { "FK201535", K5c },
                { "FK201536", K5d },
                { "FK201537", K5e },
                { "FK201538", K5f },
                { "FK201539", K5g },
                { "FK201540", K5h },

                { "FK201552", K6a },
                { "FK201553", K6b },


                { "FK201603", L1All },
                { "FK201604", L1a },
                { "FK201605", L1b },
                { "FK201606", L1c },
                { "FK201607", L1d },
                { "FK201608", L1e },
                { "FK201609", L1f },


                { "FK201703", M1a },
                { "FK201704", M1b },
                { "FK201705", M1c },
                { "FK201706", M1d },


                { "FK201712", M2a },
                { "FK201713", M2b },


                { "FK201721", M3 },


                { "FK201732", M4All },
                { "FK201733", M4a },
                { "FK201734", M4b },
                { "FK201735", M4c },
                { "FK201736", M4d },
                { "FK201737", M4e },
                { "FK201738", M4f },
                { "FK201739", M4g },


                { "FK201752", M5All },
                { "FK201753", M5a },
                { "FK201754", M5b },
                { "FK201755", M5c },
                { "FK201756", M5d },
                { "FK201757", M5e },
                { "FK201758", M5f },
                { "FK201759", M5g },
                { "FK201760", M5h },
                { "FK201761", M5i },


                { "FK201772", M6All },
                { "FK201773", M6a },
                { "FK201774", M6b },
                { "FK201775", M6c },
                { "FK201776", M6d },
                { "FK201777", M6e },
                { "FK201778", M6f },


                { "FK201803", N1All },
                { "FK201804", N1a },
                { "FK201805", N1b },
                { "FK201806", N1c },


                { "FK201812", N2 },


                { "FK201822", N3All },
                { "FK201823", N3a },
                { "FK201824", N3b },
                { "FK201825", N3c },
                { "FK201826", N3d },


                { "FK201842", N4All },
                { "FK201843", N4a },
                { "FK201844", N4b },
                { "FK201845", N4c },
                { "FK201846", N4d },
                { "FK201847", N4e },
                { "FK201848", N4f },
                { "FK201849", N4g },
                { "FK201850", N4h },
                { "FK201851", N4i },
                { "FK201852", N4j },
                { "FK201853", N4k },
                { "FK201854", N4l },


                { "FK201862", N5a },
                { "FK201863", N5b },


                { "FK201902", O1 },
                { "FK201903", O2 },
                { "FK201904", O3 },


                { "FK201912", O4a },
                { "FK201913", O4b },
                { "FK201914", O4c },
                { "FK201915", O4d },
                { "FK201916", O4e },
                { "FK201917", O4f },


                { "FK202003", P1aAll },
                { "FK202004", P1aa },
                { "FK202005", P1ab },
                { "FK202006", P1ac },
                { "FK202007", P1ad },
                { "FK202008", P1ae },
                { "FK202009", P1af },
                { "FK202010", P1ag },
                { "FK202011", P1ah },
                { "FK202012", P1ai },
                { "FK202013", P1aj },
                { "FK202014", P1ak },
                { "FK202015", P1al },
                { "FK202016", P1am },
                { "FK202017", P1an },
                { "FK202018", P1ao },
                { "FK202019", P1ap },
                { "FK202020", P1aq },
                { "FK202021", P1ar },


                { "FK202033", P1baA },
                { "FK202034", P1baB },
                { "FK202035", P1bbA },
                { "FK202036", P1bbB },
                { "FK202037", P1bcA },
                { "FK202038", P1bcB },
                { "FK202039", P1bdA },
                { "FK202040", P1bdB },
                { "FK202041", P1beA },
                { "FK202042", P1beB },
                { "FK202043", P1bfA },
                { "FK202044", P1bfB },


                { "FK202052", P2All },
                { "FK202053", P2a },
                { "FK202054", P2b },
                { "FK202055", P2c },
                { "FK202056", P2d },
                { "FK202057", P2e },


                { "FK202062", P3a },
                { "FK202063", P3b },
                { "FK202064", P3c },
                { "FK202065", P3d },
                { "FK202066", P3e },
                { "FK202067", P3f },
                { "FK202068", P3g },
                { "FK202069", P3h },
                { "FK202070", P3i },
                { "FK202071", P3j },
                { "FK202072", P3k },


                { "FK202082", P4a },
                { "FK202083", P4b },
                { "FK202084", P4c },
                { "FK202085", P4d },
                { "FK202086", P4e },


                { "FK202092", P5 },


                { "FK202093", P6 },


                { "FK202094", P7 },


                { "FK202095", P8 },


                { "FK202096", P9 },


                { "FK202103", Q1a },
                { "FK202104", Q1b },
                { "FK202105", Q1c },


                { "FK202111", Q2 },


                { "FK202203", R1a },
                { "FK202204", R1b },
                { "FK202205", R1c },


                { "FK202221", R3a },
                { "FK202222", InstitutionTo },
                { "FK202223", DischargeDate },
                { "FK202224", R3c },


                { "FK202302", Occurrence_Signature },
                { "FK202303", R2b },
                { "FK202304", ProviderNumber },
                { "FK202305", ProviderService },
                { "FK202306", ProviderNotes },
                { "FK202309", Count },


                { "FK202402", Occurrence_MD },
                { "FK202403", U1 },
                { "FK202404", U2 },
                { "FK202405", U3 },


                { "FK202406", U4 },


                { "FK202407", U5 },


                { "FK202408", U6 },
            };
        }
        #endregion
    }
}
