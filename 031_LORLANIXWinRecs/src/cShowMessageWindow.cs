/*
 * Shows a message to the user and returns the response, logging both the message and the response
 * at warning level.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.WinRecs;

internal static class cShowMessageWindow
{
    private static readonly ILogger Log = Utils.Logging.Log.GetLogger();

    public static eMessageResponse Execute(eMessageType messageType, String messageText)
    {
        Log.Warning($"Message Box: {Enum.GetName(typeof(eMessageType), messageType)}\r\n{messageText}");

        eMessageResponse response;
        try
        {
            // Any exception from the dock window manager makes the code fall back to a standalone
            // message box.
            response = cDockWindowManager.GetInstance().ShowMessageBoxWindow(messageType, messageText);
        }
        catch
        {
            response = ExecuteOnInitialize(messageType, messageText);
        }

        Log.Warning($"Message Box Response: {Enum.GetName(typeof(eMessageResponse), response)}");
        return response;
    }

    private static eMessageResponse ExecuteOnInitialize(eMessageType messageType, String messageText)
    {
        IMessages messages = new cMessages();
        messages.Include(new cMessage(messageType, messageText));

        // The fallback box is built with a null first argument and holds a single message.
        fMessageBoxScreen messageBoxWindow = new fMessageBoxScreen(null, messages);
        messageBoxWindow.ShowDialog();

        return messageBoxWindow.MessagesResponse;
    }
}
