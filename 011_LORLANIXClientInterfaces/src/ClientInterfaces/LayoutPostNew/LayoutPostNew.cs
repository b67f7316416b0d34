/*
 * Abstract base for link lookups run after a new record: subclasses override Execute to return a
 * link id as a long, and Empty returns zero.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostNew
{
	/// <summary>
	/// Summary description for LayoutPostNew.
	/// </summary>
	public abstract class LayoutPostNew : ILayoutPostNew
	{
		/// <summary>
		/// Shared default for layouts with no dedicated lookup.
		/// </summary>
		public static readonly ILayoutPostNew Empty = new EmptyLayoutPostNew();

		public abstract long Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission);

		class EmptyLayoutPostNew : LayoutPostNew
		{
			public override long Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
			{
				return 0;
			}
		}
	}
}
