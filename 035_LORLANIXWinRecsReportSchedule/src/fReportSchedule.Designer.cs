namespace LORLANIX.WinRecs.ReportSchedule
{
	partial class fReportSchedule
	{
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListView lvReports;
        private System.Windows.Forms.Timer timerSchedule;
        private System.Windows.Forms.ToolStripMenuItem manageDatabaseToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderPath;
		private System.Windows.Forms.ColumnHeader columnHeader_EmailAddress;
		private System.Windows.Forms.ColumnHeader columnHeader_EMail_Format;
		private System.Windows.Forms.ColumnHeader columnHeader_Printer;
		private System.Windows.Forms.ColumnHeader columnHeader_Copy;
		private System.Windows.Forms.ColumnHeader columnHeader_Schedule;
		private System.Windows.Forms.ColumnHeader columnHeader_Day;
        private System.Windows.Forms.ColumnHeader columnHeader_Time;
        private System.Windows.Forms.ColumnHeader columnHeader_LastRun;
        private System.Windows.Forms.ColumnHeader columnHeader_Interface;

        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fReportSchedule));
			this.lvReports = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Interface = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPath = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_EmailAddress = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_EMail_Format = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_Printer = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_Copy = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_Schedule = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_Day = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_Time = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_LastRun = new System.Windows.Forms.ColumnHeader();
			this.timerSchedule = new System.Windows.Forms.Timer(this.components);
			this.manageDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvReports
			// 
			this.lvReports.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeader_Interface,
            this.columnHeaderPath,
			this.columnHeader_EmailAddress,
			this.columnHeader_EMail_Format,
			this.columnHeader_Printer,
			this.columnHeader_Copy,
			this.columnHeader_Schedule,
			this.columnHeader_Day,
			this.columnHeader_Time,
			this.columnHeader_LastRun});
			this.lvReports.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvReports.FullRowSelect = true;
			this.lvReports.Location = new System.Drawing.Point(0, 0);
			this.lvReports.Name = "lvReports";
			this.lvReports.ShowItemToolTips = true;
			this.lvReports.Size = new System.Drawing.Size(954, 431);
			this.lvReports.TabIndex = 0;
			this.lvReports.UseCompatibleStateImageBehavior = false;
			this.lvReports.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "Report Name";
			this.columnHeaderName.Width = 118;
			// 
			// columnHeader_Interface
			// 
			this.columnHeader_Interface.Text = "Interface ?";
			this.columnHeader_Interface.Width = 67;
			// 
			// columnHeaderPath
			// 
			this.columnHeaderPath.Text = "File Name";
			this.columnHeaderPath.Width = 93;
			// 
			// columnHeader_EmailAddress
			// 
			this.columnHeader_EmailAddress.Text = "EMail Address";
			this.columnHeader_EmailAddress.Width = 100;
			//
			//columnHeader_EMail_Format
			//
			this.columnHeader_EMail_Format.Text = "EMail Format";
			this.columnHeader_EMail_Format.Width = 80;
			//
			//columnHeader_Printer
			//
			this.columnHeader_Printer.Text = "Printer";
			//
			//columnHeader_Copy
			//
			this.columnHeader_Copy.Text = "Print Copy";
			//
			//columnHeader_Schedule
			//
			this.columnHeader_Schedule.Text = "Schedule Frenquency";
			this.columnHeader_Schedule.Width = 124;
			//
			//columnHeader_Day
			//
			this.columnHeader_Day.Text = "Day";
			this.columnHeader_Day.Width = 65;
            // 
            // columnHeader_Time
            // 
            this.columnHeader_Time.Text = "Time";
			this.columnHeader_Time.Width = 64;
			// 
			// columnHeader_LastRun
			// 
			this.columnHeader_LastRun.Text = "Last Run Date";
            this.columnHeader_LastRun.Width = 111;
            // 
            // timerSchedule
            // 
            this.timerSchedule.Interval = 1000;
            // 
            // manageDatabaseToolStripMenuItem
            // 
            this.manageDatabaseToolStripMenuItem.Name = "manageDatabaseToolStripMenuItem";
            this.manageDatabaseToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
			this.manageDatabaseToolStripMenuItem.Text = "Configure";
			this.manageDatabaseToolStripMenuItem.Visible = false;
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manageDatabaseToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(954, 24);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			this.menuStrip1.Visible = false;
			// 
			// fReportSchedule
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(954, 431);
			this.Controls.Add(this.lvReports);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "fReportSchedule";
			this.Text = "Scheduled Reports";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
