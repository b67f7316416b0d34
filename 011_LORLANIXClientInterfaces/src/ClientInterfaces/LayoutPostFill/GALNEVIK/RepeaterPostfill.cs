/*
 * Copies the repetitions of a repeating HL7 field into successive occurrences of its record field,
 * for each layout element that supports repeats. The element's HL7 path selects the segment, its
 * first segment set and the field, and the path's component is read from each repeat.
 */
using System.Linq;
using LORLANIX.Common;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.HL7;

namespace LORLANIX.ClientInterfaces.LayoutPostFill.GALNEVIK
{
    /// <summary>
    /// Will try to set all values of a LORLANIX.ClientInterfaces.ILayoutElement if IsRepeaterSupported == true.
    /// </summary>
    internal class RepeaterPostfill : LayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            foreach (var layoutElement in layout.LayoutElements.Where(e => e.IsRepeaterSupported).ToList())
            {
                var currentElement = layoutElement as LayoutElement;
                var fieldKey = currentElement.GetFieldKey();
                var path = (currentElement.Source as MappingSource.HL7MappingSource).Path;
                var repeatedValueField = (transmission as Transmission.HL7Transmission).Data.Segment(path)?.SegmentSet(1)?.Field(path);
                var count = repeatedValueField?.RepeatCount;
                // Fields that are absent or have no repeats are skipped.
                if (count != null && count > 0)
                {
                    var repeatCount = count.Value;
                    var values = repeatedValueField.Repeats();
                    var valueCounter = 1;
                    foreach(var repeat in values)
                    {
                        var component = path.Component;
                        var valueFromComponent = repeat.GetValue(component);
                        // The counter starts at 1 and grows once per repeat, even when the
                        // occurrence set up for it does not exist and its value is not written.
                        var occurence = record.SetUpOccurrence(fieldKey, valueCounter, out string dummyKey);
                        if(record.OccurrenceExists(fieldKey, occurence))
                        {
                            record.SetInterfaceInValue(fieldKey, occurence, valueFromComponent);
                        }

                        valueCounter++;
                    }
                }
            }
        }
    }
}
