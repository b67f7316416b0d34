/*
 * Decides whether a layout fits a transmission. It reads the institution number through the
 * layout's institution element, maps it to a module type with the injected finder, and tests that
 * type against the layout's module ID. A layout without an institution element never matches. A
 * blank institution number is not looked up but treated as the AdminLoginBase type.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ClientInterfaces
{
    public sealed class LayoutTypeCheckInstitution : ILayoutTypeCheck
    {
        /// <summary>
        /// Called at most once per match attempt, and only when the institution number is
        /// non-empty.
        /// </summary>
        private readonly IModuleTypeFinder moduleTypeFinder;

        public LayoutTypeCheckInstitution(IModuleTypeFinder moduleTypeFinder)
        {
            this.moduleTypeFinder = moduleTypeFinder;
        }

        public bool IsMatch(ILayoutSet layout, ITransmission transmission)
        {
            // A missing element returns false at once, but a present element with an empty value
            // still goes on to the module-type test.
            if (!TryGetInstitutionNumber(layout, transmission, out string instNo))
            {
                return false;
            }

            var moduleType = string.IsNullOrEmpty(instNo)
                ? eModuleType.AdminLoginBase // pretend legit for generic transmissions.
                : moduleTypeFinder.FindByInstitutionInterfaceIn(instNo);

            return ModuleTypeMatches(layout.ModuleId, moduleType);
        }

        /// <summary>
        /// Returns false only when the layout has no institution element, leaving instNo null;
        /// otherwise returns true with whatever the element yields, which may be empty.
        /// </summary>
        private bool TryGetInstitutionNumber(ILayoutSet layout, ITransmission transmission, out string instNo)
        {
            instNo = null;
            var instElement = layout.FindInstitutionElement();
            if (instElement == null)
            {
                return false;
            }

            instNo = instElement.GetValue(transmission);
            return true;
        }

        /// <summary>
        /// Groups module IDs into families and accepts one module type per family. For example, a
        /// layout with ModuleId QASharpened accepts an institution resolved to AbstractingBase or
        /// MPIBase, while ClinicalNursing accepts only ClinicalBase. The AdminLogin role IDs need
        /// AdminLoginRoles, not AdminLoginBase. Any module ID not listed falls through to false.
        /// </summary>
        private bool ModuleTypeMatches(eModuleID moduleId, eModuleType moduleType)
        {
            switch (moduleId)
            {
                case eModuleID.AbstractingBase:
                case eModuleID.AbstractingSharpened:
                    return moduleType == eModuleType.AbstractingBase;

                case eModuleID.CodingBase:
                    return moduleType == eModuleType.CodingBase;

                case eModuleID.MPIBase:
                case eModuleID.MPIArtificial:
                case eModuleID.MPISelfDistributed:
                case eModuleID.MPIProfile:
                    return moduleType == eModuleType.MPIBase;

                case eModuleID.QABase:
                case eModuleID.QASharpened:
                    return moduleType == eModuleType.AbstractingBase || moduleType == eModuleType.MPIBase;

                case eModuleID.ClinicalBase:
                case eModuleID.ClinicalSharpened:
                case eModuleID.ClinicalNursing:
                case eModuleID.ClinicalPhysician:
                case eModuleID.ClinicalAllied:
                    return moduleType == eModuleType.ClinicalBase;

                case eModuleID.AdminLoginAbstractor:
                case eModuleID.AdminLoginCoder:
                case eModuleID.AdminLoginManager:
                case eModuleID.AdminLoginMPI:
                case eModuleID.AdminLoginExtractor:
                case eModuleID.AdminLoginHaystack:
                case eModuleID.AdminLoginCoordinator:
                case eModuleID.AdminLoginReporter:
                case eModuleID.AdminLoginQA:
                case eModuleID.AdminLoginInterfaceOut:
                    return moduleType == eModuleType.AdminLoginRoles;

                case eModuleID.InformagicBase:
                case eModuleID.InformagicReports:
                case eModuleID.InformagicExtracts:
                case eModuleID.InformagicDashboards:
                case eModuleID.InformagicAdmin:
                    return moduleType == eModuleType.InformagicBase;

                case eModuleID.DayReconBase:
                case eModuleID.ChartSearchBase:
                case eModuleID.ScanningBase:
                    return moduleType == eModuleType.DayReconBase;

                case eModuleID.SignatureBase:
                case eModuleID.SignatureSharpened:
                case eModuleID.SignatureRemote:
                    return moduleType == eModuleType.SignatureBase;

                case eModuleID.PortalBase:
                case eModuleID.PortalPhysician:
                case eModuleID.PortalNursing:
                case eModuleID.PortalPatient:
                case eModuleID.PortalAdmin:
                case eModuleID.PortalReports:
                    return moduleType == eModuleType.PortalBase;

                // Only this ID accepts AdminLoginBase, so transmissions with a blank institution
                // number match only layouts with this module ID.
                case eModuleID.AdminLoginBase:
                    return moduleType == eModuleType.AdminLoginBase;
            }

            return false;
        }
    }
}
