using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace WinRecs.Tests
{
    /// <summary>
    /// Tests that start behind the licence check: the signed-in controller keeps everything the sign-in built, except that its
    /// module operations are what the licence check hands on when the licence grants the modules (every operation allowed).
    /// No licence key is made and the check itself is unchanged.
    /// </summary>
    internal static class BehindTheLicence
    {
        internal static void Grant(ICoreControlDetail detail)
        {
            detail.GetType().GetProperty(nameof(ICoreControlDetail.UserModuleOperations)).SetValue(detail, new Granted());
        }

        private class Granted : IUserModuleOperations
        {
            public IUserModuleOperation this[eModuleID key] => new Operation(key);
            public IEnumerator<IUserModuleOperation> GetEnumerator() => new List<IUserModuleOperation>().GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        private class Operation : IUserModuleOperation
        {
            public Operation(eModuleID moduleId) => ModuleID = moduleId;
            public eModuleID ModuleID { get; }
            public eOperationAccess this[eOperation key] => eOperationAccess.Yes;
        }
    }
}
