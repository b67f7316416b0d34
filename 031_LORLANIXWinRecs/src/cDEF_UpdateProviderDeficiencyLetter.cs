/*
 * Records that a deficiency letter of the given level was sent to a provider. The batch stores the
 * level as the provider's 'CurrentLetter' element, stamps 'LastUpdateDate' and appends a provider
 * note, and Execute then recalculates the provider's deficiency level.
 */
using System.Linq;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cDEF_UpdateProviderDeficiencyLetter
    {
        internal static void Execute(long ProviderNumber, long HospitalID, long Coder, long Level)
        {
            // The letter has to be stored before the level is recalculated, because that
            // calculation reads CurrentLetter.
            cDataAccess.GetInstance().ExecuteStatement(Command(ProviderNumber, HospitalID, Coder, Level));
            cDEF_UpdateProviderDeficiencyLevel.Execute(ProviderNumber, HospitalID);
        }

        private static ICommand Command(long ProviderNumber, long HospitalID, long Coder, long Level)
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("declare @Provider\t[int]");
            sb.AppendLine("declare\t@Coder \t[int]");
            sb.AppendLine("declare @Level\t[int]");
            sb.AppendLine("set @Provider = " + ProviderNumber.ToString());
            sb.AppendLine("set\t@Coder = " + Coder.ToString());
            sb.AppendLine("set @Level = " + Level.ToString());

            // Update, then insert: when no CurrentLetter row exists, @@ROWCOUNT is 0 and one is
            // inserted; an existing row is overwritten.
            sb.AppendLine("Update PRVDR_Elements  ");
            sb.AppendLine("set KeyValue = @Level");
            sb.AppendLine("where RecordID = @Provider and KeyCode = 'CurrentLetter'");
            sb.AppendLine("If @@ROWCOUNT = 0");
            sb.AppendLine("    Insert into dbo.PRVDR_Elements(RecordID, KeyCode, KeyValue) ");
            sb.AppendLine("    values(@Provider, 'CurrentLetter', @Level)");

            sb.AppendLine("Update PRVDR_Elements  ");
            // Style 120 stores the date as yyyy-mm-dd hh:mi:ss text.
            sb.AppendLine("set KeyValue = CONVERT(varchar(50), getdate(), 120)");
            sb.AppendLine("where RecordID = @Provider and KeyCode = 'LastUpdateDate'");
            sb.AppendLine("If @@ROWCOUNT = 0");
            sb.AppendLine("    Insert into dbo.PRVDR_Elements(RecordID, KeyCode, KeyValue) ");
            sb.AppendLine("    select @Provider, 'LastUpdateDate', CONVERT(varchar(50), getdate(), 120)");

            // The note takes the provider's next Occurrence, or 1 when none exists; for example,
            // Level 2 after a highest Occurrence of 4 adds note 5, 'Letter 2 Sent'.
            sb.AppendLine("Insert into dbo.PRVDR_RecordNotes(RecordID, Occurrence, UserID, NoteDateTime, Note, FieldID)");
            sb.AppendLine("select @Provider, ");
            sb.AppendLine("isnull((select max(Occurrence) from PRVDR_RecordNotes where RecordID = @Provider), 0) + 1, ");
            sb.AppendLine("@Coder, GETDATE(), 'Letter ' + CONVERT(varchar(10), @Level) + ' Sent', 0 ");

            return new cCommand(LORLANIX.ClassInterfaces.eCommandType.StoredProcedure, sb.ToString(), "");
        }
    }
}
