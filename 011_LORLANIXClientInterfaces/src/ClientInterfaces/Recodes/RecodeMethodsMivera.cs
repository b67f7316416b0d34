using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    /// <summary>
    ///     Site-specific recode methods
    /// </summary>
    public static class RecodeMethodsMivera
    {
        /// <summary>
        ///     Field 0052 is a combination of the institution number, a blank, and the register number.
        ///     This will take the first character and recode it as the institution number.
        /// </summary>
        public static IRecode RecodeInstitutionMivera(this IRecode obj)
        {
            // Only the first character of the trimmed value is kept as the institution.
            return obj.AddValueRecode("0052 - Mivera: Institution Number", value =>
                                                                                 cCommonMethods.SubString(value.Trim(), 0, 1));
        }

        /// <summary>
        ///     Field 0052 is a combination of the institution number, a blank, and the register number.
        ///     This will take the five characters after the first three and recode them as
        ///     the register number.
        /// </summary>
        public static IRecode RecodeRegisterNumberMivera(this IRecode obj)
        {
            // Values of eight characters or fewer are blanked; the length is checked before
            // trimming, while the five characters from index 3 are taken after trimming.
            return obj.AddValueRecode("0052 - Mivera: Register Number",
                                      value => value == null || value.Length <= 8
                                                   ? string.Empty
                                                   : cCommonMethods.SubString(value.Trim(), 3, 5));
        }
    }
}
