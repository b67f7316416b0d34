/*
 * A recode step that first runs the value through the RecodeTime4_5 recode and returns it if the
 * result is a time. Otherwise it uses the target's field key to find a paired date field. When
 * that date field holds a date, it returns the "99:99" unknown-time marker; in every other case it
 * returns blank.
 */
using LORLANIX.Common;
using LORLANIX.HL7.Parser;
using static LORLANIX.ClientInterfaces.MappingTarget;

namespace LORLANIX.ClientInterfaces.Recodes
{
    /// <summary>
    /// Class for recode HH:MM
    /// </summary>
    public class RecodeTimeUnknown : Recode
    {
        protected override IRecodeParameters OnExecute(IRecodeParameters input)
        {
            // The later checks use the output of RecodeTime4_5, not the raw input.
            input = input.Recode<RecodeTime4_5>();

            var value = input.Value;

            if (value.IsTime())
            {
                return input.Result(value);
            }
            else
            {
                var sourceField = "";
                var target = input.Element.Target as WinRecsMappingTarget;
                // Each listed key maps to its paired date field key. Keys not in this list leave
                // sourceField empty and produce a blank.
                switch (target.FieldKey)
                {
                    case "FK30207":
                        sourceField = "FK30206";
                        break;
                    case "FK30503":
                        sourceField = "FK30502";
                        break;
                    case "FK30306":
                        sourceField = "FK30305";
                        break;
                    case "FK30308":
                        sourceField = "FK30307";
                        break;
                    case "FK31504":
                        sourceField = "FK31503";
                        break;
                    case "FK31508":
                        sourceField = "FK31507";
                        break;
                    case "FK31306":
                        sourceField = "FK31305";
                        break;
                    case "FK31304":
                        sourceField = "FK31303";
                        break;
                    case "FK30215":
                        sourceField = "FK30214";
                        break;
                    case "FK30217":
                        sourceField = "FK30216";
                        break;
                    case "FK30511":
                        sourceField = "FK30510";
                        break;
                    case "FK30805":
                        sourceField = "FK30804";
                        break;
                    case "FK30821":
                        sourceField = "FK30820";
                        break;
                }

                if (string.IsNullOrWhiteSpace(sourceField)) return input.Blank();

                // Occurrences after the first use a suffixed key, e.g. occurrence 3 of the first
                // key reads "FK30206_3". Occurrence 1 uses the plain key.
                if (target.OccurrenceNumber > 1)
                {
                    sourceField = $"{sourceField}_{target.OccurrenceNumber}";
                }

                var layout = input.Layout;
                var transmission = input.Transmission;

                string v = layout.LayoutElements[sourceField]?.GetValue(transmission);

                // A date element that is missing or has no value gives blank, and so does a value
                // that is not a date.
                if (v == null) return input.Blank();

                if (v.IsDate()) return input.Result("99:99");
            }

            return input.Blank();
        }
    }
}
