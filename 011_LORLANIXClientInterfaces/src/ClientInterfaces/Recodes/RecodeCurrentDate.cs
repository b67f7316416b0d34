/*
 * Adds a value recode that discards its input and returns
 * cCommonMethods.GetDateFormatWithBackSlash() on each execution.
 */
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class RecodeCurrentDate
    {
        public static IRecode CurrentDate(this IRecode obj)
        {
            return obj.AddValueRecode("CurrentDate", (value) =>
            {	
               return cCommonMethods.GetDateFormatWithBackSlash();
            });
        }
    }
}
