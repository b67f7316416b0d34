/*
 * Shows a banner strip in one of several colours, plus a greyed-out inactive version and a small
 * close button. All the banner labels are docked to the top and start hidden. Initialize picks one
 * colour, gives it and the inactive label the same text, and shows the coloured one. Active and
 * Inactive then switch between those two. A click on the close button is passed on as the
 * CloseModuleClick event. Initialize must run before Active or Inactive, because the selected
 * label is only assigned there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
	public delegate void CloseModuleClickEvent();

	public class Banner : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblYellow;
		private System.Windows.Forms.Label lblBlue;
		private System.Windows.Forms.Label lblRed;
		private System.Windows.Forms.Label lblInactive;
		private System.Windows.Forms.Label lblGreen;
		private System.Windows.Forms.Label lblGrape;
		private System.Windows.Forms.Label lblBanner;
		private System.Windows.Forms.Button btnClose;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		public Banner()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Ensure none of the labels can cover up the close button
			lblGrape.Height = 49;
			lblGreen.Height = 49;
			lblBlue.Height = 49;
			lblRed.Height = 49;
			lblYellow.Height = 49;
			lblInactive.Height = 49;
			
			// The resize handler keeps the close button near the lower right corner, since the
			// button has no anchor.
			this.Resize+= new EventHandler(Banner_Resize);
			this.btnClose.Click += new EventHandler(btnClose_Click);
		}

		/// <summary>
		/// Raised only when the close button is clicked; an unsubscribed event is skipped by the
		/// null check in OnCloseModuleClickEvent.
		/// </summary>
		public event CloseModuleClickEvent CloseModuleClick;
		#region Properties
		#endregion
		#region Methods

		/// <summary>
		/// Sets the color and text of the banner.  
		/// </summary>
		/// <param name="banner">Banner color.</param>
		/// <param name="text">Banner text.</param>
		public void Initialize(eBanner banner, string text, bool close)
		{
			btnClose.Visible = close;
			// Hides every coloured label and the inactive label, so only the label chosen below is
			// visible after this call.
			HideLabels();
			// This switch is the only place lblBanner is set; Active and Inactive read it
			// afterwards.
			switch (banner) 
			{
				case eBanner.Grape:
					lblBanner = lblGrape;
					break;
				case eBanner.Green:
					lblBanner = lblGreen;
					break;
				case eBanner.Blue:
					lblBanner = lblBlue;
					break;
				case eBanner.Yellow:
					lblBanner = lblYellow;
					break;
				case eBanner.Red:
					lblBanner = lblRed;
					break;
			}
			// Set inactive banner.
			lblInactive.Height = 49;
			// The inactive label gets the same text, so switching with Inactive does not change
			// the visible wording.
			lblInactive.Text = text;
			// Set active banner.
			lblBanner.Height = 49;
			lblBanner.Text = text;
			// It is visible.
			lblBanner.Visible = true;
		}

		public void Active() 
		{
			lblBanner.Visible = true;
			lblInactive.Visible = false;
		}

		public void Inactive() 
		{
			lblInactive.Visible = true;
			lblBanner.Visible = false;
		}

		public void ShowCloseButton(bool show) 
		{
			btnClose.Visible = show;
		}

		#region "Private Methods"
		private void HideLabels() 
		{
			lblGrape.Visible = false;
			lblGreen.Visible = false;
			lblInactive.Visible = false;
			lblBlue.Visible = false;
			lblRed.Visible = false;
			lblYellow.Visible = false;
		}

		private void OnCloseModuleClickEvent() 
		{
			if (CloseModuleClick != null)
				CloseModuleClick();
		}
		#endregion
		#endregion
		#region Event Handlers
		private void Banner_Resize(object sender, EventArgs e)
		{
			// Puts the button 45 px above the bottom edge and 20 px left of the right edge, so a
			// 590x57 banner gives Top 12 and Left 570.
			int iHeight = this.Height - 45;
			int iLeft = this.Width - 20;

			// If the control is under 45 px tall or 20 px wide, the button keeps its previous
			// coordinate instead of taking a negative one.
			if (iHeight > 0)
				this.btnClose.Top = iHeight;
			if (iLeft > 0)
				this.btnClose.Left = iLeft;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			OnCloseModuleClickEvent();
		}

		#endregion

		#region Component Designer generated code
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
                if (disposing)
                {
                    // Unhooks both handlers before the child controls are disposed.
                    this.Resize -= new EventHandler(Banner_Resize);
                    this.btnClose.Click -= new EventHandler(btnClose_Click);
                    lblYellow.Dispose();
                    lblBlue.Dispose();
                    lblRed.Dispose();
                    lblInactive.Dispose();
                    lblGreen.Dispose();
                    lblGrape.Dispose();
                    btnClose.Dispose();
                    if (lblBanner != null)
                    {
                        lblBanner.Dispose();
                    }
                }
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Banner));
			this.lblYellow = new System.Windows.Forms.Label();
			this.lblBlue = new System.Windows.Forms.Label();
			this.lblRed = new System.Windows.Forms.Label();
			this.lblInactive = new System.Windows.Forms.Label();
			this.lblGreen = new System.Windows.Forms.Label();
			this.lblGrape = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblYellow
			// 
			this.lblYellow.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblYellow.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblYellow.ForeColor = System.Drawing.Color.DimGray;
			this.lblYellow.Image = ((System.Drawing.Image)(resources.GetObject("lblYellow.Image")));
			this.lblYellow.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblYellow.Location = new System.Drawing.Point(0, 0);
			this.lblYellow.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblYellow.Name = "lblYellow";
			this.lblYellow.Size = new System.Drawing.Size(590, 57);
			this.lblYellow.TabIndex = 6;
			this.lblYellow.Text = "Central Patient Index (CPI)";
			this.lblYellow.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lblYellow.Visible = false;
			// 
			// lblBlue
			// 
			this.lblBlue.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblBlue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBlue.ForeColor = System.Drawing.Color.DimGray;
			this.lblBlue.Image = ((System.Drawing.Image)(resources.GetObject("lblBlue.Image")));
			this.lblBlue.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblBlue.Location = new System.Drawing.Point(0, 285);
			this.lblBlue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblBlue.Name = "lblBlue";
			this.lblBlue.Size = new System.Drawing.Size(590, 57);
			this.lblBlue.TabIndex = 15;
			this.lblBlue.Text = "Central Patient Index (CPI)";
			this.lblBlue.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lblBlue.Visible = false;
			// 
			// lblRed
			// 
			this.lblRed.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRed.ForeColor = System.Drawing.Color.DimGray;
			this.lblRed.Image = ((System.Drawing.Image)(resources.GetObject("lblRed.Image")));
			this.lblRed.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblRed.Location = new System.Drawing.Point(0, 228);
			this.lblRed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblRed.Name = "lblRed";
			this.lblRed.Size = new System.Drawing.Size(590, 57);
			this.lblRed.TabIndex = 14;
			this.lblRed.Text = "Central Patient Index (CPI)";
			this.lblRed.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lblRed.Visible = false;
			// 
			// lblInactive
			// 
			this.lblInactive.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInactive.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblInactive.ForeColor = System.Drawing.Color.DimGray;
			this.lblInactive.Image = ((System.Drawing.Image)(resources.GetObject("lblInactive.Image")));
			this.lblInactive.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblInactive.Location = new System.Drawing.Point(0, 171);
			this.lblInactive.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblInactive.Name = "lblInactive";
			this.lblInactive.Size = new System.Drawing.Size(590, 57);
			this.lblInactive.TabIndex = 13;
			this.lblInactive.Text = "Central Patient Index (CPI)";
			this.lblInactive.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lblInactive.Visible = false;
			// 
			// lblGreen
			// 
			this.lblGreen.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGreen.ForeColor = System.Drawing.Color.DimGray;
			this.lblGreen.Image = ((System.Drawing.Image)(resources.GetObject("lblGreen.Image")));
			this.lblGreen.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblGreen.Location = new System.Drawing.Point(0, 114);
			this.lblGreen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblGreen.Name = "lblGreen";
			this.lblGreen.Size = new System.Drawing.Size(590, 57);
			this.lblGreen.TabIndex = 12;
			this.lblGreen.Text = "Central Patient Index (CPI)";
			this.lblGreen.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lblGreen.Visible = false;
			// 
			// lblGrape
			// 
			this.lblGrape.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblGrape.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGrape.ForeColor = System.Drawing.Color.DimGray;
			this.lblGrape.Image = ((System.Drawing.Image)(resources.GetObject("lblGrape.Image")));
			this.lblGrape.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblGrape.Location = new System.Drawing.Point(0, 57);
			this.lblGrape.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblGrape.Name = "lblGrape";
			this.lblGrape.Size = new System.Drawing.Size(590, 57);
			this.lblGrape.TabIndex = 11;
			this.lblGrape.Text = "Central Patient Index (CPI)";
			this.lblGrape.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
			this.btnClose.Location = new System.Drawing.Point(565, 10);
			this.btnClose.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(18, 17);
			this.btnClose.TabIndex = 39;
			this.btnClose.TabStop = false;
			// 
			// Banner
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblBlue);
			this.Controls.Add(this.lblRed);
			this.Controls.Add(this.lblInactive);
			this.Controls.Add(this.lblGreen);
			this.Controls.Add(this.lblGrape);
			this.Controls.Add(this.lblYellow);
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.Name = "Banner";
			this.Size = new System.Drawing.Size(590, 57);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
