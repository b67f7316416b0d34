/*
 * Three static factories turn a fiscal year into a rule-method object that is built once and then
 * cached. The DAD and SDS factories return state-method objects, and the third returns edit-method
 * objects. Each public Create calls Include. Include makes the dictionary on first use, looks up
 * the year, and on a miss builds an object by year range and stores it under that year. Later
 * calls for the same year get the same instance. A null result is never stored, so it is worked
 * out again on every call.
 */
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// MADE_DAD_StateMethodFactory class.
    /// </summary>
    public static class MADE_DAD_StateMethodFactory
    {
        /// <summary>
        /// Static cache shared by every caller, keyed by the exact fiscal year. It stays null until
        /// the first Include. Years 2014 and 2015 get separate instances even though both map to
        /// the same class.
        /// </summary>
        private static Dictionary<int, MADE_StateMethodsBase> stateBaseObjects;

        public static MADE_StateMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        private static MADE_StateMethodsBase Include(int fiscalYear)
        {
            // Lazy creation here is what lets GetStateBase index the dictionary without a null
            // check.
            if (MADE_DAD_StateMethodFactory.stateBaseObjects == null)
            {
                MADE_DAD_StateMethodFactory.stateBaseObjects = new Dictionary<int, MADE_StateMethodsBase>();
            }

            MADE_StateMethodsBase edits = MADE_DAD_StateMethodFactory.GetStateBase(fiscalYear);

            // A miss builds a new object. A hit returns the cached instance untouched.
            if (edits == null)
            {
                edits = MADE_DAD_StateMethodFactory.InitializeObject(fiscalYear);

                // InitializeObject in this class never returns null, but the check keeps a null
                // from being added under a year.
                if (edits != null)
                {
                    MADE_DAD_StateMethodFactory.stateBaseObjects.Add(fiscalYear, edits);
                }
            }

            return edits;
        }

        /// <summary>
        /// Returns null when the year is absent, which Include treats as a cache miss.
        /// </summary>
        private static MADE_StateMethodsBase GetStateBase(int fiscalYear)
        {
            if (MADE_DAD_StateMethodFactory.stateBaseObjects.ContainsKey(fiscalYear))
            {
                return MADE_DAD_StateMethodFactory.stateBaseObjects[fiscalYear];
            }

            return null;
        }

        private static MADE_StateMethodsBase InitializeObject(int fiscalYear)
        {
            // Years 2013 through 2017 inclusive get the 2015 variant. Every other year gets the
            // 2018 variant, including 2012, 0 and negative years. For example, 2012 fails the
            // lower bound and yields the 2018 class.
            if (fiscalYear >= 2013 && fiscalYear <= 2017)
            {
                return new MADE_DAD_StateMethods2015();
            }

            return new MADE_DAD_StateMethods2018();
        }

    } // end class--MADE_DAD_StateMethodFactory

    /// <summary>
    /// MADE_EditMethodFactory class.
    /// </summary>
    public static class MADE_EditMethodFactory
    {
        /// <summary>
        /// Separate static cache for edit-method objects, keyed by fiscal year and filled by
        /// Include.
        /// </summary>
        private static Dictionary<int, MADE_EditMethodsBase> editMethodObjects;

        public static MADE_EditMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        private static MADE_EditMethodsBase Include(int fiscalYear)
        {
            if (MADE_EditMethodFactory.editMethodObjects == null)
            {
                MADE_EditMethodFactory.editMethodObjects = new Dictionary<int, MADE_EditMethodsBase>();
            }

            MADE_EditMethodsBase edits = MADE_EditMethodFactory.GetEditsBase(fiscalYear);
			
            if (edits == null)
            {
                edits = MADE_EditMethodFactory.InitializeObject(fiscalYear);

                if (edits != null)
                {
                    // Only years at or after 2015, plus 0 and negatives, reach this Add, because
                    // earlier positive years produce null.
                    MADE_EditMethodFactory.editMethodObjects.Add(fiscalYear, edits);
                }
            }

            return edits;
        }

        private static MADE_EditMethodsBase GetEditsBase(int fiscalYear)
        {
            if (MADE_EditMethodFactory.editMethodObjects.ContainsKey(fiscalYear))
            {
                return MADE_EditMethodFactory.editMethodObjects[fiscalYear];
            }

            return null;
        }

        private static MADE_EditMethodsBase InitializeObject(int fiscalYear)
        {
			// Positive years before 2015 give null, so Create returns null and nothing is cached.
			// Year 0 and negative years fail the first test and fall through to the default
			// branch.
			if (fiscalYear > 0 && fiscalYear < 2015)
			{
				return null;
			}
            switch (fiscalYear)
            {
                case 2015:
                    return new MADE_EditMethods2015();
                case 2016:
                    return new MADE_EditMethods2016();
                case 2017:
                    return new MADE_EditMethods2017();
                case 2018:
                    return new MADE_EditMethods2018();
                case 2019:
                    return new MADE_EditMethods2019();
                case 2020:
                    return new MADE_EditMethods2020();
                case 2021:
                    return new MADE_EditMethods2021();
                default://2022, 2023, 2024
                    // Any year not listed gets the 2022 class. For example, 2025 and 0 both land
                    // here.
                    return new MADE_EditMethods2022();
            }
        }
    } // end class--MADE_EditMethodFactory

    /// <summary>
    /// MADE_SDS_StateMethodFactory class.
    /// </summary>
    public static class MADE_SDS_StateMethodFactory
    {
        /// <summary>
        /// Kept apart from the DAD cache, so SDS and DAD objects for the same year never replace
        /// each other.
        /// </summary>
        private static Dictionary<int, MADE_StateMethodsBase> stateBaseObjects;

        public static MADE_StateMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        private static MADE_StateMethodsBase Include(int fiscalYear)
        {
            if (MADE_SDS_StateMethodFactory.stateBaseObjects == null)
            {
                MADE_SDS_StateMethodFactory.stateBaseObjects = new Dictionary<int, MADE_StateMethodsBase>();
            }

            MADE_StateMethodsBase edits = MADE_SDS_StateMethodFactory.GetStateBase(fiscalYear);

            if (edits == null)
            {
                edits = MADE_SDS_StateMethodFactory.InitializeObject(fiscalYear);

                if (edits != null)
                {
                    MADE_SDS_StateMethodFactory.stateBaseObjects.Add(fiscalYear, edits);
                }
            }

            return edits;
        }

        private static MADE_StateMethodsBase GetStateBase(int fiscalYear)
        {
            if (MADE_SDS_StateMethodFactory.stateBaseObjects.ContainsKey(fiscalYear))
            {
                return MADE_SDS_StateMethodFactory.stateBaseObjects[fiscalYear];
            }

            return null;
        }

        private static MADE_StateMethodsBase InitializeObject(int fiscalYear)
        {
            // Uses the same year ranges as the DAD factory, returning the SDS variants.
            if (fiscalYear >= 2013 && fiscalYear <= 2017)
            {
                return new MADE_SDS_StateMethods2015();
            }

            return new MADE_SDS_StateMethods2018();
        }

    } // end class--MADE_SDS_StateMethodFactory
}
