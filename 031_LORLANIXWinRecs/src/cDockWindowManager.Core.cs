using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xceed.DockingWindows;
using Xceed.DockingWindows.TabbedMdi;
using Xceed.SmartUI;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using ILogger = LORLANIX.Utils.Logging.ILogger;
namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The dock window manager's instance, its controller and the message windows: the part every
    /// message box needs (cShowMessageWindow), apart from the tool windows in cDockWindowManager.cs.
    /// </summary>
    internal partial class cDockWindowManager
    {
        /// <summary>
        /// Holds the single instance. It stays null until CreateInstance runs, and GetInstance
        /// throws while it is null.
        /// </summary>
        private static cDockWindowManager dockWindowManager;

        /// <summary>
        /// One logger for the whole class. ShowSaveMessageWindow uses it to record each save prompt
        /// and the answer given.
        /// </summary>
        private static readonly ILogger Log = Utils.Logging.Log.GetLogger();

        #region default constructor

        /// <summary>
        /// default constructor for cDockWindowMnager
        /// </summary>
        /// <param name="coreController"></param>
        private cDockWindowManager(ICoreController coreController)
        {
            // Only the controller is stored here. The layout managers, the user settings and all
            // tool windows are created later in Build, so nearly every other member needs Build to
            // have run first.
            CoreController = coreController;
        }

        #endregion

        /// <summary>
        /// Get Active Module
        /// </summary>
        public IModule ActiveModule
        {
            get;
            private set;
        }

        /// <summary>
        /// Get CoreController
        /// </summary>
        private ICoreController CoreController
        {
            get;
            set;
        }

        /// <summary>
        /// Shows the message box window.
        /// </summary>
        /// <param name="messageType">Message Type</param>
        /// <param name="messageText">Message</param>
        public eMessageResponse ShowMessageBoxWindow(eMessageType messageType, string messageText)
        {
            IMessages messages = new cMessages();
            messages.Include(new cMessage(messageType, messageText));
            fMessageBoxScreen messageScreen = new fMessageBoxScreen(CoreController.CoreControlDetail.User, messages);
            // Shown modally. The response is read only after the user closes the dialog.
            messageScreen.ShowDialog();
            return messageScreen.MessagesResponse;
        }

        /// <summary>
        /// Add Message to show if data changed before leave the form
        /// </summary>
        /// <param name="module"></param>
        public eMessageResponse ShowSaveMessageWindow(IModule module)
        {
            eMessageType messageType = eMessageType.Question;
            string messageText = "Record has been changed. Would you like to save the changes?";
            // The prompt and its answer are logged at warning level, giving a trace of each save
            // decision.
            Log.Warning("Message Box: " + Enum.GetName(typeof(eMessageType), messageType) + "\r\n" + messageText);
            IMessages messages = new cMessages();
            messages.Include(new cMessage(messageType, messageText));
            fMessageBoxSave messageScreen = new fMessageBoxSave(module, messages);
            messageScreen.ShowDialog();
            Log.Warning("Message Box Response: " + Enum.GetName(typeof(eMessageResponse), messageScreen.MessagesResponse));
            return messageScreen.MessagesResponse;
        }

        #region Static Methods
        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <returns>DockWindowManager instance.</returns>
        public static cDockWindowManager GetInstance()
        {
            // Calling this before CreateInstance throws instead of returning null.
            if (dockWindowManager == null)
            {
                throw new WinRecsException(eWinRecsExceptionType.NULL_OBJECT, "DockWindowManager object is null (use CreateInstance method to initialize).");
            }
            return dockWindowManager;
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <param name="coreController">The core controller.</param>
        /// <returns>DockWindowManager instance.</returns>
        internal static cDockWindowManager CreateInstance(ICoreController coreController)
        {
            // Each call replaces the stored instance with a new one. Anything still holding the
            // previous instance keeps using it.
            dockWindowManager = InitializeObject(coreController);
            return dockWindowManager;
        }

        /// <summary>
        /// Initializes the object.
        /// </summary>
        /// <param name="coreController">The core controller.</param>
        /// <returns>DockWindowManager instance.</returns>
        private static cDockWindowManager InitializeObject(ICoreController coreController)
        {
            return new cDockWindowManager(coreController);
        }
        #endregion
    }
}
