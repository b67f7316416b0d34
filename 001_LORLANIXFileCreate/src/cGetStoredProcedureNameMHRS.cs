/*
 * Appends a year suffix to a stored procedure name: "2019" keeps 2019, "2020" and "2021" share
 * 2020, and any other text, including earlier years, gets 2022.
 */
namespace LORLANIX.FileCreate
{
    internal static class cGetStoredProcedureNameMHRS
    {
        public static string Execute(string procName, string batchYear)
        {
            switch (batchYear)
            {
                case "2019":
                    return procName + "2019";
                case "2020":
                case "2021":
                    return procName + "2020";
                default:
                    return procName + "2022";
            }
        }
    }
}
