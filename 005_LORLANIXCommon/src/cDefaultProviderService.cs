/*
 * Picks the default provider service for a provider on a date from the cached provider service
 * list. It then checks that the chosen service record exists and is valid on that date, returning
 * 0 when no usable service is found.
 */
using System;
using System.Linq;
using LORLANIX.Ancillary.DataAccess;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utils.Logging;

namespace LORLANIX.Common
{
    public static class cDefaultProviderService
    {
        public static long Execute(bool allowSingletonOnly, long providerId, string providerMainType, string searchDate)
        {
            if (providerId == 0) return 0;
            // providerMainType arrives as text and is parsed to an int so rows can be matched on
            // their Type.
            int providerMainType_I = cCommonMethods.ParseInteger(providerMainType);
            DateTime checkDate = cCommonMethods.ParseDateTime(searchDate);

            long oK = Command(allowSingletonOnly, (int)providerId, providerMainType_I, checkDate);
            return  oK;
        }

        private static long Command(bool allowSingletonOnly, int checkID, int mainType, DateTime searchDate)
        {
            var cacheData = CachedLookUps.GetInstance();
            var providerServiceRows = cacheData.LookUpProviderServiceListTable.FindByLinkId(checkID)
                .WhereDateIsValid(searchDate)
                .Cast<LookUpProviderServiceListRow>()
                .Where(r => r.Type == (int)eLookUpProviderType.PROV_CLASS_ANY || r.Type == mainType)
                .ToArray();

            if (providerServiceRows.Count() == 0) return 0;
            // Example: with three matching rows, allowSingletonOnly gives 0; without it, the first
            // of the three is taken.
            if (allowSingletonOnly && providerServiceRows.Count() != 1) return 0;

            int providerServiceId = providerServiceRows.FirstOrDefault()?.ProviderServiceID ?? 0;
            if (providerServiceId <= 0) return 0;

            var providerService = cacheData.LookUpProviderServicesTable.FindByRecordId(providerServiceId);
            if (providerService == null)
            {
                // A list row pointing at a missing service record is logged and treated as no
                // match.
                Log.GetLogger().Error($"Invalid proviservice list error: provider({checkID})--provider service({providerServiceId})");
                return 0;
            }
            // Both bounds are inclusive: a date equal to ValidFrom or ValidTo still passes.
            if (searchDate < providerService.ValidFrom || searchDate > providerService.ValidTo) return 0;

            return providerServiceId;
        }
    }
}
