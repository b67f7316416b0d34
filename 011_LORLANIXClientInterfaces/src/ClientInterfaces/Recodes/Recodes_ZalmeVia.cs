/*
 * Adds a recode that drops the first character of a non-empty value; null or empty values pass
 * through unchanged.
 */
namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_ZalmeVia
    {
        public static IRecode Recode_RemoveFirstChar(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Remove the first character", (transmission, layout, element, value) =>
            {	
                if (!string.IsNullOrEmpty(value)) value = value.Substring(1);
				return value;
            });
        }       
    }
}
