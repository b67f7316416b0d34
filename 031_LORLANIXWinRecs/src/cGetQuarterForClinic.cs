/*
 * Maps a batch period code to a two-digit quarter. Q-01 to Q-04 map to their own number, and
 * monthly M- or B- codes 01 to 12 fall in groups of three. For example, B-05 gives "02" and M-11
 * gives "04".
 */
namespace LORLANIX.WinRecs
{
    using LORLANIX.Common;

    /// <summary>
    /// Windows Client Class
    /// </summary>
    /// <remarks>
    /// Methods detailed within
    /// <see cref="cGetQuarterForClinic.Execute"/>
    /// </remarks>
    internal static class cGetQuarterForClinic
    {
        public static string Execute(string BatchPeriod)
        {
            switch (BatchPeriod)
            {
                case "Q-01":
                case "M-01":
                case "B-01":
                case "M-02":
                case "B-02":
                case "M-03":
                case "B-03":
                    return "01";

                case "Q-02":
                case "M-04":
                case "B-04":
                case "M-05":
                case "B-05":
                case "M-06":
                case "B-06":
                    return "02";

                case "Q-03":
                case "M-07":
                case "B-07":
                case "M-08":
                case "B-08":
                case "M-09":
                case "B-09":
                    return "03";

                case "M-11":
                case "B-11":
                case "M-12":
                case "B-12":
                case "Q-04":
                case "M-10":
                case "B-10":
                    return "04";

                // Any unlisted code falls back to its last two characters, so X-07 would return
                // "07".
                default:
                    return cCommonMethods.Right(BatchPeriod, 2);
            }
        }
    }
}
