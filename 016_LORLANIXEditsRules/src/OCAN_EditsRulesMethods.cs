/*
 * Builds and caches the per-module rule objects for the OCAN edits. OCAN_EditMethodFactory and
 * OCAN_StateMethodFactory each keep a static dictionary keyed by the module's GUID. The first
 * Create call for a key builds an object, and later calls for that key return the same instance.
 * Each factory builds its object from a new OCANEditsLookups over CachedLookUps.GetInstance() and
 * an OcanRecord wrapping the module, and returns null for fiscal years 1 to 2019. OCANEditsLookups
 * answers existence questions by scanning MainLookUpTable, and OCAN_RuleSetFactory assembles
 * cRuleSet objects once Initialize has supplied the module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using System;
using System.Collections.Generic;
using System.Linq;
using static LORLANIX.Common.cCommonMethods;


namespace LORLANIX.EditsRules
{


    public partial class OCAN_StatesFactory : IStatesFactory
    {
    }
    /// <summary>
    /// The cache below is static, so it lives for the whole process and is shared by every caller.
    /// A module key keeps returning the first object built for it, even if that module's fiscal
    /// year changes later.
    /// </summary>
    public static class OCAN_EditMethodFactory
    {
        public static OCAN_EditMethodsBase Create(IModule module)
        {
            return Include(module);
        }
        /// <summary>
        /// Keyed by IModule.ModuleKey. Entries are added here and never removed.
        /// </summary>
        private static Dictionary<Guid, OCAN_EditMethodsBase> editMethodObjects = new Dictionary<Guid, OCAN_EditMethodsBase>();
        private static OCAN_EditMethodsBase Include(IModule module)
        {
            OCAN_EditMethodsBase obj = GetEditsBase(module.ModuleKey);
            if (obj == null)
            {
                obj = InitializeObject(module);
                // Only non-null objects are stored. A module whose year yields null is therefore
                // looked up and rebuilt, getting null again, on every call.
                if (obj != null)
                    editMethodObjects.Add(module.ModuleKey, obj);
            }
            return obj;
        }
        private static OCAN_EditMethodsBase GetEditsBase(Guid moduleKey)
        {
            OCAN_EditMethodsBase obj = null;
            editMethodObjects.TryGetValue(moduleKey, out obj);
            return obj;
        }
        private static OCAN_EditMethodsBase InitializeObject(IModule module)
        {
            var fiscalYear = module.ModuleElement.RecordElement.FiscalYear;
            // Year rule: years 1 to 2019 give null, while 0, negative years and 2020 onward all
            // get OCAN_EditMethods2020. For example, 2019 gives null, 2024 gets the 2020 methods,
            // and an unset year of 0 also gets the 2020 methods.
            if (fiscalYear > 0 && fiscalYear < 2020)
                return null;

            // Each built object gets its own lookups wrapper and record. Only the underlying
            // CachedLookUps comes from GetInstance.
            var editsLookups = new OCANEditsLookups(CachedLookUps.GetInstance());
            var record = new OcanRecord(module);
            return (new OCAN_EditMethods2020(editsLookups, record));
        }
    }
    /// <summary>
    /// Answers IOcanEditsLookUps existence checks from the cached main lookup table. All six
    /// methods follow one pattern: they keep rows whose chosen column equals the argument and whose
    /// ValidTo renders as non-blank text, then take the first row's ValidateCode. They return true
    /// only if that code is non-blank.
    /// </summary>
    internal class OCANEditsLookups : IOcanEditsLookUps
    {
        private readonly CachedLookUps cache;

        public OCANEditsLookups(CachedLookUps cache)
        {
            this.cache = cache;
        }
        /// <summary>
        /// Compares ValidateDescription. The result is still false if the matching row has a blank
        /// ValidTo or a blank ValidateCode.
        /// </summary>
        public bool OrgNameExists(string orgName)
        {
            bool editResult = false;
            string summary = cache.MainLookUpTable.Rows
                .WhereEquals(r => r.ValidateDescription, orgName).Where(r => !string.IsNullOrWhiteSpace(r.ValidTo.ToString()))
                .Select(r => r.ValidateCode)
                .FirstOrDefault();
            // With no matching row, FirstOrDefault gives a null summary, so the method returns
            // false.
            if (!string.IsNullOrWhiteSpace(summary) && (summary.Length > 0))
            {
                editResult = true;
            }
            return editResult;
        }
        /// <summary>
        /// Same as OrgNameExists, but compares ValidateCode, so when a row is found the returned
        /// code is the argument itself.
        /// </summary>
        public bool OrgNumberExists(string orgNumber)
        {
            bool editResult = false;
            string summary = cache.MainLookUpTable.Rows
                .WhereEquals(r => r.ValidateCode, orgNumber).Where(r => !string.IsNullOrWhiteSpace(r.ValidTo.ToString()))
                .Select(r => r.ValidateCode)
                .FirstOrDefault();
            if (!string.IsNullOrWhiteSpace(summary) && (summary.Length > 0))
            {
                editResult = true;
            }
            return editResult;
        }
        /// <summary>
        /// The name and number checks all search the same MainLookUpTable with no further filter.
        /// ProgramNameExists therefore answers exactly like OrgNameExists for the same text.
        /// </summary>
        public bool ProgramNameExists(string programName)
        {
            bool editResult = false;
            string summary = cache.MainLookUpTable.Rows
                .WhereEquals(r => r.ValidateDescription, programName).Where(r => !string.IsNullOrWhiteSpace(r.ValidTo.ToString()))
                .Select(r => r.ValidateCode)
                .FirstOrDefault();
            if (!string.IsNullOrWhiteSpace(summary) && (summary.Length > 0))
            {
                editResult = true;
            }
            return editResult;
        }
        public bool ProgramNumberExists(string programNumber)
        {
            bool editResult = false;
            string summary = cache.MainLookUpTable.Rows
                .WhereEquals(r => r.ValidateCode, programNumber).Where(r => !string.IsNullOrWhiteSpace(r.ValidTo.ToString()))
                .Select(r => r.ValidateCode)
                .FirstOrDefault();
            if (!string.IsNullOrWhiteSpace(summary) && (summary.Length > 0))
            {
                editResult = true;
            }
            return editResult;
        }
        public bool FuncCentreNameExists(string funcCentreNameExists)
        {
            bool editResult = false;
            string summary = cache.MainLookUpTable.Rows
                .WhereEquals(r => r.ValidateDescription, funcCentreNameExists).Where(r => !string.IsNullOrWhiteSpace(r.ValidTo.ToString()))
                .Select(r => r.ValidateCode)
                .FirstOrDefault();
            if (!string.IsNullOrWhiteSpace(summary) && (summary.Length > 0))
            {
                editResult = true;
            }
            return editResult;
        }
        /// <summary>
        /// Despite its parameter name, this compares the argument against ValidateCode, like the
        /// other number checks.
        /// </summary>
        public bool FuncCentreNumberExists(string programNumber)
        {
            bool editResult = false;
            string summary = cache.MainLookUpTable.Rows
                .WhereEquals(r => r.ValidateCode, programNumber).Where(r => !string.IsNullOrWhiteSpace(r.ValidTo.ToString()))
                .Select(r => r.ValidateCode)
                .FirstOrDefault();
            if (!string.IsNullOrWhiteSpace(summary) && (summary.Length > 0))
            {
                editResult = true;
            }
            return editResult;
        }
    }
    /// <summary>
    /// Builds rule sets for an OCAN module. Initialize must run first, because both Create
    /// overloads read Module and EngineEditCatalog, which stay null until then.
    /// </summary>
    public class OCAN_RuleSetFactory : IRuleSetFactory
    {
        IModule Module { get; set; }
        public IEngineEditCatalog EngineEditCatalog { get; private set; }
        public OCAN_RuleSetFactory() : base() { }

        public void Initialize(IModule module)
        {
            Module = module;
            // Each Initialize call creates a new cEMTCatalog, and both Create overloads hand out
            // this same catalog.
            EngineEditCatalog = new cEMTCatalog(module);
        }

        public cRuleSet Create()
        {
            // The parameterless overload passes only the module and the catalog.
            return new cRuleSet(Module, EngineEditCatalog);
        }
        public cRuleSet Create(IField field)
        {
            // Per-field rule sets get new function, state and edits factories on each call. Two of
            // the constructor slots are passed null.
            return new cRuleSet(Module, new OCAN_FunctionsFactory(Module),
                new OCAN_StatesFactory(Module), null,
                new OCAN_EditsFactory(Module), null,
                EngineEditCatalog, field);
        }
    }
    /// <summary>
    /// Works like OCAN_EditMethodFactory, but for state methods and with its own dictionary. A
    /// module's state object and edit object are therefore separate instances, each with its own
    /// lookups and record wrapper.
    /// </summary>
    public static class OCAN_StateMethodFactory
    {
        public static OCAN_StateMethodsBase Create(IModule module)
        {
            return Include(module);
        }
        private static Dictionary<Guid, OCAN_StateMethodsBase> stateBaseObjects = new Dictionary<Guid, OCAN_StateMethodsBase>();
        private static OCAN_StateMethodsBase Include(IModule module)
        {
            OCAN_StateMethodsBase obj = GetStateBase(module.ModuleKey);
            if (obj == null)
            {
                obj = InitializeObject(module);
                if (obj != null)
                    stateBaseObjects.Add(module.ModuleKey, obj);
            }
            return obj;
        }
        private static OCAN_StateMethodsBase GetStateBase(Guid moduleKey)
        {
            OCAN_StateMethodsBase obj = null;
            stateBaseObjects.TryGetValue(moduleKey, out obj);
            return obj;
        }
        private static OCAN_StateMethodsBase InitializeObject(IModule module)
        {
            var fiscalYear = module.ModuleElement.RecordElement.FiscalYear;
            // Same year rule: 1 to 2019 yields null and is not cached, and any other year gets
            // OCAN_StateMethods2020.
            if (fiscalYear > 0 && fiscalYear < 2020)
                return null;

            var editsLookups = new OCANEditsLookups(CachedLookUps.GetInstance());
            var record = new OcanRecord(module);
            return (new OCAN_StateMethods2020(editsLookups, record));
        }
    }
}
