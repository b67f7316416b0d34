/*
 * Merges a user's element set with several hospital element sets behind one IProfileElements view.
 * Reads fall back in order: a non-blank user value first, then a non-blank value in the selected
 * hospital, then a built-in default. Hospitals are stored by their HospitalLink, and the
 * HospitalLink property of this object picks one; when it is 0 the first stored hospital is used.
 * CheckKey and CheckValue always report true, and Save writes only through the user set.
 */
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal class cProfileElementsEE : IProfileElements
    {
        internal cProfileElementsEE()
        {
            UserElements = null;

            if (HospitalList == null)
            {
                HospitalList = new Dictionary<long, cHospitalElementsEE>();
            }
        }

        private cUserElementsEE UserElements { get; set; }

        /// <summary>
        /// Stored as Dictionary by LinkID
        /// </summary>
        private Dictionary<long, cHospitalElementsEE> HospitalList { get; set; }

        public long UserID { get; set; }

        public long RegionLink { get; set; }

        public long HospitalLink { get; set; }

        public long InstitutionLink { get; private set; }

        public string this[eProfileElement key]
        {
            get
            {
                // For example, if the user set holds "X" for a key and the hospital holds "Y", the
                // result is "X". If the user value is blank, the result is "Y", and if neither has
                // text, the default is returned.
                if (UserElements != null && UserElements.CheckValue(key))
                {
                    return UserElements[key];
                }

                cHospitalElementsEE hospitalElements = GetHospital();
                if (hospitalElements.CheckValue(key))
                {
                    return hospitalElements[key];
                }

                return GetDefaultElementValue(key);
            }
            set
            {
                // A value is written only where that key already holds non-blank text, and the
                // user set and the hospital set are checked independently. A key that is blank in
                // both is not stored anywhere.
                if (UserElements != null && UserElements.CheckValue(key))
                {
                    UserElements[key] = value;
                }

                cHospitalElementsEE hospitalElements = GetHospital();
                if (hospitalElements.CheckValue(key))
                {
                    hospitalElements[key] = value;
                }
            }
        }

        public bool CheckKey(eProfileElement key)
        {
            return true;
        }

        public bool CheckValue(eProfileElement key)
        {
            return true;
        }

        /// <summary>
        /// Only the user set is saved here; values changed in a hospital set through the setter are
        /// not written out by this method.
        /// </summary>
        public void Save(eProfileElement key)
        {
            if (UserElements != null && UserElements.CheckValue(key))
            {
                UserElements.Save(key);
            }
        }

        internal void Include(cUserElementsEE userElements)
        {
            UserElements = userElements;
        }

        /// <summary>
        /// Null sets are ignored. A second set with the same HospitalLink makes Dictionary.Add
        /// throw.
        /// </summary>
        internal void Include(cHospitalElementsEE hospitalElements)
        {
            if (hospitalElements != null)
            {
                HospitalList.Add(hospitalElements.HospitalLink, hospitalElements);
            }
        }

        /// <summary>
        /// A positive HospitalLink must be a stored key, or the dictionary lookup throws
        /// KeyNotFoundException. With no stored hospitals, an empty set is returned, so every
        /// lookup yields "".
        /// </summary>
        private cHospitalElementsEE GetHospital()
        {
            if (HospitalLink > 0)
            {
                return HospitalList[HospitalLink];
            }
            else if (HospitalList.Count > 0)
            {
                return HospitalList.Values.ElementAt(0);
            }

            return new cHospitalElementsEE(0, 0);
        }

        /// <summary>
        /// UseLocalDataForAdv defaults to "Y", and every other key defaults to an empty string.
        /// </summary>
        private string GetDefaultElementValue(eProfileElement key)
        {
            if (key == eProfileElement.UseLocalDataForAdv)
            {
                return "Y";
            }

            return "";
        }
    }
}
