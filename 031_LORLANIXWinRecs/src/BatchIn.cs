/*
 * A Windows Forms user control that lists interchange messages in a tree view. Build clears the
 * tree and adds a header node holding the duration text, then one node per message, capped at 100.
 * Each node's icon index comes from the message type, and the message object is stored in the
 * node's Tag. The click handlers are attached in the constructor but do nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
// All .NET and .NET XML objects should be included on every class


// SmartUI Objects used in this project
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;








using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Summary description for BatchIn.
	/// </summary>
	public class BatchIn : System.Windows.Forms.UserControl
	{
        private System.ComponentModel.IContainer components;
        private ImageList ilstMessageTypes;
        private Xceed.SmartUI.Controls.TreeView.SmartTreeView stvTreeView;
		
		public BatchIn()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// These settings must follow InitializeComponent, because the tree view and image list
			// do not exist before it runs.
			stvTreeView.ShowLines = true;
			stvTreeView.ShowPlusMinus = true;
			stvTreeView.ItemsImageList = ilstMessageTypes;

			stvTreeView.ItemClick += new SmartItemClickEventHandler(stvTreeView_ItemClick);
			stvTreeView.ItemDoubleClick += new SmartItemEventHandler(stvTreeView_ItemDoubleClick);




		}

		public void Clear()
		{
			stvTreeView.Items.Clear();
		}

		public void Build(string duration, IInterchangeMessages messages)
		{
			Clear();

			// The duration header is added before the null and empty checks, so it appears even
			// when there are no messages.
			stvTreeView.Items.Add(new Node(duration));

			if (messages is null)
				return;

			if (messages.Count==0)
				return;
			int i = 0;
			// With 150 messages the tree gets the header, this notice, then messages 1 to 100.
			if (messages.Count>100)
			{
				stvTreeView.Items.Add(new Node("There are more than 100 messages to display, for the remaining messages please refer to the audit log"));
			}
			foreach(IInterchangeMessage message in messages)
			{
				// The counter goes up before the check, so the 101st message hits the break and
				// exactly 100 are added.
				i++;
				if (i>100)
					break;
				AddMessageNode(message);

			}

			stvTreeView.SelectedItem=null;

		}



		private void AddMessageNode(IInterchangeMessage message)
		{
			CreateMessageNode(message);
		}

		Node CreateMessageNode(IInterchangeMessage message)
		{
			// Only InterfaceIn, Warning and Error messages get a node; any other type adds nothing
			// and returns null.
			switch (message.MessageType)
			{
				case InterchangeMessageType.InterfaceIn:
				case InterchangeMessageType.Warning:
				case InterchangeMessageType.Error:

					Node nodeErrorMessage = new Node(message.MessageText, GetImageIndex(message));
					nodeErrorMessage.OverForeColor = SystemColors.HotTrack;
					nodeErrorMessage.Tag = message;
					stvTreeView.Items.Add(nodeErrorMessage);
					return nodeErrorMessage;



					
				
			}
			return null;
		}


		void RemoveMessageNode(IInterchangeMessage message)
		{

		}
		
		bool CheckForNode(IInterchangeMessage message)
		{
			return false;
		}

		int GetImageIndex(IInterchangeMessage message)
		{
			// The enum's numeric value is used directly as the index into ilstMessageTypes.
			return (int)message.MessageType;
		}

		private void CheckItemBehaviour(SmartItem item)
		{
			if (item is null)
				return;

			if (!(item is Node))

				return;

			// A message node with no children is removed from the tree; one with children toggles
			// between expanded and collapsed.
			if (item.Tag is IInterchangeMessage)
			{
				if (item.Items.Count < 1)
				{
					stvTreeView.Items.Remove(item);
				}
				else
				{
					((Node)item).Expanded = !((Node)item).Expanded;
				}
			}


		}


		private void stvTreeView_ItemClick(object sender, SmartItemClickEventArgs e)
		{

		}

		void stvTreeView_ItemDoubleClick(object sender, SmartItemEventArgs e)
		{
		}
		
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchIn));
            ilstMessageTypes = new System.Windows.Forms.ImageList(components);
            stvTreeView = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(components);
            ((System.ComponentModel.ISupportInitialize)stvTreeView).BeginInit();
            SuspendLayout();
            // 
            // ilstMessageTypes
            // 
            ilstMessageTypes.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ilstMessageTypes.ImageStream");
            ilstMessageTypes.TransparentColor = System.Drawing.Color.Transparent;
            ilstMessageTypes.Images.SetKeyName(0, "0_info24.png");
            ilstMessageTypes.Images.SetKeyName(1, "5_error24.png");
            ilstMessageTypes.Images.SetKeyName(2, "6_warn24.png");
            ilstMessageTypes.Images.SetKeyName(3, "6_warn24.png");
            // 
            // stvTreeView
            // 
            stvTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            stvTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            stvTreeView.HotTracking = true;
            stvTreeView.Location = new System.Drawing.Point(0, 0);
            stvTreeView.Name = "stvTreeView";
            stvTreeView.Size = new System.Drawing.Size(539, 384);
            stvTreeView.TabIndex = 8;
            stvTreeView.TabStop = false;
            // 
            // BatchIn
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(stvTreeView);
            Name = "BatchIn";
            Size = new System.Drawing.Size(539, 384);
            ((System.ComponentModel.ISupportInitialize)stvTreeView).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
