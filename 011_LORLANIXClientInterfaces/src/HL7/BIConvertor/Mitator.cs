/*
 * Builds HL7 recode delegates for the Mitator interface, each wrapped by DelegatedHL7Recode.Create
 * with an empty or descriptive label and a lambda that receives parameters, the message, the
 * current set ID and the incoming field value. Four project-065 recodes share one path:
 * GetValue_5_1 calls GetSetID_3_2 to find the OBX segment whose identifier matches a label, then
 * reads that segment's trimmed observation value, and each recode picks one character from it. The
 * remaining recodes reshape patient-identification data, mostly by combining the incoming value
 * with other PID components of the same set ID.
 */
using LORLANIX.ClientInterfaces;
using System;
using System.Linq;
using System.Text;
using LORLANIX.Common;

namespace LORLANIX.HL7.BIConvertor
{
	public static partial class Recodes
	{
		public static partial class Mitator
		{
            /// <summary>
            /// Returns the first selected character of the facility code, but only when the project
            /// number reads "065" or "65"; any other or absent project gives "". Questions 19 to 21
            /// repeat this logic and differ only in the offset passed to the final SubString call
            /// (1, 2 and 3).
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_18()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        string project_id = GetValue_5_1(message, "BC:Project Number");

                        if (project_id == "065" || project_id == "65")
                        {
                            string orf = GetValue_5_1(message, "BC:Outpatient Rehabilitation Facility");
                            // Codes longer than four characters are cut down with SubString before
                            // a single character is taken, so the four question recodes read from
                            // the same shortened code.
                            if (orf.Length > 4)
                            {
                                orf = orf.SubString(1, 4);
                            }
                            return orf.SubString(0, 1);
                        }
                        return "";
                    });
            }

            public static IHL7Recode RecodeProject065_Question_19()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        string project_id = GetValue_5_1(message, "BC:Project Number");

                        if (project_id == "065" || project_id == "65")
                        {
                            string orf = GetValue_5_1(message, "BC:Outpatient Rehabilitation Facility");
                            if (orf.Length > 4)
                            {
                                orf = orf.SubString(1, 4);
                            }
                            return orf.SubString(1, 1);
                        }
                        return "";
                    });
            }

            public static IHL7Recode RecodeProject065_Question_20()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        string project_id = GetValue_5_1(message, "BC:Project Number");

                        if (project_id == "065" || project_id == "65")
                        {
                            string orf = GetValue_5_1(message, "BC:Outpatient Rehabilitation Facility");
                            if (orf.Length > 4)
                            {
                                orf = orf.SubString(1, 4);
                            }
                            return orf.SubString(2, 1);
                        }
                        return "";
                    });
            }
            public static IHL7Recode RecodeProject065_Question_21()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        string project_id = GetValue_5_1(message, "BC:Project Number");

                        if (project_id == "065" || project_id == "65")
                        {
                            string orf = GetValue_5_1(message, "BC:Outpatient Rehabilitation Facility");
                            if (orf.Length > 4)
                            {
                                orf = orf.SubString(1, 4);
                            }
                            return orf.SubString(3, 1);
                        }
                        return "";
                    });
            }

            /// <summary>
            /// Scans OBX set IDs from 1 up to the number of OBX segment sets and returns the first
            /// whose identifier at this path matches the code, ignoring case by upper-casing both
            /// sides; returns 0 when nothing matches or the message has no OBX segment.
            /// </summary>
            private static int GetSetID_3_2(HMessage message, string code)
            {
                var obx_segment = message.Segment("OBX");
                // The null-conditional chain and ?? turn a missing OBX segment into a count of 0,
                // which skips the loop.
                int seg_count = obx_segment?.SegmentSets()?.Count() ?? 0;
                for (int i = seg_count, j = 1; j <= i; j++)
                {
                    var obx_set_path = new HPath("OBX", j, 3, 1, 2, 1);
                    if (message.GetValue(obx_set_path).ToUpper() == code.ToUpper())
                    {
                        return j;
                    }
                }
                return 0;
            }

            /// <summary>
            /// Returns "" when the label is not found, so callers can compare or measure the result
            /// without a null check.
            /// </summary>
            private static string GetValue_5_1(HMessage message, string obx_3_2_key)
            {
                int setID = GetSetID_3_2(message, obx_3_2_key);
                if (setID <= 0)
                {
                    return "";
                }

                return message.GetValue("OBX", setID, 5, 1, 1, 1).Trim();
            }

            /// <summary>
            /// Joins the incoming address line with the second street component of PID-11 as
            /// "line1, line2".
            /// </summary>
            public static IHL7Recode RecodePrimaryAddress()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        var sb = new StringBuilder();
                        sb.Append(value.Trim());
                        // When the incoming value is empty, the text starts with ", " from the
                        // second line, and a factor of 2 later strips it; for example "" and "Apt
                        // 4" give ", Apt 4", then "Apt 4".
                        int subStringFactor = value.Length > 0 ? 0 : 2;

                        string strTwo = (message.GetValue("PID", setID, 11, 1, 2, 1)?.Trim() ?? "");
                        if (strTwo.Length > 0)
                        {
                            sb.Append($", {strTwo}");
                        }

                        // Returning here when both parts are blank also keeps Substring(2) from
                        // running on a string shorter than two characters.
                        if (sb.ToString().Trim().Length == 0)
                        {
                            return "";
                        }

                        if (subStringFactor == 2)
                        {
                            return sb.ToString().Substring(subStringFactor);
                        }
                        return sb.ToString();
                    });
            }

            /// <summary>
            /// Marks the address as primary with "P" when either the incoming line or the PID-11
            /// second component has text, and returns "" when both are blank.
            /// </summary>
            public static IHL7Recode RecodeAddressTypePrimary()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        string address_2 = (message.GetValue("PID", setID, 11, 1, 2, 1)?.Trim() ?? "");
                        if (value.Trim().Length == 0 && address_2.Length == 0)
                        {
                            return "";
                        }
                        return "P";
                    });
            }

            /// <summary>
            /// Keeps the incoming value untrimmed when it has any non-blank text; otherwise falls
            /// back to the trimmed PID-17 component for the same set ID.
            /// </summary>
            public static IHL7Recode RecodeMaidenName()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        if (value.Trim().Length > 0)
                        {
                            return value;
                        }

                        return (message.GetValue("PID", setID, 17, 1, 1, 1)?.Trim() ?? "");
                    });
            }

            /// <summary>
            /// Derives the register number from the trimmed encounter number with SubString(3, 5);
            /// trimmed values of four characters or fewer give "".
            /// </summary>
            public static IHL7Recode RecodeRegisterNumber()
            {
                return DelegatedHL7Recode.Create("Return Register Number (based on the encounter number)",
                    (parameters, message, setID, value) =>
                    {
                        string encounterNumber = value.Trim();
                        if (encounterNumber.Length > 4)
                        {
                            encounterNumber = encounterNumber.SubString(3, 5);
                        }
                        else
                        {
                            encounterNumber = "";
                        }
                        return encounterNumber;
                    });
            }
        }
    }
}
