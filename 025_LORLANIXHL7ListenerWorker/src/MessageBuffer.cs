/*
 * Reassembles HL7 messages from the text chunks a connection delivers and builds the
 * acknowledgement for the last one. A chunk starting with a vertical tab opens a framed block,
 * which is collected until the file separator and carriage return pair arrives. An unframed chunk
 * is taken as a whole message at once. Buffer, UseBlock and Message carry over between calls, so
 * ListenerWorker must call Input, then read Message, then call Acknowledge, which clears UseBlock.
 */
using System;
using System.Text;
using LORLANIX.Common;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.ListenerWorker {

  internal class MessageBuffer {

    private const char VertialTab = '\x000B';
    private const char FileSeparator = '\x001C';
    private const char CarriageReturn = '\x000D';
    private static readonly string BlockStart = $"{VertialTab}";
    private static readonly string BlockEnd = $"{FileSeparator}{CarriageReturn}";

    private readonly ILogger log;

    internal MessageBuffer( ILogger logger ) {
      this.log = logger;
      this.Buffer = null;
      this.UseBlock = false;
      this.Message = "";
    }

    private StringBuilder Buffer { get; set; }

    private bool UseBlock { get; set; }

    public bool ContainsMessage => !string.IsNullOrWhiteSpace( this.Message );

    public string Message { get; private set; }

    public bool Input( string value ) {

      // A new start mark discards any unfinished block after logging it, so a lost end mark costs
      // one message rather than every later one.
      if ( cCommonMethods.Left( value, 1 ) == BlockStart ) {

        this.UseBlock = true;

        if ( this.Buffer != null ) {
          log.Error( "Incomplete Packet: " + this.Buffer.ToString() );
        }

        this.Buffer = new StringBuilder(); // Start a new buffer.

        value = cCommonMethods.SubString( value, 1 );

      }

      int endPosition = cCommonMethods.InStr( value, BlockEnd );

      // The end mark counts only inside a block, and a negative position means none was found. For
      // example, a message sent as two reads, one starting with the tab and one ending with the
      // end pair, returns false and then true.
      if ( this.UseBlock && endPosition >= 0 ) {

        // Got an end delimiter.

        value = cCommonMethods.Left( value, endPosition + 1 );

        this.Buffer.Append( value );

        this.Message = this.Buffer.ToString();

        this.Buffer = null; // Free the buffer.

        // Return that a complete message has been received.

        return true;

      }
      else if ( this.UseBlock ) {

        // This is a partial packet (start but not end).

        // Continue adding data to the buffer.

        this.Buffer.Append( value );

        return false;

      }
      else {

        // Data is not blocked.

        this.Message = value;

        // Unframed data is never buffered, so an unframed message split over two reads becomes two
        // messages.
        return true;

      }
    } // Input()

    public string Acknowledge() {

      HMessage h;

      try {
        h = HL7Parser.Parse( this.Message );
      }
      catch ( Exception e ) {
        h = null;
        this.log.Exception( e, Message );
      }

      if ( h == null ) {
        // An empty string makes the caller write zero bytes, so no acknowledgement is sent.
        return "";
      }

      var o = new StringBuilder();

      if ( UseBlock ) {
        o.Append( BlockStart );
      }

      o.Append( "MSH|^~\\&|WINRECS|LORLANIX|" );
      o.Append( h.GetValue( "MSH", 1, 2, 1, 1, 1 ) );
      o.Append( "|" );
      o.Append( h.GetValue( "MSH", 1, 3, 1, 1, 1 ) );
      o.Append( "|" );
      o.Append( DateTime.Now.ToString( "yyyyMMddHHmmss" ) );
      o.Append( "|" );
      o.Append( h.GetValue( "MSH", 1, 7, 1, 1, 1 ) );
      o.Append( "|ACK|" );
      o.Append( h.GetValue( "MSH", 1, 9, 1, 1, 1 ) );
      o.Append( "|" );
      o.Append( h.GetValue( "MSH", 1, 10, 1, 1, 1 ) );
      o.Append( "|" );
      o.Append( h.GetValue( "MSH", 1, 11, 1, 1, 1 ) );
      o.Append( "|" );
      o.Append( h.GetValue( "MSH", 1, 12, 1, 1, 1 ) );
      o.Append( "|" );
      o.Append( h.GetValue( "MSH", 1, 13, 1, 1, 1 ) );
      o.Append( "|||" );
      o.Append( h.GetValue( "MSH", 1, 16, 1, 1, 1 ) );
      o.Append( CarriageReturn );
      o.Append( "MSA|AA|" );
      o.Append( h.GetValue( "MSH", 1, 9, 1, 1, 1 ) );
      o.Append( "||" );
      o.Append( h.GetValue( "MSH", 1, 12, 1, 1, 1 ) );
      o.Append( "|" );
      o.Append( CarriageReturn );

      if ( UseBlock ) {
        o.Append( BlockEnd );
      }

      UseBlock = false;

      return o.ToString();

    } // Acknowledge()

  }

}
