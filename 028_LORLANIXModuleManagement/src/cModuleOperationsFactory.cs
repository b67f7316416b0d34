using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Creates an instance of an <see cref="IUserModuleOperations">IUserModuleOperations</see> object.
    /// </summary>
    public static class cModuleOperationsFactory
    {
        /// <summary>
        /// Creates an instance of an <see cref="IUserModuleOperations">IUserModuleOperations</see> object.
        /// </summary>
        /// <param name="userModuleOperations"><see cref="IUserModuleOperations">IUserModuleOperations</see> object.</param>
        /// <param name="profileCDKey"><see cref="IProfileCDKey">IProfileCDKey</see> object.</param>
        /// <returns><see cref="IUserModuleOperations">IUserModuleOperations</see> object.</returns>
        public static IUserModuleOperations Create(IUserModuleOperations userModuleOperations, IProfileCDKey profileCDKey)
        {
            // Both arguments are passed straight to the new cModuleOperations; the factory adds no
            // checks of its own.
            return new cModuleOperations(userModuleOperations, profileCDKey);
        }
    }
}
