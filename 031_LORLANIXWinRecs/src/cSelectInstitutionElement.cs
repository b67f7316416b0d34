/*
 * Looks up the stored value for one record and key in INST_Elements, returning an empty string
 * when nothing is found.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;

#nullable disable
namespace LORLANIX.WinRecs;

internal static class cSelectInstitutionElement
{
  public static string Execute(long recordID, string keyCode)
  {
    // The nolock hint reads without taking shared locks, so uncommitted rows may be seen.
    cCommand command = new cCommand(eCommandType.TextStatement, " select KeyValue from INST_Elements with (nolock) where RecordID = @rID and KeyCode = @kc ", "");
    command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
    command.Parameters.Include(new cParameter("@kc", DbType.String, 50, keyCode));
    // If several rows match, only the first one returned is used, and the query sets no order.
    using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(command))
      return dataSet == null || dataSet.Tables[0].Rows.Count == 0 ? "" : dataSet.Tables[0].Rows[0][0].ToString();
  }
}
