/*
 * Lists maintenance profile links as radio buttons with labels in a scrolling panel and reports
 * which one is checked. Build must run first to fill the panel. SelectLink then scans the panel
 * for the checked radio button and returns the record ID of the link held in its Tag.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
namespace LORLANIX.WinRecs
	{
  public class HospitalFilter : UserControl
		{

		public HospitalFilter()
			{

			InitializeComponent();
			CoreController = null;
			}

		private ICoreController CoreController
			{
			get;
			set;
			}


		#region Public Methods

    public bool Build(ICoreController coreController, Dictionary<long, cMaintenanceProfileLink> list)
      {
      // An empty list returns false and leaves the panel and controller unchanged.
      if (list.Count == 0)
        {
        return false;
        }

      this.CoreController = coreController;
      // Disposing a control removes it from the panel, so index 0 is taken until the panel is
      // empty.
      while (this.pnlLinks.Controls.Count > 0)
        {
        this.pnlLinks.Controls[0].Dispose();
        }
      int yLoc = 0;

      foreach (long recordId in list.Keys)
        {
        // All radio buttons share one panel, so checking one unchecks the others.
        RadioButton rb = new RadioButton();
        Label lbl = new Label();
        rb.Location = new System.Drawing.Point(15, yLoc);
        rb.Size = new System.Drawing.Size(20, 20);
        rb.Tag = list[recordId];
        lbl.Text = list[recordId].Description;
        lbl.Name = "lbl" + list[recordId].Description;

        lbl.Size = new System.Drawing.Size(300, 20);
        lbl.Location = new System.Drawing.Point(40, yLoc);
        this.pnlLinks.Controls.Add(rb);
        this.pnlLinks.Controls.Add(lbl);
        // Rows are 20 pixels apart, so the third row sits at y = 40.
        yLoc += 20;
        }


      return true;
      }

    public long SelectLink()
      {
      foreach  (Control ctrl in pnlLinks.Controls)
        {
          if (ctrl is RadioButton && ((RadioButton)ctrl).Checked &&ctrl.Tag is cMaintenanceProfileLink)
            {
            return ((cMaintenanceProfileLink)ctrl.Tag).RecordID;
            }
        }

      // Zero means no radio button is checked.
      return 0;

      }

    #endregion
		#region Clean up

		protected override void Dispose(bool disposing)
			{
			if (disposing && (components != null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		#endregion

		#region Windows Forms Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlLinks;

		private void InitializeComponent()
			{
			this.pnlLinks = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// pnlLinks
			// 
			this.pnlLinks.AutoScroll = true;
			this.pnlLinks.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlLinks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlLinks.Location = new System.Drawing.Point(0, 0);
			this.pnlLinks.Name = "pnlLinks";
			this.pnlLinks.Size = new System.Drawing.Size(350, 284);
			this.pnlLinks.TabIndex = 74;
			// 
			// HospitalFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlLinks);
			this.Name = "HospitalFilter";
			this.Size = new System.Drawing.Size(350, 284);
			this.ResumeLayout(false);

			}



		#endregion
		}
	}
