/*
 * Chooses which layout-match rule applies to a layout from its LayoutCheckId. The factory holds
 * the module type finder and the Galnevik module type getter, and hands them to the check objects
 * that need them. Every call to Create builds a new check object. Any id that is not listed falls
 * back to the institution-based check. Id 3 gives the same always-match check as JustPassCheckID,
 * but it also logs a deprecation warning each time.
 */
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.ModuleManagement;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// Creates instances of <see cref="ILayoutTypeCheck"/>.
    /// </summary>
    internal class LayoutTypeCheckFactory
    {
        /// <summary>
        /// This CID uses site import rules, but always returns <see langword="true" />.
        /// </summary>
        public const int JustPassCheckID = 9999999;

        /// <summary>
        /// The module type finder.
        /// </summary>
        private readonly IModuleTypeFinder moduleTypeFinder;
        /// <summary>
        /// The galnevik module type getter.
        /// </summary>
        private readonly GalnevikModuleTypeGetter galnevikModuleTypeGetter;

        public LayoutTypeCheckFactory(IModuleTypeFinder moduleTypeFinder, GalnevikModuleTypeGetter galnevikModuleTypeGetter)
        {
            this.moduleTypeFinder = moduleTypeFinder;
            this.galnevikModuleTypeGetter = galnevikModuleTypeGetter;
        }

        /// <summary>
        /// Returns a layout type check.
        /// </summary>
        public ILayoutTypeCheck Create(int layoutCheckId)
        {
            // Example: an id of 0 or 500 reaches the default branch and gets a
            // LayoutTypeCheckInstitution. Id 1 returns a not-applicable check, not the institution
            // check.
            switch (layoutCheckId)
            {
                case 1:
                    return new LayoutTypeCheckNotApplicable();
                case 2:
                    return new LayoutTypeCheckInstitution(moduleTypeFinder);
                case 3:
                    // The warning is written on every Create call with id 3, so a layout that is
                    // checked repeatedly logs repeatedly.
                    LogWarningDeprecatedLayoutCheckID();
                    return new LayoutTypeCheckDontAskDontTell();
                case 101:
                    return new LayoutTypeCheckRALBEVAN(galnevikModuleTypeGetter);
                case 102:
                    return new LayoutTypeCheckGALNEVIK(galnevikModuleTypeGetter);
                case 103:
                    return new LayoutTypeCheckEVRINEX();
                case 10934: // Ocan Homecare - Core Layout
                    return new LayoutTypeCheckOcanCore();
                case 10936: // Ocan Homecare - Self Reported Layout
                    return new LayoutTypeCheckOcanSelf();
                case 10938: // Ocan Homecare - Full Layout
                    return new LayoutTypeCheckOcanFull();
                case 11608:
                    // Ids 11608 and 11610 wrap a fresh institution check in an Elrino rehab
                    // admission or discharge check.
                    return LayoutTypeCheckElrinoRehabTypeCheck.AdmissionAssessmentTypeCheck(new LayoutTypeCheckInstitution(moduleTypeFinder));
                case 11610:
                    return LayoutTypeCheckElrinoRehabTypeCheck.DischargeAssessmentTypeCheck(new LayoutTypeCheckInstitution(moduleTypeFinder));
                case 11712:
                    return new LayoutTypeCheckQUANERIA(moduleTypeFinder);
                case JustPassCheckID:
                    return new LayoutTypeCheckDontAskDontTell();
                default:
                    return new LayoutTypeCheckInstitution(moduleTypeFinder);
            }
        }
        
        private static void LogWarningDeprecatedLayoutCheckID()
        {
            var _logger = Log.GetLogger();

            // GetLogger may return null; in that case the null-conditional call skips the warning
            // and the check is still returned.
            _logger?.Warning($"LayoutCheckID value of 3 is deprecated. Use {JustPassCheckID} instead.");
        }
    }
}
