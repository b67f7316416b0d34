using System;
using System.Text;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  public static class cCheckVolume
  {
    /// <summary>
    /// This function will check if the record is duplicated
    /// </summary>
    /// <returns>
    /// This function returns 0 if there are no duplicates. If one or more duplicates are found, this function will return
    /// the duplicate quantity.
    /// </returns>
    public static int Execute(long recordID, long region, long hospital)
    {
      int result = 0;

      try
      {
        result = cCommonMethods.ParseInteger(cDataAccess.GetInstance().RetrieveStatement(Command(recordID, region, hospital)).Tables[0].Rows[0][0].ToString());
      }
      catch 
      { 
        // Any failure in the query or the parse ends up here, so -1 means the count could not be
        // read, not that the record has no duplicates.
        result = -1; 
      }

      return result;
    }

    private static ICommand Command(long recordID, long region, long hospital)
    {
      StringBuilder result = new StringBuilder();

      result.AppendLine(String.Format("select count(*) from dbo.VOL_Record where PatientID = {0} ", recordID.ToString()));
      // A region or hospital of zero or less adds no filter, so the count covers every region or
      // hospital.
      if (region > 0)
      {
        // Rows with a null or zero region are counted too; for region 5 the match is RegionID
        // null, 0 or 5.
        result.AppendLine(String.Format(" and (RegionID is null or RegionID in (0, {0})) ", region.ToString()));
      }
      if (hospital > 0)
      {
        result.AppendLine(String.Format(" and (HospitalID is null or HospitalID in (0, {0})) ", hospital.ToString()));
      }

      return new cCommand(eCommandType.TextStatement, result.ToString(), "");
    }
  }
}
