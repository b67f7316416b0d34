/*
 * Adds two parameter recodes that both check layout element FK31505 for the current transmission.
 * When that value is null or whitespace, the consult date or time is blanked. Otherwise the date
 * is reformatted by FormatDateYYYYMMDDWithSlashes and the time is passed to the RecodeTimeUnknown
 * recode.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class RecodeMethodsGalnevik
    {
        public static IRecode RecodeConsultNumberDate(this IRecode obj)
        {
            return obj.AddParameterRecode("Blank Consult Date w/out Number (GALNEVIK)",
                (input =>
                {
                    // If the indexer returns null, ?. gives null, so the field is blanked just as
                    // if the value were empty.
                    string leValue = input.Layout.LayoutElements["FK31505"]?.GetValue(input.Transmission);
                    if (leValue == null || string.IsNullOrWhiteSpace(leValue)) { return input.Blank(); }

                    string value = RecodeMethodsDateTime.FormatDateYYYYMMDDWithSlashes(input.Value);
                    return input.Result(value);
                }));
        }

        public static IRecode RecodeConsultNumberTime(this IRecode obj)
        {
            return obj.AddParameterRecode("Blank Consult Time w/out Number (GALNEVIK)",
                (input =>
                {
                    string leValue = input.Layout.LayoutElements["FK31505"]?.GetValue(input.Transmission);
                    if (leValue == null || string.IsNullOrWhiteSpace(leValue)) { return input.Blank(); }

                    return input.Recode<RecodeTimeUnknown>();
                }));
        }
    }
}
