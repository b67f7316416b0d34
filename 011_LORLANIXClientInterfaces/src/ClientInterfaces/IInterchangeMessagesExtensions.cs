/*
 * Shortens the logging of success and failure messages by taking the ids from the layout and
 * record, and the text and line number from the transmission.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
	public static class IInterchangeMessagesExtensions
	{
		public static IInterchangeMessage LogFail(this IInterchangeMessages obj, string message, ILayout layout, ITransmission transmission, IWinRecsRecord record)
		{
			return obj.LogFail(
				message,
				layout.LayoutId,
				transmission?.ToString() ?? "",
				transmission?.Properties?.LineNumber ?? 0,
				record.ModuleId,
				record.RecordKey, 0, 0);
		}

		public static IInterchangeMessage LogSuccess(this IInterchangeMessages obj, string message, ILayout layout, ITransmission transmission, IWinRecsRecord record)
		{
			return obj.LogSuccess(
				message,
				layout.LayoutId,
				transmission?.ToString() ?? "",
				transmission?.Properties?.LineNumber ?? 0,
				record.ModuleId,
				record.RecordKey, 0, 0);
		}
	}
}
