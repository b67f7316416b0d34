/*
 * A user control wraps an Xceed WinButton that fills the control. It passes its image, alignment,
 * margin and text properties straight to the inner button, and a write-only property sets the
 * button's tooltip. A click on the inner button is raised again as this control's own Click event,
 * so callers subscribe to the wrapper rather than the inner button.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
	public class WinRecsButton :  System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;

		private Xceed.Editors.WinButton wbtnButton;

		private System.Windows.Forms.ToolTip ToolTip = new ToolTip();

		/// <summary>
		/// The inner button's click is wired here, and Dispose unhooks it.
		/// </summary>
		public WinRecsButton()
		{
			InitializeComponent();
			ToolTip = new ToolTip();
			this.wbtnButton.Click += new System.EventHandler(this.wbtnButton_Click);
		}

		[
			Category("Appearance"),
			Description("The image that is displayed on the button.")
		]
		public System.Drawing.Image Image
		{
			get
			{
				return this.wbtnButton.Image;
			}
			set
			{
				this.wbtnButton.Image = value;
			}
		}

		[
			Category("Appearance"),
			Description("The alignment of the button's image"),
			Localizable(true)
		]
		public System.Drawing.ContentAlignment ImageAlign
		{
			get
			{
				return this.wbtnButton.ImageAlign;
			}
			set
			{
				this.wbtnButton.ImageAlign = value;
			}
		}

		[
			Category("Appearance"),
			Description("The width of the button's margins, in pixels."),
		]
		public Xceed.Editors.Margins Margins
		{
			get
			{
				return this.wbtnButton.Margins;
			}
			set
			{
				this.wbtnButton.Margins = value;
			}
		}

		[
			Category("Appearance"),
			Description("The alignment of the button's text."),
			Localizable(true)
		]
		public System.Drawing.ContentAlignment TextAlign
		{
			get
			{
				return this.wbtnButton.TextAlign;
			}
			set
			{
				this.wbtnButton.TextAlign = value;
			}
		}

		[
			Category("Appearance"),
			Description("The text associated with the button."),
			Localizable(true)
		]
		public override string Text
		{
			get
			{
				return this.wbtnButton.Text;
			}
			set
			{
				this.wbtnButton.Text = value;
			}
		}

		/// <summary>
		/// The tooltip is attached to the inner button, not the wrapper, because the inner button
		/// covers the whole control and gets the mouse.
		/// </summary>
		public string ToolTipText{ set{ToolTip.SetToolTip(wbtnButton,value);}}

		#region Functions

		/// <summary>
		/// OnClick raises the UserControl's Click event, so handlers attached to this control see
		/// every click on the inner button.
		/// </summary>
		private void OnButtonClick(EventArgs e)
		{
			this.OnClick(e);
		}

		#endregion

		#region Events

		#region Event Handlers

		private void wbtnButton_Click(object sender, System.EventArgs e)
		{
			this.OnButtonClick(e);
		}
		#endregion
		#endregion

	
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				
				// The handler attached in the constructor is detached and the tooltip reference is
				// released.
				if (disposing)
				{
					this.wbtnButton.Click -= new System.EventHandler(this.wbtnButton_Click);
					this.ToolTip = null;
				}
			
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.wbtnButton = new Xceed.Editors.WinButton();
			this.SuspendLayout();
			// 
			// wbtnButton
			// 
			this.wbtnButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wbtnButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.wbtnButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wbtnButton.Location = new System.Drawing.Point(0, 0);
			this.wbtnButton.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
			this.wbtnButton.Name = "wbtnButton";
			this.wbtnButton.Size = new System.Drawing.Size(269, 46);
			this.wbtnButton.TabIndex = 42;
			this.wbtnButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// WinRecsButton
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.wbtnButton);
			this.Name = "WinRecsButton";
			this.Size = new System.Drawing.Size(269, 46);
			this.ResumeLayout(false);

		}
		#endregion

	
	}

}
