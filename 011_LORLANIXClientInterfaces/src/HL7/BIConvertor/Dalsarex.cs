/*
 * Turns emergency-department timestamps carried as OBX observations into separate date and time
 * fields. Each recode ignores its incoming value and setID, finds the first OBX whose OBX-3.1
 * equals a fixed code through Recodes.OBX.GetValue_5_1, and slices the trimmed OBX-5.1 as a flat
 * date-time string. Date recodes take characters 0 to 7 and pass them to FormatDateFlat. Time
 * recodes take characters 8 to 11 and pass them to FormatTimeFlat. Paired date and time recodes
 * share one code, so both halves come from the same observation.
 */
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        /// <summary>
        /// RecodeOntarioDalsarex
        /// </summary>
        public static partial class Dalsarex
        {
            /// <summary>
            /// DateDecisionAdmitED
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode DateDecisionAdmitED()
            {
                // The result depends only on the message, so the same OBX is found whatever field
                // or repetition this recode is applied to.
                return DelegatedHL7Recode.Create(
                    "Find Decision Admit Date at OBX.5.1 when OBX.3.1 = DECTOADMIT",
                    (parameters, message, setID, value) =>
                    {
                        // Reads the observation as a flat date-time. Characters 0 to 7 give the
                        // date (yyyyMMdd). For example "202301151430" gives date part "20230115".
                        return Recodes.OBX.GetValue_5_1(message, "DECTOADMIT").SubString(0, 8).FormatDateFlat();
                    }
                    );
            }

            /// <summary>
            /// TimeDecisionAdmitED
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode TimeDecisionAdmitED()
            {
                // Uses the same DECTOADMIT code as DateDecisionAdmitED, so a change to the code
                // must be made in both recodes to keep the date and time from one observation.
                return DelegatedHL7Recode.Create(
                    "Find Decision Admit Time at OBX.5.1 when OBX.3.1 = DECTOADMIT",
                    (parameters, message, setID, value) =>
                    {
                        // Characters 8 to 11 give HHmm. For example "202301151430" gives "1430".
                        // Values without a time part depend on how SubString handles short input.
                        return Recodes.OBX.GetValue_5_1(message, "DECTOADMIT").SubString(8, 4).FormatTimeFlat();
                    }
                    );
            }

            /// <summary>
            /// DatePatientLeftED
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode DatePatientLeftED()
            {
                // Reads the PHYSDISDTIM observation, the code it shares with TimePatientLeftED.
                return DelegatedHL7Recode.Create(
                    "Find Date Patient Left ER at OBX.5.1 when OBX.3.1 = PHYSDISDTIM",
                    (parameters, message, setID, value) =>
                    {
                        // When no OBX carries PHYSDISDTIM, GetValue_5_1 returns an empty string,
                        // and that empty string is what gets sliced and formatted.
                        return Recodes.OBX.GetValue_5_1(message, "PHYSDISDTIM").SubString(0, 8).FormatDateFlat();
                    }
                    );
            }

            /// <summary>
            /// TimePatientLeftED
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode TimePatientLeftED()
            {
                // Time half of the PHYSDISDTIM pair.
                return DelegatedHL7Recode.Create(
                    "Find Time Patient Left ER at OBX.5.1 when OBX.3.1 = PHYSDISDTIM",
                    (parameters, message, setID, value) =>
                    {
                        // Offset 8 skips the eight-character yyyyMMdd date part that
                        // DatePatientLeftED reads.
                        return  Recodes.OBX.GetValue_5_1(message, "PHYSDISDTIM").SubString(8, 4).FormatTimeFlat();
                    }
                    );
            }

            /// <summary>
            /// AmbulanceArrivalDate
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode AmbulanceArrivalDate()
            {
                // Reads AMBARRDAT, the code it shares with AmbulanceArrivalTime.
                return DelegatedHL7Recode.Create(
                    "Find Ambulance Arrival Date at OBX.5.1 when OBX.3.1 = AMBARRDAT",
                    (parameters, message, setID, value) =>
                    {
                        // The match on OBX-3.1 is exact and case-sensitive. With duplicate
                        // AMBARRDAT observations the earliest OBX set wins.
                        return Recodes.OBX.GetValue_5_1(message, "AMBARRDAT").SubString(0, 8).FormatDateFlat();
                    }
                    );
            }

            /// <summary>
            /// AmbulanceArrivalTime
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode AmbulanceArrivalTime()
            {
                // Time half of the AMBARRDAT pair.
                return DelegatedHL7Recode.Create(
                    "Find Ambulance Arrival Time at OBX.5.1 when OBX.3.1 = AMBARRDAT",
                    (parameters, message, setID, value) =>
                    {
                        // Slices the same value as AmbulanceArrivalDate, starting at offset 8.
                        return Recodes.OBX.GetValue_5_1(message, "AMBARRDAT").SubString(8, 4).FormatTimeFlat();
                    }
                    );
            }

            /// <summary>
            /// AmbulanceTranferCareDate
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode AmbulanceTranferCareDate()
            {
                // Reads AMBTSFCAREDA, the code that Norberen's transfer date recode also looks up,
                // although that recode converts through Bravivik.RecodeDate and falls back to
                // PV1-44.1.
                return DelegatedHL7Recode.Create
                    (
                        "Find Ambulance Tranfer Date at OBX.5.1 when OBX.3.1 = AMBTSFCAREDA",
                        (parameters, message, setID, value) =>
                        {
                            // Takes the first eight characters as the date part.
                            return Recodes.OBX.GetValue_5_1(message, "AMBTSFCAREDA").SubString(0, 8).FormatDateFlat();
                        }
                        );
            }

            /// <summary>
            /// AmbulanceTranferCareTime
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode AmbulanceTranferCareTime()
            {
                // Time half of the AMBTSFCAREDA pair.
                return DelegatedHL7Recode.Create(
                    "Find Ambulance Tranfer Time at OBX.5.1 when OBX.3.1 = AMBTSFCAREDA",
                    (parameters, message, setID, value) =>
                        {
                            // Offset 8 with length 4 gives HHmm, so any seconds are dropped. For
                            // example "20230115143005" gives "1430".
                            return Recodes.OBX.GetValue_5_1(message, "AMBTSFCAREDA").SubString(8, 4).FormatTimeFlat();
                        }
                        );
            }

            /// <summary>
            /// PhysicianInitialAssessmentDate
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode PhysicianInitialAssessmentDate()
            {
                // Reads PHYASS_DT_TM for the physician's initial assessment.
                return DelegatedHL7Recode.Create(
                    "Find Physician Initial Assessment Date at OBX.5.1 when OBX.3.1 = PHYASS_DT_TM",
                    (parameters, message, setID, value) =>
                    {
                        // Only the date part, characters 0 to 7, is formatted. Any time part in
                        // the value is not used here.
                        return Recodes.OBX.GetValue_5_1(message, "PHYASS_DT_TM").SubString(0, 8).FormatDateFlat();
                    });
            }
        }
    }
}
