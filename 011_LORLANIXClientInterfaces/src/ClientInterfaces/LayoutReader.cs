/*
 * Defines readers that turn a record into one line of output text from layout elements. Empty
 * returns null, and the fixed-length reader joins the elements' texts with no separator and ends
 * the line with a newline.
 */
using System.Text;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
	public abstract class LayoutReader
	{
		public static readonly LayoutReader Empty = new EmptyInterchangeLayoutReader();

		public abstract string Read(IWinRecsRecord record, ILayoutSet layout, ITransmission transmission, ILayoutElements elements);

		private class EmptyInterchangeLayoutReader : LayoutReader
		{
			public override string Read(IWinRecsRecord record, ILayoutSet layout, ITransmission transmission, ILayoutElements elements)
			{
				return null;
			}
		}
	}

	public class LayoutReaderFixedLen : LayoutReader
	{
		public override string Read(IWinRecsRecord record, ILayoutSet layout, ITransmission transmission, ILayoutElements elements)
		{
			var output = new StringBuilder();

			foreach (ILayoutElement element in elements)
			{
				output.Append(element.Read(record, transmission));
			}

			// Column widths depend only on each element's own text; nothing here pads or trims it.
			output.AppendLine();

			return output.ToString();
		}
	}
}
