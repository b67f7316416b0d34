/*
 * Decides whether a transmission matches a mapping using only the layout's discovery conditions.
 * It passes when every condition accepts the transmission's value for that condition's index key.
 * Each key is resolved to a layout element, the element's source is read from the transmission,
 * and the trimmed text is handed to the condition to evaluate.
 */
using System;
using System.Linq;

using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.LayoutConditions;
using static LORLANIX.ClientInterfaces.Transmission;

namespace LORLANIX.HL7.BIConvertor;

public class MapTypeLayoutConditionsOnly : IMapTypeCheck
{
    private readonly IMapping   _mapping;
    private readonly ILayoutSet _layout;

    public MapTypeLayoutConditionsOnly(IMapping mapping, ILayoutSet layout)
    {
        _mapping = mapping;
        _layout = layout;
    }
    public bool Check(HL7Transmission transmission)
    {
        if (_layout == Layout.Empty)
        {
            throw new NullReferenceException("_mapping.Layout");
        }
        if (_layout.DiscoveryConditions == null)
        {
            throw new NullReferenceException("_mapping.Layout.DiscoveryConditions");
        }

        // All returns true for an empty condition list, so a layout with no discovery conditions
        // matches every transmission.
        var v = _layout.DiscoveryConditions.All(c => CheckCondition(c, transmission));

        return v;
    }

    private bool CheckCondition(ILayoutCondition condition, ITransmission transmission)
    {
        LayoutConditionInputValue hl7Value = GetTransmissionValue(transmission, condition.IndexKey);
        return condition.Evaluate(hl7Value);
    }

    private LayoutConditionInputValue GetTransmissionValue(ITransmission transmission, string indexKey)
    {
        // Elements are looked up in the mapping's own layout, under its visit layout, by the
        // condition's index key.
        ILayoutElement element = _mapping.Layout.VisitLayout.LayoutElements[indexKey];
        if (element == null)
        {
            // A key with no element still reaches the condition, as a null input, so the condition
            // alone decides how a missing field counts.
            return new LayoutConditionInputValue((string)null);
        }
        var value = transmission.GetValue(element.Source);
        return new LayoutConditionInputValue(value?.Trim());
    }
}
