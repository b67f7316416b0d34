using System.Collections.Generic;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The SDS state method factory class.
    /// </summary>
    public static class SDS_StateMethodFactory
    {

        #region Private Fields

        /// <summary>
        /// Cache of state-method objects by fiscal year; it is not thread-safe and is never
        /// cleared.
        /// </summary>
        static Dictionary<int, SDS_StateMethodsBase> stateBaseObjects;

        #endregion


        #region Overidden Methods
        /// <summary>
        /// Executes the creation of a given object.
        /// </summary>
        /// <returns>Base object.</returns>
        public static SDS_StateMethodsBase Create(int fiscalYear)
        {

            return Include(fiscalYear);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Determines if the object must be added.
        /// </summary>
        /// <returns>Base object.</returns>
        private static SDS_StateMethodsBase Include(int fiscalYear)
        {

            //Create dictionary object
            if(stateBaseObjects == null)
            {
                stateBaseObjects = new Dictionary<int, SDS_StateMethodsBase>();
            }
          
            //Determine if object already exists
            SDS_StateMethodsBase stateBase = GetStateBase(fiscalYear);
           
            if (stateBase == null)
            {
                // A null result is not cached, so an unsupported year is evaluated again on every
                // call.
                stateBase = InitializeObject(fiscalYear);
               
                //Determine if object needs to be added.
                if (stateBase != null)
                {
                    stateBaseObjects.Add(fiscalYear, stateBase);
                }

            }
            return stateBase;

        }
        /// <summary>
        /// Get object if it exists
        /// </summary>
        /// <param name="fiscalYear"></param>
        /// <returns></returns>
        private static SDS_StateMethodsBase GetStateBase(int fiscalYear)
        {
            if (stateBaseObjects.ContainsKey(fiscalYear))
            {
                return stateBaseObjects[fiscalYear];
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Initialize the object using the fiscal year to determine the version.
        /// </summary>
        /// <param name="fiscalYear"></param>
        /// <returns></returns>
        private static SDS_StateMethodsBase InitializeObject(int fiscalYear)
        {
            CachedLookUps cache = CachedLookUps.GetInstance();
          
          
            // Zero and negative years skip this guard and fall through to the newest version
            // below.
            if (fiscalYear > 0 && fiscalYear < 2013)
            {
                //Unsupported fiscal year version
                return null;
            }
            else
            {
              switch(fiscalYear)
                {
                   case 2013:
                        return new SDS_StateMethods2013(cache);
                   case 2014:
                        return new SDS_StateMethods2014(cache);
                   case 2015:
                        return new SDS_StateMethods2015(cache);
                }

                // Years 2016 and 2017 share one version, and 2018 to 2021 share another; for
                // example, 2020 maps to the 2018 version.
                if(fiscalYear >= 2016 && fiscalYear <= 2017)
                {
                    return  new SDS_StateMethods2016(cache);
                }
                else if (fiscalYear >= 2018 && fiscalYear <= 2021)
                {
                    return new SDS_StateMethods2018(cache);
                }
                else
                {
                    // 2022 and every later year, plus zero and negative years, use the newest
                    // version.
                    return new SDS_StateMethods2022(cache);
                }
            }

        }
        #endregion
    }
}
