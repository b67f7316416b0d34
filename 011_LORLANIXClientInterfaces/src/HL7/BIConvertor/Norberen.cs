/*
 * Recodes for one interface that fill in defaults when fields are empty. They produce a flag from
 * PID.4.2 for an empty health card value, a two-letter code from a numeric PID.11.9 when the value
 * is blank, ambulance transfer date and time from a tagged OBX or from PV1.44.1, and a name string
 * built from ZPI.8 or, failing that, ZPI.10. The date and time recodes ignore the incoming value
 * and chain into OBX.GetOBXValue_3_5 and the Bravivik recodes.
 */
using System;
using System.Text;

using LORLANIX.ClientInterfaces;
using LORLANIX.Common;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        /// <summary>
        /// RecodeOntarioNorberen
        /// </summary>
        public static class Norberen
        {
            /// <summary>
            /// RecodeHCN
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode RecodeHCN()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) =>
                    {
                        // PID.4.2 of the current set, uppercased, decides between the two
                        // empty-value results below.
                        String sCountry = message.GetValue("PID", setID, 4, 1, 2, 1).ToUpper();

                        // The length checks use the untrimmed value, so a value of spaces is
                        // returned as it stands. Empty with "ON" gives "0", empty with anything
                        // else gives "1", "x" or "X" gives "1", and any other value passes
                        // through.
                        if (value.Length == 0 && sCountry == "ON")
                        {
                            return "0";
                        }
                        else if (value.Length == 0 || value.ToUpper() == "X")
                        {
                            return "1";
                        }
                        else
                        {
                            return value;
                        }
                    }
                    );
            }

            /// <summary>
            /// RecodePostalCode
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode RecodePostalCode()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) =>
                    {
                        // The numeric lookup runs only when the incoming value is blank after
                        // trimming; a non-blank value is returned untouched.
                        if (value.Trim().Length == 0)
                        {
                            // PID.11.9 of the current set is trimmed and parsed by
                            // cCommonMethods.ParseInteger, and the number is matched against one
                            // range and a list of exact values.
                            var pc = cCommonMethods.ParseInteger(message.GetValue("PID", setID, 11, 1, 9, 1).Trim());
                            // 101 to 5042 inclusive gives "ON" (e.g. 3000), and 5710 gives "NU"
                            // while 5700 gives "NT". Numbers in the gaps, such as 5050 or 6150,
                            // match nothing, and the original blank value is returned as it came
                            // in, untrimmed.
                            if ((pc >= 101) && (pc <= 5042))
                            {
                                value = "ON";
                            }
                            else if (pc == 5100)
                            {
                                value = "QC";
                            }
                            else if (pc == 5200)
                            {
                                value = "MB";
                            }
                            else if (pc == 5300)
                            {
                                value = "AB";
                            }
                            else if (pc == 5400)
                            {
                                value = "BC";
                            }
                            else if (pc == 5500)
                            {
                                value = "NB";
                            }
                            else if (pc == 5600)
                            {
                                value = "NL";
                            }
                            else if (pc == 5700)
                            {
                                value = "NT";
                            }
                            else if (pc == 5710)
                            {
                                value = "NU";
                            }
                            else if (pc == 5800)
                            {
                                value = "NS";
                            }
                            else if (pc == 5900)
                            {
                                value = "PE";
                            }
                            else if (pc == 6000)
                            {
                                value = "SK";
                            }
                            else if (pc == 6100)
                            {
                                value = "YT";
                            }
                            else if (pc > 6200)
                            {
                                // Only numbers strictly greater than 6200 reach "OC"; 6200 itself
                                // matches nothing.
                                value = "OC";
                            }
                        }
                        return value;
                    }
                    );
            }

            /// <summary>
            /// RecodeAmbulanceTransferDate
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode RecodeAmbulanceTransferDate()
            {
                return DelegatedHL7Recode.Create(
                    "Find value at OBX.5.1 when OBX.3.1 = tag and convert into date",
                     (parameters, message, setID, value) =>
                    {
                        // Finds the first OBX whose OBX.3.1 is exactly "AMBTSFCAREDA" and takes
                        // its trimmed OBX.5.1. An empty result means there is no such OBX or its
                        // observation is empty.
                        String sOBX_5_1 = Recodes.OBX.GetOBXValue_3_5("AMBTSFCAREDA").Execute(parameters.NewValue(""));
                        if ((sOBX_5_1 == null) || (sOBX_5_1.Length == 0))
                        {
                            //only convert if ZVI.9.1 is neither empty nor N
                            String sZVI_3_1 = message.GetValue("ZVI", setID, 9, 1, 1, 1).Trim();
                            // Fallback: PV1.44.1 is converted only when ZVI.9.1 is present and
                            // isn't "N", otherwise the result is empty. The comparison is
                            // case-sensitive, so "n" still lets the fallback run.
                            if (sZVI_3_1.Length > 0 & sZVI_3_1 != "N")
                            {
                                String sPV1_44_1 = message.GetValue("PV1", setID, 44, 1, 1, 1).Trim();
                                return Recodes.Bravivik.RecodeDate().Execute(parameters.NewValue(sPV1_44_1));
                            }
                            else
                            {
                                return "";
                            }
                        }
                        else
                        {
                            // A found observation takes priority over PV1.44.1 and goes through
                            // Bravivik.RecodeDate.
                            return Recodes.Bravivik.RecodeDate().Execute(parameters.NewValue(sOBX_5_1));
                        }
                    }
                    );
            }

            /// <summary>
            /// RecodeAmbulanceTransferTime
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode RecodeAmbulanceTransferTime()
            {
                return DelegatedHL7Recode.Create(
                    "Find value at OBX.5.1 when OBX.3.1 = tag and convert into date",
                     (parameters, message, setID, value) =>
                    {
                        // Uses the same tag and the same lookup and fallback order as
                        // RecodeAmbulanceTransferDate, but both sources go through
                        // Bravivik.RecodeTimeSubString instead.
                        String sOBX_5_1 = Recodes.OBX.GetOBXValue_3_5("AMBTSFCAREDA").Execute(parameters.NewValue(""));
                        if ((sOBX_5_1 == null) || (sOBX_5_1.Length == 0))
                        {
                            //only convert if ZVI.9.1 is neither empty nor N
                            String sZVI_3_1 = message.GetValue("ZVI", setID, 9, 1, 1, 1).Trim();
                            if (sZVI_3_1.Length > 0 & sZVI_3_1 != "N")
                            {
                                String sPV1_44_1 = message.GetValue("PV1", setID, 44, 1, 1, 1).Trim();
                                return Recodes.Bravivik.RecodeTimeSubString().Execute(parameters.NewValue(sPV1_44_1));
                            }
                            else
                            {
                                return "";
                            }
                        }
                        else
                        {
                            return Recodes.Bravivik.RecodeTimeSubString().Execute(parameters.NewValue(sOBX_5_1));
                        }
                    }
                    );
            }

            /// <summary>
            /// RecodeUDText1
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode RecodeUDText1()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) =>
                    {
                        // Builds ZPI.8 component 2, then a comma and space, then component 3 plus
                        // a space when it isn't blank, then component 4. Example: "SMITH", "J",
                        // "ANN" gives "SMITH, J ANN"; with component 3 blank it gives "SMITH,
                        // ANN".
                        StringBuilder builder = new StringBuilder();

                        //Patient-ZPI.8.2 + ", "
                        //Patient-ZPI.8.3
                        //Patient-ZPI.8.4"

                        builder.Append(message.GetValue("ZPI", setID, 8, 1, 2, 1));
                        builder.Append(", ");

                        String strMiddleName = message.GetValue("ZPI", setID, 8, 1, 3, 1).Trim();
                        if (strMiddleName.Length > 0)
                        {
                            builder.Append(strMiddleName);
                            builder.Append(" ");
                        }
                        builder.Append(message.GetValue("ZPI", setID, 8, 1, 4, 1));

                        // Commas become spaces only for this test, so the text counts as empty
                        // when all three components are blank. In that case the same layout is
                        // rebuilt from ZPI.10.
                        if (builder.ToString().Replace(',', ' ').Trim().Length == 0)
                        {
                            builder = new StringBuilder();

                            //Patient-ZPI.10.2 + ", "
                            //Patient-ZPI.10.3
                            //Patient-ZPI.10.4"

                            builder.Append(message.GetValue("ZPI", setID, 10, 1, 2, 1));
                            builder.Append(", ");

                            strMiddleName = message.GetValue("ZPI", setID, 10, 1, 3, 1).Trim();
                            if (strMiddleName.Length > 0)
                            {
                                builder.Append(strMiddleName);
                                builder.Append(" ");
                            }
                            builder.Append(message.GetValue("ZPI", setID, 10, 1, 4, 1));

                            // If ZPI.10 is blank too, an empty string is returned instead of a
                            // lone comma.
                            if (builder.ToString().Replace(',', ' ').Trim().Length == 0)
                            {
                                return "";
                            }
                        }

                        // Double spaces, such as from a component 4 that begins with a space, are
                        // reduced and the ends trimmed. If only component 4 is present, the
                        // leading comma stays, e.g. ", ANN".
                        return builder.ToString().Replace("  ", " ").Trim();

                    }
                    );
            }
        }
    }
}
