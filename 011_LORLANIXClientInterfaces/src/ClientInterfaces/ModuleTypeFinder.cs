/*
 * Maps an institution code to a module type. It finds the institution's record through the cached
 * interchange table and parses the record's FilterLink as an eModuleType name. A code that matches
 * several records or none is logged, and record id 0 is then looked up. A missing record or an
 * unparseable FilterLink yields default(eModuleType).
 */
using System;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ClientInterfaces
{
    public class ModuleTypeFinder : IModuleTypeFinder
    {
        private static readonly ILogger log = Log.GetLogger();

        public eModuleType FindByInstitutionInterfaceIn(string inst)
        {
            var instRecord = FindInstitution(inst);
            return GetModuleType(instRecord);
        }

        private eModuleType GetModuleType(LookUpINSTLookUpRow institutionRecord)
        {
            if (institutionRecord == null)
            {
                return default(eModuleType);
            }

            // Enum.TryParse without an ignore-case flag is case-sensitive, so FilterLink must
            // match the member name's case.
            var succeeded = Enum.TryParse(institutionRecord.FilterLink, out eModuleType moduleType);
            if (succeeded)
                return moduleType;
            return default(eModuleType);
        }

        private LookUpINSTLookUpRow FindInstitution(string inst)
        {
            var luLUP = CachedLookUps.GetInstance();
            // Distinct collapses several interchange rows that point to the same institution, so
            // only distinct record ids count towards the ambiguity test.
            var institutionIds = luLUP.LookUpINSTInterchangeTable
                .FindByInterchangeCode(inst)
                .Select(e => e.RecordId)
                .Distinct();

            int id = 0;
            if (institutionIds.Count() > 1)
            {
                log.Error($"More than one institution found for value '{inst}'.");
            }
            else if (institutionIds.Count() == 0)
            {
                log.Trace($"Institution not found for value '{inst}'.", 1, 1);
            }
            else
            {
                id = institutionIds.Single();
            }

            return luLUP.LookUpINSTLookUpTable.FindByRecordId(id);
        }
    }
}
