/*
 * Fetches the chart number, region ID and name, and hospital ID and name for one volume by joining
 * its volume record to the patient index record and to the hospital and region lookups; Execute
 * runs the text that Command builds.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

#nullable disable
namespace LORLANIX.WinRecs;

internal static class cGetHospitalLinkByVolume
{
  public static DataSet Execute(long VolumeID)
  {
    return cDataAccess.GetInstance().RetrieveStatement(cGetHospitalLinkByVolume.Command(VolumeID));
  }

  private static ICommand Command(long VolumeID)
  {
    StringBuilder stringBuilder = new StringBuilder();
    stringBuilder.AppendLine("select c.ChartNumber, ");
    // Missing region or hospital links give 0 and empty names, while the inner join returns no row
    // for a volume without a matching patient.
    stringBuilder.AppendLine("    isnull(v.RegionID, 0) as [RegionID], ");
    stringBuilder.AppendLine("    isnull(r.UserCode, '') as [Region Name], ");
    stringBuilder.AppendLine("    isnull(v.HospitalID, 0) as [HospitalID], ");
    stringBuilder.AppendLine("    isnull(h.UserCode, '') as [Hosp Name] ");
    stringBuilder.AppendLine("from [dbo].[VOL_Record] v with (nolock) ");
    stringBuilder.AppendLine("    inner join [dbo].[CPI_Record] c with (nolock) on v.PatientID = c.RecordID ");
    stringBuilder.AppendLine("    left join [dbo].[HOSP_LookUp] h with (nolock) on v.HospitalID = h.RecordID ");
    stringBuilder.AppendLine("    left join [dbo].[REGN_LookUp] r with (nolock) on v.RegionID = r.RecordID ");
    stringBuilder.AppendLine($"where v.RecordID = {VolumeID} ");
    return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
  }
}
