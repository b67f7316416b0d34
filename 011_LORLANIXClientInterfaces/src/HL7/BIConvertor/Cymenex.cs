/*
 * Recodes for one interface that split a health card value at its first hyphen into number and
 * version, strip leading zeros from a register number, turn 1/0 into Y/N, and map a site code plus
 * the visit's patient class to an institution number. Each method wraps a lambda in
 * DelegatedHL7Recode. Only InstitutionNumber reads other fields of the message; the rest work on
 * the incoming value alone.
 */
using System;

using LORLANIX.ClientInterfaces;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        /// <summary>
        /// RecodeOntarioCymenex
        /// </summary>
        public static class Cymenex
        {
            /// <summary>
            /// HealthCareNumber
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode HealthCareNumber()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) =>
                    {
                        // Keeps only the text before the first hyphen, e.g. "1234567890-AB" gives
                        // "1234567890". A value with no hyphen (n = -1) or one starting with a
                        // hyphen (n = 0) is returned unchanged.
                        int n = value.IndexOf('-');
                        if (n > 0)
                        {
                            value = value.Substring(0, n);
                        }
                        return value;
                    }
                    );
            }

            /// <summary>
            /// HCNVersion
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode HCNVersion()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) =>
                    {
                        // Returns up to two characters after the first hyphen. Example:
                        // "1234567890-AB" gives i = 10, j = 2 and "AB". "123-ABC" gives "AB", and
                        // "123-A" gives j = 1 and "A".
                        int i = value.IndexOf('-');
                        int j = 2;

                        // A hyphen in the last position, or an empty value, leaves nothing to
                        // take. In that case i is forced to 0 so the check below returns an empty
                        // string.
                        if (i + 1 >= value.Length)
                        {
                            i = 0;
                        }
                        else
                        {
                            j = value.Length - i - 1;
                            if (j > 2)
                            {
                                j = 2;
                            }
                        }
                        // i <= 0 covers a value without a hyphen (i = -1) and a hyphen in the
                        // first position; both return an empty string.
                        if (i <= 0 || j <= 0)
                        {
                            return "";
                        }
                        return value.Substring(i + 1, j);
                    }
                    );
            }

            /// <summary>
            /// RegisterNumber
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode RegisterNumber()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) =>
                    {
                        // Drops leading zeros: the loop stops at the first non-zero character and
                        // cuts the string there, while a value of only zeros is left as it is.
                        // Example: " 000123456 " becomes "123456" before
                        // cCommonMethods.SubString(value, 2, 6) is applied.
                        value = value.Trim();
                        for (int i = 0; i < value.Length; i++)
                        {
                            if (value[i] != '0')
                            {
                                if (i > 0)
                                {
                                    value = value.Substring(i);
                                }
                                break;
                            }
                        }
                        return LORLANIX.Common.cCommonMethods.SubString(value, 2, 6);
                    }
                    );
            }

            /// <summary>
            /// EDVisitIndicator
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode EDVisitIndicator()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) =>
                    {
                        // Only the exact strings "1" and "0" are translated. Anything else,
                        // including " 1", passes through unchanged.
                        if (value == "1")
                        {
                            value = "Y";
                        }
                        else if (value == "0")
                        {
                            value = "N";
                        }
                        return value;
                    }
                    );
            }

            /// <summary>
            /// InstitutionNumber
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode InstitutionNumber()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) =>
                    {
                        string sPatientClass = message.GetValue("PV1", 1, 2, 1, 1, 1);
                        switch (value)
                        {
                            case "PCS":
                                if (sPatientClass == "I")
                                {
                                    value = "4219";
                                }
                                else if (sPatientClass == "O" || sPatientClass == "E" || sPatientClass == "R")
                                {
                                    value = "4183";
                                }
                                break;

                            case "FES":
                                if (sPatientClass == "I")
                                {
                                    value = "4210";
                                }
                                else if (sPatientClass == "O" || sPatientClass == "E" || sPatientClass == "R")
                                {
                                    value = "4232";
                                }
                                break;

                            case "NFS":
                                if (sPatientClass == "I")
                                {
                                    value = "4213";
                                }
                                else if (sPatientClass == "O" || sPatientClass == "E" || sPatientClass == "R")
                                {
                                    value = "3982";
                                }
                                break;

                            case "WS":
                                if (sPatientClass == "I")
                                {
                                    value = "4227";
                                }
                                else if (sPatientClass == "O" || sPatientClass == "E" || sPatientClass == "R")
                                {
                                    value = "3978";
                                }
                                break;

                            case "SCS":
                            case "SCSSL":
                                if (sPatientClass == "I")
                                {
                                    if (message.GetValue("PV1", 1, 10, 1, 1, 1).ToUpper() == "PSY")
                                    {
                                        value = "4558";
                                    }
                                    else
                                    {
                                        value = "4224";
                                    }
                                }
                                else if (sPatientClass == "O" || sPatientClass == "E" || sPatientClass == "R")
                                {
                                    value = "4045";
                                }
                                break;
                        }
                        return value;
                    }
                    );
            }
        }
    }
}
