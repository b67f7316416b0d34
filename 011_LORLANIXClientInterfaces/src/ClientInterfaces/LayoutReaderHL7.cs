/*
 * Builds an HL7 message by setting each element's read value at its target path, then returns the
 * message text.
 */
using System.Linq;
using LORLANIX.ClientInterfaces.Plugin;

using LORLANIX.HL7;

namespace LORLANIX.ClientInterfaces
{
	public class LayoutReaderHL7 : LayoutReader
	{
		public override string Read(IWinRecsRecord record, ILayoutSet layout, ITransmission transmission, ILayoutElements elements)
		{
			var message = new HMessage(MessageSeparators.Default);

			// ToDictionary throws if two elements share a target key, so duplicate keys fail
			// before any value is set.
			var flattenedHl7ElementPaths = elements.ToDictionary(k => k.Target.Key).Keys.ToDictionary(k => k, v => v.Split("."));

			foreach (ILayoutElement element in elements)
			{
				var target = element.Target as MappingTarget.HL7MappingTarget;

				string value = element.Read(record, transmission);

				message.SetValue(target.Path, value);
			}

			return message.ToString(true);
		}
	}
}
