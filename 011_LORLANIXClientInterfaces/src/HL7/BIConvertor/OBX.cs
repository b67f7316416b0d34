/*
 * Helpers and recodes that find an OBX segment by its OBX.3.1 code and return that segment's
 * OBX.5.1, either as is or passed through the Bravivik date or time recodes. GetSetID_3_1 scans
 * the set IDs, GetValue_5_1 reads the field from the match, and each recode wraps GetValue_5_1
 * with a fixed or caller-given tag. None of the recodes use the incoming value or setID; the whole
 * message is searched on every call.
 */
using System;
using System.Linq;

using LORLANIX.ClientInterfaces;
using LORLANIX.Common;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        /// <summary>
        /// Nested static class of Recodes; Norberen calls its GetOBXValue_3_5 for tag lookups.
        /// </summary>
        public static class OBX
        {
            #region helper functions

            /// <summary>
            /// Identify OBX Set ID for 3.1 value matching argument.
            /// </summary> 
            /// <param name="message">HL7 Message Constructed</param>
            /// <param name="code">Value at OBX.3.1</param>
            /// <returns>integer</returns>
            public static int GetSetID_3_1(HMessage message, string code)
            {
                Int32 r = 0;
                // The number of OBX sets bounds the search. With no OBX segment, ?. and ?? give 0,
                // the loop never runs, and 0 is returned.
                Int32 max = message.Segment("OBX")?.SegmentSets().Count() ?? 0;

                HPath oPath = new HPath("OBX", 0, 3, 1, 1, 1);
                // Set IDs are tried from 1 upward, and the first exact, case-sensitive match wins,
                // so with duplicate codes only the first OBX is found. Example: with OBX.3.1
                // values "HT", "WT", "HT" in sets 1 to 3, "HT" gives 1 and "WT" gives 2.
                for (Int32 i = max, setID = 1; setID <= i; setID++)
                {
                    oPath = new HPath("OBX", setID, 3, 1, 1, 1);
                    if (message.GetValue(oPath) == code)
                    {
                        return setID;                        
                    }
                }
                // 0 means no match, since real set IDs start at 1.
                return r;
            }

            /// <summary>
            /// GetValue_5_1
            /// </summary>
            /// <param name="message">message</param>
            /// <param name="obx_3_1_key">obx_3_1_key</param>
            /// <returns></returns>
            public static string GetValue_5_1(HMessage message, string obx_3_1_key)
            {
                //Determine SetID for 3.1 Item matching input
                int i = GetSetID_3_1(message, obx_3_1_key);
                // No match gives an empty string. Otherwise OBX.5.1 of the matched set is returned
                // trimmed.
                if (i <= 0)
                {
                    return "";
                }

                //retrieve OBX.5.1 based on SetID found
                return message.GetValue("OBX", i, 5, 1, 1, 1).Trim();
            }
            #endregion

            /// <summary>
            /// Height
            /// </summary>
            /// <returns>Value found at OBX.5.1, if OBX.3.1 = "HT"</returns>
            public static IHL7Recode Height()
            {
                // Like the other fixed-tag recodes below, returns the trimmed OBX.5.1 of the first
                // OBX tagged HT anywhere in the message, or an empty string when there is none.
                return DelegatedHL7Recode.Create(
                    "Find Height at OBX.5.1 when OBX.3.1 = HT",
                    (parameters, message, setID, value) => { return OBX.GetValue_5_1(message, "HT"); }
                    );
            }

            /// <summary>
            /// Weight
            /// </summary>
            /// <returns>Value found at OBX.5.1, if OBX.3.1 = "WT"</returns>
            public static IHL7Recode Weight()
            {
                return DelegatedHL7Recode.Create(
                    "Find Weight at OBX.5.1 when OBX.3.1 = WT",
                    (parameters, message, setID, value) => { return OBX.GetValue_5_1(message, "WT"); }
                    );
            }

            /// <summary>
            /// ArrivalDate
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode ArrivalDate()
            {
                return DelegatedHL7Recode.Create(
                    "Find Arrival Date at OBX.5.1 when OBX.3.1 = ARRIVE_DT",
                    (parameters, message, setID, value) => { return OBX.GetValue_5_1(message, "ARRIVE_DT"); }
                    );
            }

            /// <summary>
            /// ArrivalTime
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode ArrivalTime()
            {
                return DelegatedHL7Recode.Create(
                    "Find Arrival Date at OBX.5.1 when OBX.3.1 = ARRIVE_TM",
                    (parameters, message, setID, value) => { return OBX.GetValue_5_1(message, "ARRIVE_TM"); }
                    );
            }

            /// <summary>
            /// CheckoutDate
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode CheckoutDate()
            {
                // CHECKOUT_DT and CHECKOUT_TM, like ARRIVE_DT and ARRIVE_TM, return the raw
                // trimmed text without date or time conversion. GetOBXDate_3_5 and
                // GetOBXTimeSubstring_3_5 are the converting forms.
                return DelegatedHL7Recode.Create(
                    "Find Date Patient Left ER at OBX.5.1 when OBX.3.1 = CHECKOUT_DT",
                    (parameters, message, setID, value) => { return OBX.GetValue_5_1(message, "CHECKOUT_DT"); }
                    );
            }

            /// <summary>
            /// CheckoutTime
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode CheckoutTime()
            {
                return DelegatedHL7Recode.Create(
                    "Find Time Patient Left ER at OBX.5.1 when OBX.3.1 = CHECKOUT_TM",
                    (parameters, message, setID, value) => { return OBX.GetValue_5_1(message, "CHECKOUT_TM"); }
                    );
            }

            /// <summary>
            /// GetOBXValue_3_5 for given tag
            /// </summary>
            /// <param name="tag">tag</param>
            /// <returns></returns>
            public static IHL7Recode GetOBXValue_3_5(string tag)
            {
                // The lambda captures tag, so each call returns a recode bound to its own tag;
                // Norberen uses it with AMBTSFCAREDA.
                return DelegatedHL7Recode.Create(
                    "Find value at OBX.5.1 when OBX.3.1 = tag",
                    (parameters, message, setID, value) => { return OBX.GetValue_5_1(message, tag); }
                    );
            }

            /// <summary>
            /// GetOBXDate_3_5 for given tag
            /// </summary>
            /// <param name="tag">tag</param>
            /// <returns></returns>
            public static IHL7Recode GetOBXDate_3_5(string tag)
            {
                return DelegatedHL7Recode.Create(
                    "Find value at OBX.5.1 when OBX.3.1 = tag and convert into date",
                    (parameters, message, setID, value) =>
                    {
                        string sOBX_5_1 = OBX.GetValue_5_1(message, tag);
                        // There are three outcomes. No match or an empty OBX.5.1 gives an empty
                        // string. The two-character value "" (the HL7 explicit null) is passed
                        // through unconverted. Anything else goes through Bravivik.RecodeDate.
                        if ((sOBX_5_1 == null) || (sOBX_5_1.Length == 0))
                        {
                            return "";
                        }
                        else if (sOBX_5_1 == "\"\"")
                        {
                            return sOBX_5_1;
                        }
                        else
                        {
                            return Recodes.Bravivik.RecodeDate().Execute(parameters.NewValue(sOBX_5_1));
                        }
                    }
                    );
            }

            /// <summary>
            /// GetOBXTimeSubstring_3_5 for given tag
            /// </summary>
            /// <param name="tag">tag</param>
            /// <returns></returns>
            public static IHL7Recode GetOBXTimeSubstring_3_5(string tag)
            {
                return DelegatedHL7Recode.Create(
                    "Find value at OBX.5.1 when OBX.3.1 = tag and convert into time",
                    (parameters, message, setID, value) =>
                    {
                        // Same branches as GetOBXDate_3_5, except that the converting path uses
                        // Bravivik.RecodeTimeSubString.
                        string sOBX_5_1 = OBX.GetValue_5_1(message, tag);
                        if ((sOBX_5_1 == null) || (sOBX_5_1.Length == 0))
                        {
                            return "";
                        }
                        else if (sOBX_5_1 == "\"\"")
                        {
                            return sOBX_5_1;
                        }
                        else
                        {
                            return Recodes.Bravivik.RecodeTimeSubString().Execute(parameters.NewValue(sOBX_5_1));
                        }
                    }
                    );
            }
        }
    }
}
