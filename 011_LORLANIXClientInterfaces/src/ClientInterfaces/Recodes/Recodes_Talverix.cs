/*
 * Three value rules that each look only at the incoming value, never at other fields. The two
 * institution rules turn any non-blank value into a fixed institution number for their module and
 * leave blank input blank. The ED visit rule gives "Y" when the trimmed value starts with "71310"
 * and blank otherwise. Whitespace-only input counts as blank in every rule.
 */
using System;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_Talverix
    {
        public static IRecode RecodeGetInst_Talverix_DAD(this IRecode obj)
        {
            return obj.AddValueRecode(functionDescription: "Get DAD Institution Number 1406 by checing admit date",
                (value) =>
                {
                    // Any non-blank input becomes the fixed institution number, whatever date it
                    // holds.
                    return value.Trim().Length != 0 ? "1406" : "";

                });
        }

        public static IRecode RecodeGetInst_Talverix_NACRS(this IRecode obj)
        {
            return obj.AddValueRecode(functionDescription: "Get NACRS Institution Number 3969 by checing admit date",
                (value) =>
                {
                    // This is the NACRS counterpart of the DAD rule above and uses the same test.
                    // Only the presence of text decides the result, so "  " gives blank and any
                    // other input gives "3969".
                    return value.Trim().Length != 0 ? "3969" : "";

                });
        }

        public static IRecode RecodeGetEDVisitIndicator(this IRecode obj)
        {
            return obj.AddValueRecode(functionDescription: "Get ED Visit Indicator by MIS Code",
                (value) =>
                {
                    string edVisitIndicator = "";
                    // Trimmed values shorter than five characters never match, which avoids an
                    // out-of-range Substring.
                    if (value.Trim().Length >= 5 && value.Trim().Substring(0, 5) == "71310")
                    {
                        // For example, " 71310123" trims to "71310123" and gives "Y". "7131" is
                        // too short and "71311" does not match, so both give blank.
                        edVisitIndicator = "Y";
                    }
                    return edVisitIndicator;
                });
        }
    }
}
