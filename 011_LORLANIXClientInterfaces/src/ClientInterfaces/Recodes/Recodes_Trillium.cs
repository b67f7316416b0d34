/*
 * Provides transmission recodes that clean cancer staging text by removing a prefix or mapping an
 * edition name to a code. Each recode looks only at the incoming value. A value that doesn't match
 * its pattern is returned unchanged.
 */
using System;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_Trillium
    {
        public static IRecode RecodeZENVAFEN_Stage(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "Trillium Stage: Return Stage value by removing Stage",
                (transmission, layout, element, value) =>
                {
                    // The prefix check ignores case and requires more than five characters. "Stage
                    // IIA" becomes "IIA", while a value of exactly "Stage" stays as it is.
                    if (value.Length > 5 && value.ToUpper().Substring(0,5) == "STAGE")
                    {
                        value = value.Substring(5).Trim();
                    }
                    return value;
                });
        }

        public static IRecode RecodeZENVAFEN_T_Category(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "Trillium Stage: Return T category by removing first character",
                (transmission, layout, element, value) =>
                {
                    if (value.Length > 2)
                    {
                        string T = value.Substring(0, 1).ToUpper();
                        string c = value.Substring(1, 1).ToUpper();

                        // Only values longer than two characters are considered. If the second
                        // character is "T" and the first isn't, the first is dropped: "cT2"
                        // becomes "T2", while "T2a" and "pT" stay unchanged.
                        if (T != "T" && c == "T")
                        {
                            value = value.Substring(1);
                        }
                    }
                    return value;
                });
        }

        public static IRecode RecodeZENVAFEN_N_Category(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "Trillium Stage: Return N category by removing first character",
                (transmission, layout, element, value) =>
                {
                    if (value.Length > 2)
                    {
                        string n = value.Substring(0, 1).ToUpper();
                        string c = value.Substring(1, 1).ToUpper();
                        // This follows the same rule with "N": "pN1" becomes "N1".
                        if (n != "N" && c == "N")
                        {
                            value = value.Substring(1);
                        }
                    }
                    return value;
                });
        }

        public static IRecode RecodeZENVAFEN_M_Category(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "Trillium Stage: Return M category by removing first character",
                (transmission, layout, element, value) =>
                {
                    if (value.Length > 2)
                    {
                        string m = value.Substring(0, 1).ToUpper();
                        string c = value.Substring(1, 1).ToUpper();
                        // This follows the same rule with "M": "cM0" becomes "M0".
                        if (m != "M" && c == "M")
                        {
                            value = value.Substring(1);
                        }
                    }
                    return value;
                });
        }

        public static IRecode RecodeZENVAFEN_StageVersion(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "Trillium Stage Version: Return Stage Version",
                (transmission, layout, element, value) =>
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        // The whole string must match, ignoring case: "ajcc 8th edition" gives
                        // "08" and the 9th edition gives "09". Any other text passes through.
                        if (value.ToUpper() == "AJCC 8TH EDITION")
                        {
                            value = "08";
                        }
                        else if (value.ToUpper() == "AJCC 9TH EDITION")
                        {
                            value = "09";
                        }
                    }
                    return value;
                });
        }

    }
}
