/*
 * Hosts one message sub tool per module in a docked window, building each from the user and
 * profile given at construction instead of a controller. CreateSubTool adds a fill-docked sub tool
 * and wires its field selection to this window's MessageFieldSelected event; ActivateSubTool shows
 * one sub tool and hides the rest; RemoveSubTool unwires and disposes it. KeepSettings has an
 * empty body, and removal saves no sub tool settings. A state handler docks the window back to the
 * left whenever it enters AutoHide.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.DockingWindows;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	public class MessageToolWindow : ToolWindow, ISubToolWindow
    {
		private System.ComponentModel.IContainer components;

		#region Constructors
		public MessageToolWindow(string key,IUser user,IProfile profile)
		{
			InitializeComponent();

            this.Key = key;
            // User and Profile are kept only so CreateSubTool can pass both to every new sub tool.
            User = user;
            Profile = profile;

            this.StateChanged += new EventHandler(ToolWindow_StateChanged);
        }
		#endregion

        #region Properties
        private IUser User { get; set; }

        private IProfile Profile { get; set; }

        #endregion

        #region Events
        public event MessageResponseTypeSelectedEventHandler MessageResponseTypeSelected;

        public event MessageFieldSelectedEvent MessageFieldSelected;
        #endregion

        #region Public Methods
        /// <summary>
        /// Sizes under 8 are raised to 8, so 6 becomes 8, before reaching each message sub tool.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
                font = 8;

            foreach (Control con in Controls)
            {
                if (con is MessageSubToolWindow)
                    ((MessageSubToolWindow)con).SetFontSize(font);
            }
        }

        /// <summary>
        /// Empty body: calling it has no effect, and no sub tool settings are saved here.
        /// </summary>
        public void KeepSettings()
        {

        }

        public void CreateSubTool(IModule module)
        {
            string recHistKey = "msg".ToString();
            if (module != null)
                recHistKey = recHistKey + module.ModuleKey.ToString();
                    


            MessageSubToolWindow subTool = new MessageSubToolWindow(User, Profile, module);
            // Forwards the sub tool's field selection through this window; RemoveSubTool must
            // detach the same handler method when the sub tool goes away.
            subTool.MessageFieldSelected += new MessageFieldSelectedEvent(messageSubToolWindow_FieldSelectedHandler);
            // Sub tools fill the window and overlap, so visibility decides which one is shown.
            subTool.Dock = DockStyle.Fill;
            this.Controls.Add(subTool);


        }

        /// <summary>
        /// If no sub tool matches, visibility is left unchanged.
        /// </summary>
        public void ActivateSubTool(IModule module)
        {
            MessageSubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
            {
                // All sub tools are hidden before the match is shown, so only one remains visible.
                HideSubTools();
                subTool.Visible = true;
            }
        }

        public void RemoveSubTool(IModule module)
        {
            MessageSubToolWindow subTool = GetSubTool(module);
            if (subTool != null)
            {
                // A new delegate built over the same instance and method compares equal to the one
                // added in CreateSubTool, so this removes that subscription before the control is
                // disposed.
                subTool.MessageFieldSelected -= new MessageFieldSelectedEvent(messageSubToolWindow_FieldSelectedHandler);
                this.Controls.Remove(subTool);
                subTool.Dispose();
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The argument is not checked for null. The first sub tool with a null Module is returned
        /// for any request; otherwise ModuleKey decides. With sub tools [A with a null Module, B
        /// with key 5] in that order, asking for key 5 returns A because A is reached first.
        /// </summary>
        private MessageSubToolWindow GetSubTool(IModule module)
        {
            foreach (Control con in Controls)
            {
                if (con is MessageSubToolWindow)
                    if (((MessageSubToolWindow)con).Module == null)
                        return (MessageSubToolWindow)con;
                    else
                        if (((MessageSubToolWindow)con).Module.ModuleKey == module.ModuleKey)
                            return (MessageSubToolWindow)con;
            }

            return null;
        }

        private void HideSubTools()
        {
            foreach (Control con in Controls)
            {
                if (con is MessageSubToolWindow)
                    con.Visible = false;
            }
        }

        /// <summary>
        /// Raises only when there are subscribers, so an empty invocation list throws nothing.
        /// </summary>
        private void OnMessageResponseTypeSelected(eMessageResponse messageResponse)
        {
            if (MessageResponseTypeSelected != null)
                this.MessageResponseTypeSelected(messageResponse);
        }

        /// <summary>
        /// The message and field from the sub tool are passed on unchanged, and only when someone
        /// is subscribed.
        /// </summary>
        private void OnMessageFieldSelected(IMessage message, IMessageField messageField)
        {
            if (MessageFieldSelected != null)
                this.MessageFieldSelected(message, messageField);
        }

        private void messageToolWindow_MessageResponseTypeSelectedHandler(eMessageResponse messageResponse)
        {
            OnMessageResponseTypeSelected(messageResponse);
        }

        private void messageSubToolWindow_FieldSelectedHandler(IMessage message, IMessageField messageField)
        {
            OnMessageFieldSelected(message, messageField);
        }

        /// <summary>
        /// Entering AutoHide causes an immediate dock to the left of the dock host.
        /// </summary>
        private void ToolWindow_StateChanged(object sender, EventArgs e)
        {
            if (this.State == ToolWindowState.AutoHide)
            {
                // For now - don't allow AutoHide
                this.DockTo(DockTargetHost.DockHost, DockPosition.Left);
            }
        }
        #endregion

        #region Base Class Overrides
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if( disposing && ( components != null ) )
				components.Dispose();

			if (disposing)
			{
                // Detaches the state handler and clears the stored User and Profile references
                // during disposal.
                this.StateChanged -= new EventHandler(ToolWindow_StateChanged);
                User = null;
                Profile = null;
            }			
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // MessageToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MessageToolWindow";
            this.Size = new System.Drawing.Size(739, 464);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
