/*
 * Reads each element in order and joins the results with the layout's delimiter, then adds
 * Environment.NewLine; for example, A, B and C with "|" give "A|B|C".
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
	public class LayoutReaderDelimited : LayoutReader
	{
		public override string Read(IWinRecsRecord record, ILayoutSet layout, ITransmission transmission, ILayoutElements elements)
		{
			var parts = new List<string>();

			foreach (ILayoutElement element in elements)
			{
				parts.Add(element.Read(record, transmission));
			}

			return string.Join(layout.DelimitCharacter, parts)
				   + Environment.NewLine;
		}
	}
}
