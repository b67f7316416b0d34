using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Shows the messages of a verified edit-engine record (EditEngine, EEngineLogical, EEngineField,
    /// fEMTEditMaint: ctor(user, profile, null, messages), ShowDialog): the client's message box over
    /// the messages. The third argument is always null at the callers.
    /// </summary>
    public class fMessageEditScreen : fMessageBoxScreen
    {
        public fMessageEditScreen(IUser user, IProfile profile, object owner, IMessages messages)
            : base(user, messages)
        {
        }
    }
}
