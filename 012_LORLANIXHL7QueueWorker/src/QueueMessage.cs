/*
 * Holds one queued HL7 message's id, listen date and text; Parse hands the text to HL7Parser
 * except for the Empty sentinel.
 */
namespace LORLANIX.HL7.QueueWorker;

public class QueueMessage{
	private static readonly long empty_id = long.MinValue;
	public static readonly QueueMessage Empty=new QueueMessage(empty_id, DateTime.MinValue, null);

	public QueueMessage(long id, DateTime listenDate, string messageText){
		Id = id;
		ListenDate = listenDate;
		MessageText = messageText;
	}

	public long Id{ get; }
	public DateTime ListenDate{ get; }
	public string MessageText{ get; }

	/// <summary>
	/// Reference check: a copy with equal values is not empty.
	/// </summary>
	public bool IsEmpty => this == Empty;

	public HMessage Parse(){
		if (IsEmpty)
			return null;

		return HL7Parser.Parse(MessageText);
	}
	public override string ToString() => MessageText;
}
