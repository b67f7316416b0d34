/*
 * Shared enumerations and a progress-callback delegate for the module-management code.
 */
namespace LORLANIX.ModuleManagement
{
    public enum eCacheType
    {
        /// <summary>
        /// Numbering starts at 1, so default(eCacheType) is 0, which matches no named member.
        /// </summary>
        Profile = 1,
        LookUps = 2,
    }

    public enum eCJRR_Action
    {
        skip,
        create,
        update,
        delete,
        recover,
    }

    internal enum eFieldUpdateType
    {
        None,
        Delete,
        Update,
        Insert,
    }

    public delegate void UpdateSettingProgressHandler(int progress);
}
