/*
 * Resets the provider-service field of one module occurrence to the default service for the
 * provider entered in that occurrence. FieldDefaulter.DefaultFeilds holds the shared steps. Each
 * subclass only names the provider and provider-service fields for each module type it covers, and
 * returns null for any other type, which makes DefaultFeilds return without changes. The default
 * is looked up through cDefaultProviderService from the provider id, a main-type code chosen by
 * module type, and the record's search date.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Common.Static;
using System.Globalization;

namespace LORLANIX.ClientInterfaces.Plugin
{
    /// <summary>
    /// Covers DAD, SDS, NACRS, VALREFEN, CCRS and MHRS; each provider key here pairs with the
    /// provider-service key for the same module type below.
    /// </summary>
    internal class ProviderServiceFieldDefaulter : FieldDefaulter
    {
        protected override IField GetProviderField(IModule module)
        {
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD: return module.GetField("FK11004");
                case eModuleType.SDS: return module.GetField("FK21004");
                case eModuleType.NACRS: return module.GetField("FK30604");
                case eModuleType.VALREFEN: return module.GetField("FK101205");
                case eModuleType.CCRS: return module.GetField("FK202304");
                case eModuleType.MHRS: return module.GetField("FK303204");
            }

            return null;
        }

        protected override IField GetProviderServiceField(IModule module)
        {
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD: return module.GetField("FK11005");
                case eModuleType.SDS: return module.GetField("FK21005");
                case eModuleType.NACRS: return module.GetField("FK30605");
                case eModuleType.VALREFEN: return module.GetField("FK101206");
                case eModuleType.CCRS: return module.GetField("FK202305");
                case eModuleType.MHRS: return module.GetField("FK303205");
            }

            return null;
        }
    }

    /// <summary>
    /// Same pattern as ProviderServiceFieldDefaulter with other field keys and no CCRS case, so
    /// CCRS modules get null and are left unchanged.
    /// </summary>
    internal class InterventionProviderServiceFieldDefaulter : FieldDefaulter
    {
        protected override IField GetProviderField(IModule module)
        {
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD: return module.GetField("FK11316");
                case eModuleType.SDS: return module.GetField("FK21316");
                case eModuleType.NACRS: return module.GetField("FK30816");
                case eModuleType.VALREFEN: return module.GetField("FK101617");
                case eModuleType.MHRS: return module.GetField("FK303017");
            }

            return null;
        }

        protected override IField GetProviderServiceField(IModule module)
        {
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD: return module.GetField("FK11317");
                case eModuleType.SDS: return module.GetField("FK21317");
                case eModuleType.NACRS: return module.GetField("FK30817");
                case eModuleType.VALREFEN: return module.GetField("FK101618");
                case eModuleType.MHRS: return module.GetField("FK303018");
            }

            return null;
        }
    }

    /// <summary>
    /// Only NACRS modules get fields here; every other module type gets null from both lookups.
    /// </summary>
    internal class ConsultServiceFieldDefaulter : FieldDefaulter
    {
        protected override IField GetProviderField(IModule module)
        {
            if (module.ModuleElement.ModuleType == eModuleType.NACRS)
            {
                return module.GetField("FK31505");
            }

            return null;
        }

        protected override IField GetProviderServiceField(IModule module)
        {
            if (module.ModuleElement.ModuleType == eModuleType.NACRS)
            {
                return module.GetField("FK31506");
            }

            return null;
        }
    }

    /// <summary>
    /// NACRS-only like ConsultServiceFieldDefaulter, with a different pair of field keys.
    /// </summary>
    internal class NonPhysicianAssessmentServiceFieldDefaulter: FieldDefaulter
    {
        protected override IField GetProviderField(IModule module)
        {
            if (module.ModuleElement.ModuleType == eModuleType.NACRS)
            {
                return module.GetField("FK30512");
            }

            return null;
        }

        protected override IField GetProviderServiceField(IModule module)
        {
            if (module.ModuleElement.ModuleType == eModuleType.NACRS)
            {
                return module.GetField("FK30513");
            }

            return null;
        }
    }

    /// <summary>
    /// Covers DAD and SDS only.
    /// </summary>
    internal class MADEProviderServiceFieldDefaulter : FieldDefaulter
    {
        protected override IField GetProviderField(IModule module)
        {
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD: return module.GetField("FK10814");
                case eModuleType.SDS: return module.GetField("FK20814");
            }

            return null;
        }

        protected override IField GetProviderServiceField(IModule module)
        {
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD: return module.GetField("FK10815");
                case eModuleType.SDS: return module.GetField("FK20815");
            }

            return null;
        }
    }

    /// <summary>
    /// Subclasses choose the fields; this base class reads them, looks up the default and writes it
    /// back.
    /// </summary>
    internal abstract class FieldDefaulter
    {
        protected abstract IField GetProviderField(IModule module);
        protected abstract IField GetProviderServiceField(IModule module);

        /// <summary>
        /// Returns without changes when either field is null. Otherwise it reads both values at the
        /// given occurrence, computes the default service and writes it only when it differs from
        /// the current one.
        /// </summary>
        public void DefaultFeilds(IModule module, int occurrenceNumber)
        {
            var providerField = GetProviderField(module);
            var providerServiceField = GetProviderServiceField(module);
            // Evaluated before the null check. Every module type the shown subclasses return
            // fields for also has a main type here, so the lookup never receives null.
            string providerServiceMainType = GetProviderServiceMainType(module);

            if (providerField == null || providerServiceField == null)
                return;

            // The invariant culture keeps the '/' separators and the zero-padded year/month/day
            // shape regardless of the thread's culture.
            string searchDate = module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);

            long providerId = cCommonMethods.ParseLong(providerField.GetSystem(occurrenceNumber));
            long currentProviderServiceId = cCommonMethods.ParseLong(providerServiceField.GetSystem(occurrenceNumber));
            long defaultProviderServiceId = 0L;

            // A provider id of 0 or less skips the lookup, leaving the default at 0.
            if (providerId > 0)
            {
                defaultProviderServiceId =
                    cDefaultProviderService.Execute
                        (false, providerId, providerServiceMainType, searchDate);
            }

            // Example: with current 12 and default 12 nothing is written. With current 12 and a
            // provider id that parses to 0, the default stays 0 and "0" is written.
            if (currentProviderServiceId != defaultProviderServiceId)
            {
                providerServiceField.SetSystem(occurrenceNumber, defaultProviderServiceId.ToString());
            }
        }

        /// <summary>
        /// NACRS maps to a different code than the other five covered types; any other type gives
        /// null.
        /// </summary>
        private string GetProviderServiceMainType(IModule module)
        {
            eModuleType moduleType = module.ModuleElement.ModuleType;

            switch (moduleType)
            {
                case eModuleType.DAD:
                case eModuleType.SDS:
                case eModuleType.VALREFEN:
                case eModuleType.CCRS:
                case eModuleType.MHRS:
                    return "702";
                case eModuleType.NACRS:
                    return "703";
            }

            return null;
        }
    }
}
