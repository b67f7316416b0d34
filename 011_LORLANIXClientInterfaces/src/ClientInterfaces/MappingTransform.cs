/*
 * Pairs a mapping source with a recode so that one call reads a value from a transmission and
 * normalises it. The transmission picks the format-specific read, the recode rewrites the value,
 * and the result is trimmed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces
{
    public class MappingTransform
    {
        readonly MappingSource _source;
        readonly IRecode _recode;


        public static MappingTransform Create(MappingSource source, IRecode recode)
        {
            return new MappingTransform(source, recode);
        }

        MappingTransform(MappingSource source, IRecode recode)
        {
            _source = source;
            _recode = recode;
        }

        public String GetValue(ITransmission transmission, ILayoutElement element)
        {
            var value = transmission.GetValue(_source);

            if (!element.Layout.IsHL7 && value == "~")
                // Don't apply recodes to the value "~" in fixed/delimited transmissions or that renders
                // any ~ characters in BLOB elements as NULL hence breaking subsequent blobs.
                return value;

            var parameters = RecodeParameters.CreateIncomingParameters(transmission, element.Layout, element, value);
            value = _recode.Execute(parameters).Value;

            // A recode may return a lone NUL character, which is turned into an empty string. A
            // null result also comes back as an empty string, so callers never receive null.
            if (value != null && value.Length == 1 && value[0] == '\0')
                value = "";

            return value?.Trim() ?? "";
        }

        public override String ToString()
        {
            return $"{_source} ==> [{_recode}]";
        }
    }
}
