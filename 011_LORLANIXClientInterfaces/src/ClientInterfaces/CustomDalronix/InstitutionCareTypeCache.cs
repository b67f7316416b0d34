/*
 * Caches, per institution number, the Result of resolving its care type, so a failed resolution is
 * stored and returned just like a success. Add throws on an institution number already present, so
 * a TryGet miss should come first.
 */
using System.Collections.Generic;
using CSharpFunctionalExtensions;

namespace LORLANIX.ClientInterfaces.CustomDalronix
{
    public class InstitutionCareTypeCache
    {
        public bool TryGet(
            string institutionNumber,
            out Result<CJRR.FieldMappingAttribute.CareType> careType)
        {
            return _cache.TryGetValue(institutionNumber, out careType);
        }

        public void Add(
            string institutionNumber,
            Result<CJRR.FieldMappingAttribute.CareType> careType)
        {
            _cache.Add(institutionNumber, careType);
        }

        private readonly Dictionary<string, Result<CJRR.FieldMappingAttribute.CareType>> _cache =
            new Dictionary<string, Result<CJRR.FieldMappingAttribute.CareType>>();
    }
}
