/*
 * Runs a full system-library verification of a module: PreVerify, closing the module's messages,
 * Verify at full level, then PostVerify. Execute returns Verify's result, or a warn/warn result
 * when the pre step reports false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.Tools
{
    internal static class cRecordVerify
    {
        public static IVerifyType Execute(IModule module)
        {
            if (!cRecordVerifyPre.Execute(module))
                return new cVerifyType(eVerifyType.Warn, eVerifyType.Warn);

            module.Messages.Close();

            IVerifyType VerifyType = module.Verify(eVerifyLevel.Full, eEditLibrary.System);

            cRecordVerifyPost.Execute(module);

            return VerifyType;
        }
    }

    internal static class cRecordVerifyPost
    {
        public static void Execute(IModule module)
        {
            if (module == null)
                return;

            module.PostVerify();
        }
    }

    internal static class cRecordVerifyPre
    {
        /// <summary>
        /// Calls PreVerify and reports success.
        /// </summary>
        public static bool Execute(IModule module)
        {
            bool result = true;

            module.PreVerify();

            return result;
        }
    }
}
