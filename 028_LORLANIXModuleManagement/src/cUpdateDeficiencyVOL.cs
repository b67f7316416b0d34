/*
 * Moves rows of dbo.DEF_Record whose AbstractID matches the record onto a volume with a single
 * update statement, swallowing any exception it throws.
 */
using System.Text;
using C = LORLANIX.ClassInterfaces;
using DB = LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    public static class cUpdateDeficiencyVOL
    {
        public static void Execute(long recordID, long volumeID)
        {
            // Either ID being zero skips the update; negative values are not filtered out.
            if(recordID == 0 || volumeID == 0)
                return;
            try
            {
                DB.cDataAccess.GetInstance().ExecuteStatement(Command(recordID, volumeID));
            }
            catch
            {
            }
        }
        private static C.ICommand Command(long recordID, long volumeID)
        {
            StringBuilder command = new StringBuilder();
            // Example: 15 and 3 give "... set VolumeID = 3 where AbstractID = 15 and
            // isnull(VolumeID, 0) <> 3". Rows already on volume 3 are left alone, and a null
            // VolumeID counts as 0.
            command.Append($" update dbo.DEF_Record set VolumeID = {volumeID} where AbstractID = {recordID} and isnull(VolumeID, 0) <> {volumeID}");

            return new DB.cCommand(C.eCommandType.TextStatement, command.ToString(), "");
        }
    }
}
