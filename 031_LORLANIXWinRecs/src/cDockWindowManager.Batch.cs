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
    /// The dock window manager's floating batch message windows (file creation), apart from the
    /// module tool windows in cDockWindowManager.cs.
    /// </summary>
    internal partial class cDockWindowManager
    {
        public event MessageBatchFieldSelectedEvent MessageBatchFieldSelected;

        /// <summary>
        /// DockLayoutManager Reference
        /// </summary>
        public DockLayoutManager DockLayoutManager
        {
            get;
            private set;
        }

        /// <summary>
        /// Add BatchMessages Tool Window
        /// </summary>
        /// <param name="fileCreates">cFileCreates Object</param>
        public void AddBatchMessagesToolWindow(cFileCreates fileCreates)
        {
            try
            {
                // A new GUID key for each call lets several batch message windows be open at once.
                // CloseBatchMessageToolWindows finds them by type, not by key.
                BatchMessagesToolWindow batchMessagesToolWindow = new BatchMessagesToolWindow(Guid.NewGuid().ToString(), CoreController);
                batchMessagesToolWindow.MessageBatchFieldSelected += batchMessagesToolWindow_MessageBatchFieldSelected;
                batchMessagesToolWindow.Closed += BatchMessagesToolWindow_Closed;
                DockLayoutManager.SuspendLayout();
                DockLayoutManager.ToolWindows.Add(batchMessagesToolWindow);
                // The floating bounds are set after the add and before layout resumes, placing the
                // window at 50,50 with a size of 1000 by 500.
                batchMessagesToolWindow.FloatingWindowBounds = new Rectangle(50, 50, 1000, 500);
                DockLayoutManager.ResumeLayout();
                batchMessagesToolWindow.BringToFront();
                // Filled last, after the window is in the layout and brought to the front.
                batchMessagesToolWindow.Fill(fileCreates);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        public void AddBatchMessagesToolWindowCCRS(cFileCreates fileCreates)
        {
            try
            {
                // The CCRS variant follows the same steps, with its own close handler. It is not a
                // BatchMessagesToolWindow, so CloseBatchMessageToolWindows does not remove it on
                // Save.
                BatchMessagesToolWindowCCRS batchMessagesToolWindow = new BatchMessagesToolWindowCCRS(Guid.NewGuid().ToString(), CoreController);
                batchMessagesToolWindow.MessageBatchFieldSelected += batchMessagesToolWindow_MessageBatchFieldSelected;
                batchMessagesToolWindow.Closed += BatchMessagesToolWindowCCRS_Closed;
                DockLayoutManager.SuspendLayout();
                DockLayoutManager.ToolWindows.Add(batchMessagesToolWindow);
                batchMessagesToolWindow.FloatingWindowBounds = new Rectangle(50, 50, 1000, 500);
                DockLayoutManager.ResumeLayout();
                batchMessagesToolWindow.BringToFront();
                batchMessagesToolWindow.Fill(fileCreates);
                
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        /// <summary>
        /// After Closing the Batch Messages.  Open Up File Management Tools.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BatchMessagesToolWindow_Closed(object sender, EventArgs e)
        {
            // The maintenance settings are read from the closed window before the prompt, so the
            // File Management tool can reopen with them. The sender must be a
            // BatchMessagesToolWindow or the cast throws.
            IMaintenanceSettings maintenanceSettings = ((BatchMessagesToolWindow)sender).FileCreates.MaintenanceSettings;

            // The tool is relaunched only on a Yes answer. Any other response just lets the window
            // close.
            if (cShowMessageWindow.Execute(eMessageType.Question, "Would you like to return the File Management Tool?") ==
                eMessageResponse.Yes)
            {
                cLaunchMaintenanceWindow.Execute(CoreController, new MaintenanceWorkType(eMaintenanceWorkType.FileManagement, new cFileCreateElements(CoreController)),
                    maintenanceSettings);
            }
        }


        /// <summary>
        /// After Closing the Batch Messages.  Open Up File Management Tools.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BatchMessagesToolWindowCCRS_Closed(object sender, EventArgs e)
        {
            // Same as the handler above for the CCRS window type. The sender must be a
            // BatchMessagesToolWindowCCRS.
            IMaintenanceSettings maintenanceSettings = ((BatchMessagesToolWindowCCRS)sender).FileCreates.MaintenanceSettings;

            if (cShowMessageWindow.Execute(eMessageType.Question, "Would you like to return the File Management Tool?") ==
                eMessageResponse.Yes)
            {
                cLaunchMaintenanceWindow.Execute(CoreController, new MaintenanceWorkType(eMaintenanceWorkType.FileManagement, new cFileCreateElements(CoreController)),
                    maintenanceSettings);
            }
        }

        /// <summary>
        /// Called when [message batch field selected].
        /// </summary>
        /// <param name="messages">IMessages reference.</param>
        /// <param name="message">IMessage reference</param>
        /// <param name="messageField">IMessageField reference.</param>
        private void OnMessageBatchFieldSelected(IMessages messages, IMessage message, IMessageField messageField)
        {
            if (MessageBatchFieldSelected != null)
            {
                MessageBatchFieldSelected(messages, message, messageField);
            }
        }

        /// <summary>
        /// Handles the MessageBatchFieldSelected event of the BatchmessagesToolWindow control.
        /// </summary>
        /// <param name="messages">IMessages reference.</param>
        /// <param name="message">IMessage reference.</param>
        /// <param name="messageField">IMessageField reference.</param>
        void batchMessagesToolWindow_MessageBatchFieldSelected(IMessages messages, IMessage message,
                                                               IMessageField messageField)
        {
            OnMessageBatchFieldSelected(messages, message, messageField);
        }
    }
}
