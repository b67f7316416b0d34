using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.EditsRules;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Caches one edit method object per fiscal year, built on first use and reused after. The
    /// dictionary has no locking, so concurrent first calls can race.
    /// </summary>
    public static class VALREFEN_EditMethodFactory
    {
        private static Dictionary<int, VALREFEN_EditMethodsBase> editMethodObjects;

        /// <summary>
        /// This is the instantiater for the EditsBase classes
        /// </summary>
        /// <param name="fiscalYear"></param>
        /// <returns></returns>
        public static VALREFEN_EditMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        /// <summary>
        /// This function assigns the Editsbase object to the dictionary
        /// </summary>
        /// <param name="fiscalYear"></param>
        /// <returns></returns>
        private static VALREFEN_EditMethodsBase Include(int fiscalYear)
        {
            // The dictionary is created lazily on the first call.
            if (editMethodObjects == null)
            {
                editMethodObjects = new Dictionary<int, VALREFEN_EditMethodsBase>();
            }

            //try to get the object
            VALREFEN_EditMethodsBase edit = GetEditsBase(
                fiscalYear);

            //if not there instantiate it and return
            if (edit == null)
            {
                // A null result is not cached, so years before 2019 retry construction on every
                // call.
                edit = InitializeObject(fiscalYear);

                if (edit != null)
                {
                    editMethodObjects.Add(fiscalYear, edit);
                }
            }

            return edit;
        }

        /// <summary>
        /// This function returnes the EditsBase if it is there
        /// </summary>
        /// <param name="fiscalYear"></param>
        /// <returns></returns>
        private static VALREFEN_EditMethodsBase GetEditsBase(int fiscalYear)
        {
            //see if we can return the stored instance based on the fiscal year
            if (editMethodObjects.ContainsKey(fiscalYear))
            {
              
                return editMethodObjects[fiscalYear];
            }

            return null;
        }

        private static VALREFEN_EditMethodsBase InitializeObject(int fiscalYear)
        {
            // Years 1 to 2018 get no edit methods and return null. Zero, negative years and 2019
            // or later all get the 2019 edit methods.
            if(fiscalYear > 0 && fiscalYear < 2019)
            {
                return null;
            }

            CachedLookUps lookUps = CachedLookUps.GetInstance();
            // The provider type validator depends on the fiscal year, so each cached year holds
            // its own validator.
            IProviderTypeValidator providerTypeValidator = ProviderTypeValidatorFactory.Create(fiscalYear, lookUps);

            return new VALREFEN_EditMethods2019(new ValrefenEditsLookups(lookUps, providerTypeValidator));
        }
    }
}
