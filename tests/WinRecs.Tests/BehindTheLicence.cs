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

        /// <summary>The licence's permissions (ProfileCDKey) with the named ones granted, as a licence granting them reports them.</summary>
        internal static void GrantKeys(IProfile profile, params string[] granted)
        {
            profile.GetType().GetProperty(nameof(IProfile.ProfileCDKey)).SetValue(profile, new KeysGranted(granted));
        }

        private class KeysGranted : IProfileCDKey
        {
            private readonly HashSet<string> granted;
            public KeysGranted(string[] granted) => this.granted = new HashSet<string>(granted);
            private eCDKeyPermission Key(string name) => granted.Contains(name) ? eCDKeyPermission.FULL : eCDKeyPermission.NONE;
            public long HospitalLink => 1;
            public eCDKeyPermission this[eModuleID key] => eCDKeyPermission.NONE;
            public eCDKeyPermission SubmitIAR => Key(nameof(SubmitIAR));
            public eCDKeyPermission BatchInterface => Key(nameof(BatchInterface));
            public eCDKeyPermission ProviderInterface => Key(nameof(ProviderInterface));
            public eCDKeyPermission BatchGrouper => Key(nameof(BatchGrouper));
            public eCDKeyPermission EditEngine => Key(nameof(EditEngine));
            public eCDKeyPermission CodeFinder3M => Key(nameof(CodeFinder3M));
            public eCDKeyPermission CMG_Grouper => Key(nameof(CMG_Grouper));
            public eCDKeyPermission DPG_Grouper => Key(nameof(DPG_Grouper));
            public eCDKeyPermission CACS_Grouper => Key(nameof(CACS_Grouper));
            public eCDKeyPermission VALREFEN_Grouper => Key(nameof(VALREFEN_Grouper));
            public eCDKeyPermission MHRS_Grouper => Key(nameof(MHRS_Grouper));
            public eCDKeyPermission MDS_Grouper => Key(nameof(MDS_Grouper));
            public eCDKeyPermission HIG_Grouper => Key(nameof(HIG_Grouper));
            public eCDKeyPermission CACSON_Grouper => Key(nameof(CACSON_Grouper));
            public eCDKeyPermission CheckEditEngine(long hospitalLink) => EditEngine;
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
