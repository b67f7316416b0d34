/*
 * Builds the string resource cache by loading every LanguageID, RecordID and StringValue row from
 * W3_StringResource and handing the DataSet to cStringResource, which then disposes it.
 */
using System.Linq;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility
{
  public static class cStringResourceFactory
  {
    public static IStringResource Create(IProfile profile) { return new cStringResource(profile, cDataAccess.GetInstance().RetrieveStatement(Command())); }

    private static ICommand Command()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("select [LanguageID],[RecordID],[StringValue] from [dbo].[W3_StringResource] with (nolock) ");

      return new cCommand(eCommandType.TextAdHocQuery, sb.ToString());
    }
  }
}
