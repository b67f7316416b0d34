/*
 * Resolves a provider service id for a provider through a narrow anesthesiology lookup in the
 * cached provider service list, falling back to cDefaultProviderService. A unique match in the
 * narrow lookup wins. Zero or several matches hand the request to the general lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.Ancillary.DataAccess;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.Common
{
    public static class cDefaultAnesthesiologyService
    {
        /// <summary>
        /// First we get the provider service based on the anesthesiologist provider class;
        /// if that does not give a single match we fall back to the default provider service lookup.
        /// </summary>
        /// <param name="allowSingletonOnly"></param>
        /// <param name="providerId"></param>
        /// <param name="providerMainType"></param>
        /// <param name="searchDate"></param>
        /// <returns></returns>
        public static long Execute(bool allowSingletonOnly, long providerId, string providerMainType, string searchDate)
        {
            // A zero provider id returns 0 before any date parsing or cache access.
            if (providerId == 0) return 0;
            DateTime checkDate = cCommonMethods.ParseDateTime(searchDate);

            // Filters by the anesthesiologist class constant rather than providerMainType; that
            // argument only reaches the fallback.
            IEnumerable<LookUpProviderServiceListRow> providerServiceRows = Command((int) providerId, (int)eLookUpProviderType.PROV_CLASS_ANESTHESIOLOGIST, checkDate);

            // Every row kept by Command carries the same fixed ProviderServiceID, so a single
            // match returns that id.
            if (providerServiceRows.Count() == 1) return providerServiceRows.FirstOrDefault()?.ProviderServiceID ?? 0;

            if (providerServiceRows.Count() > 1){
                // Passes false for allowSingletonOnly whatever flag was given here, so the general
                // lookup takes its first match among several.
                return cDefaultProviderService.Execute(false, providerId, providerMainType, searchDate);
            }

            if (providerServiceRows.Count() == 0)
            {
                return cDefaultProviderService.Execute(false, providerId, providerMainType, searchDate);
            }

            return 0;
        }

        private static IEnumerable<LookUpProviderServiceListRow> Command(int checkID, int mainType, DateTime searchDate)
        {
            var cacheData = CachedLookUps.GetInstance();
            // Keeps rows linked to the provider and valid on the date, whose type is the any
            // class, the requested class or one of two further fixed type codes, and whose service
            // id equals one fixed value. ToArray lets the repeated Count calls run over an array.
            return cacheData.LookUpProviderServiceListTable.FindByLinkId(checkID)
                .WhereDateIsValid(searchDate)
                .Cast<LookUpProviderServiceListRow>()
                .Where(r => (r.Type == (int)eLookUpProviderType.PROV_CLASS_ANY || r.Type == mainType || r.Type == 704 || r.Type == 705)
                            && r.ProviderServiceID == 50)
                .ToArray();
        }

    }
}
