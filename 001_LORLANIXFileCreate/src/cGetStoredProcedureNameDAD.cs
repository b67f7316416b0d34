/*
 * Picks a year-specific stored procedure name by appending a suffix: "2018" for 2018, "2019" for
 * 2019 through 2021, and "2022" for any other year string.
 */
namespace LORLANIX.FileCreate
{
  internal static class cGetStoredProcedureNameDAD
  {
    public static string Execute(string procName, string batchYear)
    {
      {
        switch (batchYear)
        {
          case "2018":
            return procName + "2018";
          case "2019":
          case "2020":
          case "2021":
            return procName + "2019";
        }
        return procName + "2022";
      }
    }
  }
}
