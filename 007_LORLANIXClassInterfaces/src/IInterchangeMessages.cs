/*
 * The message log of one interchange batch. It is enumerable and carries batch, file and user IDs,
 * settable chart, visit and record tallies, and error and warning checks. Five Log methods share
 * one parameter list and each returns an IInterchangeMessage.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IInterchangeMessages : System.Collections.Generic.IEnumerable<IInterchangeMessage>,
                                            System.Collections.IEnumerable
    {
        //Tracking fields
        long BatchID { get; }
        string FileName { get; }
        long UserID { get; }
        /// <summary>
        /// The three tallies are settable by callers, unlike Count, which is read-only.
        /// </summary>
        int ChartCount { get; set; }
        int VisitCount { get; set; }
        int RecordCount { get; set; }
        int Count { get; }

        bool HasErrors();
        bool HasWarnings();

        /// <summary>
        /// Only the message is required, and every context argument has a default. For example,
        /// LogFail(msg) passes layoutID 0, an empty transaction, lineNumber 0, eModuleID.None,
        /// recordKey 0, occurrence 0 and fieldID 0.
        /// </summary>
        IInterchangeMessage LogFail(string message, long layoutID = 0, string transaction = "", int lineNumber = 0, eModuleID moduleID = eModuleID.None, long recordKey = 0, int occurrence = 0, int fieldID = 0);

        IInterchangeMessage LogError(string message, long layoutID = 0, string transaction = "", int lineNumber = 0, eModuleID moduleID = eModuleID.None, long recordKey = 0, int occurrence = 0, int fieldID = 0);

        IInterchangeMessage LogWarning(string message, long layoutID = 0, string transaction = "", int lineNumber = 0, eModuleID moduleID = eModuleID.None, long recordKey = 0, int occurrence = 0, int fieldID = 0);

        IInterchangeMessage LogSuccess(string message, long layoutID = 0, string transaction = "", int lineNumber = 0, eModuleID moduleID = eModuleID.None, long recordKey = 0, int occurrence = 0, int fieldID = 0);

        IInterchangeMessage LogInterfaceIn(string message, long layoutID = 0, string transaction = "", int lineNumber = 0, eModuleID moduleID = eModuleID.None, long recordKey = 0, int occurrence = 0, int fieldID = 0);
    }
}
