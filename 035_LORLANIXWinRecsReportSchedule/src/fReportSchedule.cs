/*
 * Runs scheduled reports from a window that lists them and polls on a timer. The constructor
 * resolves server, database, hospital, user and SMTP settings from parsed command-line parameters,
 * falling back to an XML file and database settings; Load restores saved window and column sizes
 * and fills the list from the database. Each list row carries the schedule values the timer reads
 * back: text in subitems, and numeric record, occurrence and day values in Tag fields. About every
 * five seconds the tick handler picks the due rows, then ExecutePrint records each run, mails or
 * prints the report and stamps the new last-run time into the row. Window and column sizes are
 * saved again when the form closes.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.DirectoryServices.AccountManagement;

namespace LORLANIX.WinRecs.ReportSchedule
{
	public partial class fReportSchedule : Form
	{
		#region "Datatable column index for ReportSchedules"

		/// <summary>
		/// Column positions in the first table returned by cGetReportsSchedule; FillData reads each
		/// row by these indexes, so they must follow that query's column order.
		/// </summary>
		private const int RS_RecordID				= 0;
		private const int RS_Occurrence				= 1;
		private const int RS_Report_Name			= 2;
		private const int RS_Interface				= 3;
		private const int RS_Report_Path			= 4;
		private const int RS_EMail_Address			= 5;
		private const int RS_EMail_Format			= 6;
		private const int RS_Printer				= 7;
		private const int RS_Print_Copies			= 8;
		private const int RS_Schedule				= 9;
		private const int RS_ScheduleDay			= 10;
		private const int RS_ScheduleDay_Desc		= 11;
		private const int RS_Time					= 12;
		private const int RS_Last_Print_Date		= 13;
		#endregion

		// show on listview table column
		private const int RS_Column_Name			= 0;
		/// <summary>
		/// Subitem positions in each list row; they match the order in which FillData adds subitems
		/// and the designer adds column headers, and every reader of a row (layout saving and
		/// loading, the tick handler, ExecutePrint) indexes by them.
		/// </summary>
		private const int RS_Column_Interface			= 1;
		private const int RS_Column_FileName		= 2;
		private const int RS_Column_EMail_Address	= 3;
		private const int RS_Column_EMail_Format	= 4;
		private const int RS_Column_Printer			= 5;
		private const int RS_Column_Print_Copies	= 6;
		private const int RS_Column_Schedule			= 7;
		private const int RS_Column_ScheduleDay_Desc  = 8;
		private const int RS_Column_Time			= 9;
		private const int RS_Column_Last_Print_Date	= 10;

		/// <summary>
		/// Settings are resolved before any handler is attached, so InitialReportSchedule has run
		/// before Load fires; iTimer starts the five-tick count at zero.
		/// </summary>
		public fReportSchedule()
		{
			InitializeComponent();
			InitialReportSchedule();
			Load += fReportSchedule_Load;
			this.KeyDown += Form_KeyDown;
			FormClosing += fReportSchedule_FormClosing;
			timerSchedule.Tick += timerSchedule_Tick;
			iTimer = 0;
		}

		/// <summary>
		/// HospitalID and UserID stay 0 unless the matching name was given and looked up in
		/// InitialReportSchedule.
		/// </summary>
		string Hospital { get; set; }
		long HospitalID { get; set; }
		string UserName { get; set; }
		long UserID { get; set; }

		/// <summary>
		/// Counts one-second timer ticks between schedule checks.
		/// </summary>
		int iTimer { get; set; }

		/// <summary>
		/// SMTP values come first from the command line and are otherwise filled by GetSMTPSetting;
		/// SendE_Mail copies them onto each cReports it sends.
		/// </summary>
		string MailSender { get; set; }
		string SMTPServer { get; set; }
		string SMTPServerPort { get; set; }
		string SMTPServerUserName { get; set; }
		string SMTPServerPassword { get; set; }
		bool SMTPServerSSL { get; set; }

		/// <summary>
		/// Steps run in order and stop at the first failure: locate server and database, check both
		/// are set, then open the MSSQL connection through cDataAccessFactory. After a failure it
		/// shows a message and closes the form before any hospital, user or SMTP lookup.
		/// </summary>
		void InitialReportSchedule()
		{
			bool bError = false;
			string hServer = cCommandLineParserRS.GetParam(eCommandLineParams.SERVER).Trim();
			string hDatabase = cCommandLineParserRS.GetParam(eCommandLineParams.DB_NAME).Trim();
			this.Hospital = cCommandLineParserRS.GetParam(eCommandLineParams.HOSPITAL).Trim();
			this.HospitalID = 0;
			this.UserName = cCommandLineParserRS.GetParam(eCommandLineParams.USER_NAME).Trim();
			this.UserID = 0;
			this.MailSender = cCommandLineParserRS.GetParam(eCommandLineParams.MailSender).Trim();
			this.SMTPServer = cCommandLineParserRS.GetParam(eCommandLineParams.SMTPServer).Trim();
			this.SMTPServerPort = cCommandLineParserRS.GetParam(eCommandLineParams.SMTPServerPort).Trim();

			try
			{
				// With no server on the command line, the first server in ReportSchedule.xml
				// beside the executable and its first database name are used; First throws on an
				// empty list, which lands in the catch below.
				if (hServer.Length == 0)
				{
					ReportScheduleXmlFile File = new ReportScheduleXmlFile("", System.IO.Path.Combine(Application.StartupPath, "ReportSchedule.xml"));
					File.Initialize();
					cServerName Names = File.LoadServerDatabaseNames().First();
					hServer = Names.Name;
					hDatabase = Names.DatabaseNames.First();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Cannot open reports schedule XML file\r\n" + ex.Message, @"LORLANIX Report Schedule");
				bError = true;
			}

			if (!bError)
			{
				// Catches a database name still missing after a server came from the command line,
				// or blank names read from the file.
				if (hServer.Length == 0 || hDatabase.Length == 0)
				{
					MessageBox.Show(@"No Server Name or Database Name", "LORLANIX Report Schedule");
					bError = true;
				}
			}

			if (!bError)
			{
				string ds = cCommandLineParserRS.GetParam(eCommandLineParams.DATA_SOURCE).Trim();

				eDataSource dataSource = eDataSource.MSSQL;
				if (!cDataAccessFactory.Create(false, dataSource, hServer, hDatabase))
				{
					MessageBox.Show(@"Cannot connect Server(" + hServer + ") Database(" + hDatabase + ")", "LORLANIX Report Schedule");
					bError = true;
				}
			}

			if (bError)
			{
				Close();
				return;
			}

			// These lookups use the database connection opened above, so they come only after the
			// error check.
			if (Hospital.Trim().Length > 0)
			{
				this.HospitalID = cGetHospitalInfo.Execute(Hospital);
			}

			if (UserName.Trim().Length > 0)
			{
				this.UserID = cGetUserInfo.Execute(UserName);
			}

			GetSMTPSetting();
		}

		/// <summary>
		/// Settings are read per hospital. Server and port are fetched together only when no server
		/// came from the command line, so a command-line server keeps the command-line port even
		/// when that port is empty.
		/// </summary>
		void GetSMTPSetting()
		{
			#region get SMTPServer
			if (String.IsNullOrEmpty(this.SMTPServer))
			{
				this.SMTPServer = cGetSMTPSetting.Execute(this.Hospital, "SMTPServer");
				this.SMTPServerPort = cGetSMTPSetting.Execute(this.Hospital, "SMTPServerPort");
			}
			#endregion

			#region get sender
			if (String.IsNullOrEmpty(this.MailSender))
			{
				this.MailSender = cGetSMTPSetting.Execute(this.Hospital, "ScheduleEMail");
			}
			#endregion

			// User name, password and SSL always come from the hospital settings, whatever the
			// command line held.
			this.SMTPServerUserName = cGetSMTPSetting.Execute(this.Hospital, "SMTPServerUserName");
			this.SMTPServerPassword = cGetSMTPSetting.Execute(this.Hospital, "SMTPServerPassword");
			string strSSL = cGetSMTPSetting.Execute(this.Hospital, "SMTPServerSSL");
			this.SMTPServerSSL = false;
			if (!String.IsNullOrEmpty(strSSL))
			{
				// SSL is on for a value of "0" or "Y"/"y"; any other value, or none, leaves it
				// off.
				if (strSSL == "0" || strSSL.ToUpper() == "Y")
				{
					this.SMTPServerSSL = true;
				}
			}
		}

		/// <summary>
		/// Rebuilds the list from cGetReportsSchedule, one item per row of its first table. The
		/// record ID goes in the item's Tag, the occurrence in the Tag of subitem 0 and the numeric
		/// schedule day in the Tag of the day-description subitem; ExecutePrint and the tick
		/// handler read them back from there.
		/// </summary>
		void FillData(long hospitalID)
		{
			DataSet rds = cGetReportsSchedule.Execute(hospitalID);

			lvReports.Items.Clear();

			for (int i = 0; i < rds.Tables[0].Rows.Count; i++)
			{
				ListViewItem li = lvReports.Items.Add(rds.Tables[0].Rows[i][RS_Report_Name].ToString());
				li.Tag = cCommonMethods.ParseInteger(rds.Tables[0].Rows[i][RS_RecordID].ToString());
				li.SubItems.Add(rds.Tables[0].Rows[i][RS_Interface].ToString());
				// SubItems[0] is the item's own text cell, so this Tag sits beside the record ID
				// in the item's Tag without overwriting it.
				li.SubItems[RS_Column_Name].Tag = cCommonMethods.ParseInteger(rds.Tables[0].Rows[i][RS_Occurrence].ToString());
				li.SubItems.Add(rds.Tables[0].Rows[i][RS_Report_Path].ToString());
				li.ToolTipText = rds.Tables[0].Rows[i][RS_Report_Path].ToString();
				li.SubItems.Add(rds.Tables[0].Rows[i][RS_EMail_Address].ToString());
				li.SubItems.Add(rds.Tables[0].Rows[i][RS_EMail_Format].ToString());
				li.SubItems.Add(rds.Tables[0].Rows[i][RS_Printer].ToString());
				li.SubItems.Add(rds.Tables[0].Rows[i][RS_Print_Copies].ToString());
				li.SubItems.Add(rds.Tables[0].Rows[i][RS_Schedule].ToString());
				li.SubItems.Add(rds.Tables[0].Rows[i][RS_ScheduleDay_Desc].ToString());
				// Set right after the day description is added, while it is the last subitem;
				// moved above that Add, this would index a subitem that does not exist yet.
				li.SubItems[RS_Column_ScheduleDay_Desc].Tag = cCommonMethods.ParseInteger(rds.Tables[0].Rows[i][RS_ScheduleDay].ToString());
				li.SubItems.Add(rds.Tables[0].Rows[i][RS_Time].ToString());
				li.SubItems.Add(rds.Tables[0].Rows[i][RS_Last_Print_Date].ToString());
				li.Checked = false;
			}
			rds = null;
		}

		/// <summary>
		/// Saves the window bounds and each column width under fixed keys for UserID; LoadSettings
		/// reads back the same keys.
		/// </summary>
		void KeepSettings()
		{
			cSaveUserSetting.Execute(UserID, "ReportSchedule_Form_Height", Height.ToString());
			cSaveUserSetting.Execute(UserID, "ReportSchedule_Form_Width", Width.ToString());
			cSaveUserSetting.Execute(UserID, "ReportSchedule_Form_Left", Left.ToString());
			cSaveUserSetting.Execute(UserID, "ReportSchedule_Form_Top", Top.ToString());
			cSaveUserSetting.Execute(UserID, "ReportSchedule_Column_Name", lvReports.Columns[RS_Column_Name].Width.ToString());
			cSaveUserSetting.Execute(UserID, "ReportSchedule_Column_Interface", lvReports.Columns[RS_Column_Interface].Width.ToString());
			cSaveUserSetting.Execute(UserID, "ReportSchedule_Column_FileName", lvReports.Columns[RS_Column_FileName].Width.ToString());
			cSaveUserSetting.Execute(UserID, "ReportSchedule_Column_EMail_Address", lvReports.Columns[RS_Column_EMail_Address].Width.ToString());
			cSaveUserSetting.Execute(UserID, "ReportSchedule_Column_EMail_Format", lvReports.Columns[RS_Column_EMail_Format].Width.ToString());
			cSaveUserSetting.Execute(UserID, "ReportSchedule_Column_Printer", lvReports.Columns[RS_Column_Printer].Width.ToString());
			cSaveUserSetting.Execute(UserID, "ReportSchedule_Column_Print_Copies", lvReports.Columns[RS_Column_Print_Copies].Width.ToString());
			cSaveUserSetting.Execute(UserID, "ReportSchedule_Column_Schedule", lvReports.Columns[RS_Column_Schedule].Width.ToString());
			cSaveUserSetting.Execute(UserID, "ReportSchedule_Column_ScheduleDay_Desc", lvReports.Columns[RS_Column_ScheduleDay_Desc].Width.ToString());
			cSaveUserSetting.Execute(UserID, "ReportSchedule_Column_Time", lvReports.Columns[RS_Column_Time].Width.ToString());
			cSaveUserSetting.Execute(UserID, "ReportSchedule_Column_Last_Print_Date", lvReports.Columns[RS_Column_Last_Print_Date].Width.ToString());
		}

		/// <summary>
		/// Restores what KeepSettings saved. A key not found reads as 0 through GetUserSetting, and
		/// height and width are raised to at least 500. Any exception is swallowed, leaving the
		/// designer layout, and the position check still runs afterwards.
		/// </summary>
		void LoadSettings()
		{
			DataSet ds = new DataSet();

			try
			{
				ds = cGetUserSetting.Execute(UserID);
				if (ds == null || ds.Tables[0].Rows.Count == 0)
				{
					return;
				}

				Height = GetUserSetting(ds, "ReportSchedule_Form_Height");
				Width = GetUserSetting(ds, "ReportSchedule_Form_Width");
				if (Height < 500)
				{
					Height = 500;
				}

				if (Width < 500)
				{
					Width = 500;
				}

				Left = GetUserSetting(ds, "ReportSchedule_Form_Left");
				Top = GetUserSetting(ds, "ReportSchedule_Form_Top");
				lvReports.Columns[RS_Column_Name].Width = GetUserSetting(ds, "ReportSchedule_Column_Name");
				lvReports.Columns[RS_Column_Interface].Width = GetUserSetting(ds, "ReportSchedule_Column_Interface");
				lvReports.Columns[RS_Column_FileName].Width = GetUserSetting(ds, "ReportSchedule_Column_FileName");
				lvReports.Columns[RS_Column_EMail_Address].Width = GetUserSetting(ds, "ReportSchedule_Column_EMail_Address");
				lvReports.Columns[RS_Column_EMail_Format].Width = GetUserSetting(ds, "ReportSchedule_Column_EMail_Format");
				lvReports.Columns[RS_Column_Printer].Width = GetUserSetting(ds, "ReportSchedule_Column_Printer");
				lvReports.Columns[RS_Column_Print_Copies].Width = GetUserSetting(ds, "ReportSchedule_Column_Print_Copies");
				lvReports.Columns[RS_Column_Schedule].Width = GetUserSetting(ds, "ReportSchedule_Column_Schedule");
				lvReports.Columns[RS_Column_ScheduleDay_Desc].Width = GetUserSetting(ds, "ReportSchedule_Column_ScheduleDay_Desc");
				lvReports.Columns[RS_Column_Time].Width = GetUserSetting(ds, "ReportSchedule_Column_Time");
				lvReports.Columns[RS_Column_Last_Print_Date].Width = GetUserSetting(ds, "ReportSchedule_Column_Last_Print_Date");
				ds.Clear();
			}
			catch { }
			ds = null;
			CheckScreenSetting(this.Left, this.Top);
		}

		/// <summary>
		/// Moves the window to 0,0 when its top-left corner lies on no attached screen, so a
		/// position saved for a screen no longer present does not leave the form out of view.
		/// </summary>
		void CheckScreenSetting(int left, int top)
		{
			//  check screen
			Screen[] screens = Screen.AllScreens;
			bool bFind = false;

			for (int iScreen = 0; iScreen < screens.Length; iScreen++)
			{
				if (screens[iScreen].Bounds.Contains(left, top))
				{
					bFind = true;
					break;
				}
			}

			if (!bFind)
			{
				//  position on first-left screen
				Left = 0;
				Top = 0;
			}
		}

		/// <summary>
		/// Looks up KeyCode in column 0 of the first table and parses column 1 of that row; the
		/// first match wins and 0 is returned when none matches.
		/// </summary>
		int GetUserSetting(DataSet ds, string KeyCode)
		{
			int iVal = 0;
			for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
			{
				if (ds.Tables[0].Rows[i][0].ToString() == KeyCode)
				{
					iVal = cCommonMethods.ParseInteger(ds.Tables[0].Rows[i][1].ToString());
					break;
				}
			}
			return iVal;
		}

		void ExecuteInterFace(int[] Rows, string NewPrintDate)
		{
		}

		/// <summary>
		/// Rows holds one flag per list item in list order, set to 1 by the tick handler for due
		/// reports. For each flagged item it records the run in the database, mails the report if
		/// an address is set or else prints it if a printer is set, then writes NewPrintDate into
		/// the Last Run column so the next check sees it.
		/// </summary>
		void ExecutePrint(int[] Rows, string NewPrintDate)
		{
			string Printer;
			int Copies = 1;
			string EMailAddress;
			string EMailFormat;
			string ReportFileName = "";
			string ReportFolder = "";

			for (int i = 0; i < lvReports.Items.Count; i++)
			{
				if (Rows[i] > 0)
				{
					cSaveReportsScheduleRunDate.Execute(lvReports.Items[i].Tag.ToString(), lvReports.Items[i].SubItems[RS_Column_Name].Tag.ToString());

					if (cCommonMethods.IsNumber(lvReports.Items[i].SubItems[RS_Column_Print_Copies].Text))
					{
						Copies = cCommonMethods.ParseInteger(lvReports.Items[i].SubItems[RS_Column_Print_Copies].Text);
					}

					// A zero or negative copy count becomes 1.
					if (Copies <= 0)
					{
						Copies = 1;
					}

					Printer = lvReports.Items[i].SubItems[RS_Column_Printer].Text.Trim();
					ParsingFileName(lvReports.Items[i].SubItems[RS_Column_FileName].Text.Trim(), ref ReportFolder, ref ReportFileName);
					EMailFormat = lvReports.Items[i].SubItems[RS_Column_EMail_Format].Text.Trim();
					// With no format given, the mail uses "rpt".
					if (EMailFormat.Length == 0)
					{
						EMailFormat = "rpt";
					}

					EMailAddress = lvReports.Items[i].SubItems[RS_Column_EMail_Address].Text.Trim();

					string reportName = lvReports.Items[i].Text.Trim();

					// Mail takes precedence over printing; the printer name is still passed on to
					// MailReport.
					if (EMailAddress.Trim().Length > 0)
					{
						SendE_Mail(new string[] { EMailFormat, EMailAddress, reportName, ReportFolder, ReportFileName, Copies.ToString(), Printer });
					}
					else if (Printer.Trim().Length > 0)
					{
						SendPrint(new string[] { Copies.ToString(), Printer, ReportFolder, ReportFileName });
					}

					lvReports.Items[i].SubItems[RS_Column_Last_Print_Date].Text = NewPrintDate;
				}
			}
			lvReports.Refresh();

		}

		/// <summary>
		/// Info holds, in order: copies, printer, folder and file name, as packed by ExecutePrint.
		/// Nothing is printed when the printer name is empty.
		/// </summary>
		private void SendPrint(object Info)
		{
			int Copies = 1;
			string[] printInfo = (string[])Info;
			string FolderName = "";
			string FileName = "";
			Copies = cCommonMethods.ParseInteger(printInfo[0]);
			string Printer = printInfo[1];
			FolderName = printInfo[2];
			FileName = printInfo[3];
			if (Printer.Length != 0)
			{
				ReportDocument rpt = new ReportDocument();
				cReports Report = new cReports(this.HospitalID.ToString(), FolderName, FileName, 0, "", null);
				Report.PrintRepot(Printer, Copies, ref rpt);
			}

		}

		/// <summary>
		/// Info holds, in order: format, address, report name, folder, file name, copies and the
		/// printer.
		/// </summary>
		private void SendE_Mail(object Info)
		{
			string[] MailInfo = (string[])Info;
			string EMailFormat;
			string EMailAddress;
			string ReportName;
			string FolderName = "";
			string ReportFileName = "";
			string Printer;
			int Copies = 1;

			EMailFormat = MailInfo[0];
			EMailAddress = MailInfo[1];
			ReportName = MailInfo[2];
			FolderName = MailInfo[3];
			ReportFileName = MailInfo[4];
			Copies = cCommonMethods.ParseInteger(MailInfo[5]);
			Printer = MailInfo[6];

			if (EMailAddress.Length > 0)
			{
				cReports Report = new cReports(this.HospitalID.ToString(), FolderName, ReportFileName, 0, "", null);

				// The sender falls back in turn: the value already held, the hospital's
				// ScheduleEMail setting, then the current directory user's e-mail address; errors
				// from each lookup are ignored and the value found is kept for later mails.
				if (String.IsNullOrEmpty(this.MailSender))
				{
					try
					{
						this.MailSender = cGetSMTPSetting.Execute(this.Hospital, "ScheduleEMail");
					}
					catch { }
				}

				if (String.IsNullOrEmpty(this.MailSender))
				{
					try
					{
						this.MailSender = CurrentUserEmailAddress();
					}
					catch { }
				}

				Report.MailSender = this.MailSender;
				Report.SMTPServer = this.SMTPServer;
				// The port is held as text and parsed here for each mail.
				Report.SMTPServerPort = cCommonMethods.ParseInteger(SMTPServerPort);
				Report.SMTPServerUserName = this.SMTPServerUserName;
				Report.SMTPServerPassword = this.SMTPServerPassword;
				Report.SMTPServerSSL = this.SMTPServerSSL;
				Report.MailReport(EMailAddress, ReportName, EMailFormat, Copies, Printer);

				Report = null;
			}
		}

		// In a method of its own so that a runtime without System.DirectoryServices.AccountManagement (Mono) fails inside the caller's try.
		private static string CurrentUserEmailAddress() => UserPrincipal.Current.EmailAddress;

		/// <summary>
		/// Splits a path on either slash; the last piece is the file name and everything before it,
		/// trailing separator included, is the folder. For "C:\Reports\Sales.rpt" this gives
		/// "Sales.rpt" and "C:\Reports\". Empty or blank input leaves both ref values unchanged.
		/// </summary>
		private void ParsingFileName(string FileName, ref string FolderName, ref string ReportFileName)
		{
			if (!String.IsNullOrEmpty(FileName) && FileName.Trim().Length > 0)
			{
				string[] aFullPathReportFileName = FileName.Split('\\', '/');
				if (aFullPathReportFileName.Length != 0)
				{
					ReportFileName = aFullPathReportFileName[aFullPathReportFileName.Length - 1];
					FolderName = FileName.Substring(0, FileName.Length - ReportFileName.Length);
				}
			}

		}
		#region "Event Handling"

		/// <summary>
		/// Settings are restored before the list is filled, and the timer starts only when there is
		/// at least one scheduled report.
		/// </summary>
		void fReportSchedule_Load(object sender, EventArgs e)
		{
			LoadSettings();
			FillData(HospitalID);

			if (lvReports.Items.Count > 0)
			{
				timerSchedule.Enabled = true;
			}
		}

		/// <summary>
		/// KeyPreview is set on the form, so Escape closes it whichever control has focus.
		/// </summary>
		private void Form_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		/// <summary>
		/// Layout is saved on every close, including the one from Escape.
		/// </summary>
		void fReportSchedule_FormClosing(object sender, FormClosingEventArgs e)
		{
			KeepSettings();
		}

		/// <summary>
		/// With the 1000 ms interval, the check runs on every fifth tick, about every five seconds,
		/// with the timer stopped until the pass ends. A row is judged by the first letter of its
		/// Schedule column: H hourly, D daily, W weekly, B fortnightly, M monthly. Due rows are
		/// flagged 1 in iInterface when the Interface column is Y, otherwise in ipPrinter.
		/// </summary>
		void timerSchedule_Tick(object sender, EventArgs e)
		{
			int i;
			int val;
			string LastRunDate;
			string CurrentTime;
			string ScheduleTime;

			bool bInterFace = false;
			bool bPrint = false;
			int[] ipPrinter;

			if (lvReports.Items.Count == 0)
			{
				return;
			}

			iTimer = iTimer + 1;
			if (iTimer < 5)
			{
				return;
			}

			timerSchedule.Enabled = false;
			iTimer = 0;

			CurrentTime = cCommonMethods.GetDateTimeFormatWithBackSlash();

			int[] iInterface = new int[lvReports.Items.Count];
			ipPrinter = new int[lvReports.Items.Count];

			for (i = 0; i < lvReports.Items.Count; i++)
			{
				// Only rows with a nonzero schedule day, or whose schedule starts with D, are
				// checked.
				if (cCommonMethods.ParseInteger(lvReports.Items[i].SubItems[RS_Column_ScheduleDay_Desc].Tag.ToString()) != 0
					|| !(lvReports.Items[i].SubItems[RS_Column_Schedule].Text.Substring(0, 1) != "D"))
				{
					LastRunDate = lvReports.Items[i].SubItems[RS_Column_Last_Print_Date].Text;
					// A last-run value that is not a date, or is older than two months, is
					// replaced by now minus two months, which bounds how far back the hourly test
					// looks.
					if (!cCommonMethods.IsDate(LastRunDate))
					{
						LastRunDate = cCommonMethods.GetDateTimeFormatWithBackSlash(DateTime.Now.AddMonths(-2));
					}

					if (DateTime.Now.AddMonths(-2).CompareTo(cCommonMethods.ParseDateTime(LastRunDate)) > 0)
					{
						LastRunDate = cCommonMethods.GetDateTimeFormatWithBackSlash(DateTime.Now.AddMonths(-2));
					}

					// An empty Time column means the current minute, so the time tests pass at
					// once.
					ScheduleTime = DateTime.Now.ToString("HH:mm");
					if (lvReports.Items[i].SubItems[RS_Column_Time].Text.Length > 0)
					{
						ScheduleTime = lvReports.Items[i].SubItems[RS_Column_Time].Text;
					}

					iInterface[i] = 0;

					ipPrinter[i] = 0;
					// Every schedule type is gated by a positive day count from DateDiffDays
					// between the last run and now.
					if (cCommonMethods.DateDiffDays(LastRunDate, CurrentTime) > 0)
					{
						switch (lvReports.Items[i].SubItems[RS_Column_Schedule].Text.Substring(0, 1))
						{
							case "H": // Every Hours
									  // --if the elapsed time is greater than the specified time in the hours then perform the action
								val = cCommonMethods.ParseInteger(lvReports.Items[i].SubItems[RS_Column_ScheduleDay_Desc].Tag.ToString());

								// The day value counts hours here: with a last run at 08:00 and a
								// value of 3, the row is due from 11:00 on.
								if (DateTime.Now.CompareTo(cCommonMethods.ParseDateTime(LastRunDate).AddHours(val)) >= 0)
								{
									if (lvReports.Items[i].SubItems[RS_Column_Interface].Text.ToUpper() == "Y")
									{
										iInterface[i] = 1;
										bInterFace = true;
									}
									else
									{
										ipPrinter[i] = 1;
										bPrint = true;
									}
								}
								break;
							case "D": // Every Days
									  // -- if the time is passed then perform the action
									  // -- if this current time is the next day and past the time then perform the action
								double diffMinutes = cCommonMethods.DateDiffMinutes("1900/01/01 " + DateTime.Now.ToString("HH:mm"), "1900/01/01 " + ScheduleTime);
								string todayWithSpecifiedTime = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now) + " " + ScheduleTime;

								// Both clock times are placed on one fixed date so only hour and
								// minute count, and a difference of 0 or less is taken as the
								// schedule time having been reached. The run also needs a positive
								// day count from the last run to today's date at the schedule
								// time.
								if (diffMinutes <= 0 && cCommonMethods.DateDiffDays(LastRunDate, todayWithSpecifiedTime) > 0)
								{
									if (lvReports.Items[i].SubItems[RS_Column_Interface].Text.ToUpper() == "Y")
									{
										iInterface[i] = 1;
										bInterFace = true;
									}
									else
									{
										ipPrinter[i] = 1;
										bPrint = true;
									}
								}
								break;
							// The day tag is matched against DayOfWeek and the time test is the
							// daily one; repeats within a day are held off only by the outer
							// DateDiffDays gate.
							case "W": // Every Week
									  // -- Day as well as time has to be the same... 
									  // Saturday is 6 while Sunday is 0
								if ((int)DateTime.Now.DayOfWeek == cCommonMethods.ParseInteger(lvReports.Items[i].SubItems[RS_Column_ScheduleDay_Desc].Tag.ToString())
									&& cCommonMethods.DateDiffMinutes("1900/01/01 " + DateTime.Now.ToString("HH:mm"), "1900/01/01 " + ScheduleTime) <= 0)
								{
									if (lvReports.Items[i].SubItems[RS_Column_Interface].Text.ToUpper() == "Y")
									{
										iInterface[i] = 1;
										bInterFace = true;
									}
									else
									{
										ipPrinter[i] = 1;
										bPrint = true;
									}
								}
								break;
							// Adds a minimum of 14 days from the last run to today's date to the
							// weekly test.
							case "B": // -- Day is OK 
								if ((int)DateTime.Now.DayOfWeek == cCommonMethods.ParseInteger(lvReports.Items[i].SubItems[RS_Column_ScheduleDay_Desc].Tag.ToString())
									&& cCommonMethods.DateDiffDays(LastRunDate, cCommonMethods.GetDateFormatWithBackSlash()) >= 14
									&& cCommonMethods.DateDiffMinutes("1900/01/01 " + DateTime.Now.ToString("HH:mm"), "1900/01/01 " + ScheduleTime) <= 0)
								{
									if (lvReports.Items[i].SubItems[RS_Column_Interface].Text.ToUpper() == "Y")
									{
										iInterface[i] = 1;
										bInterFace = true;
									}
									else
									{
										ipPrinter[i] = 1;
										bPrint = true;
									}
								}
								break;
							case "M": // Every Month, change the day if the day is 31 but there is no Day 31
								val = cCommonMethods.ParseInteger(lvReports.Items[i].SubItems[RS_Column_ScheduleDay_Desc].Tag.ToString());
								// A value of 31 maps to the month's last day: on 30 April tomorrow
								// is day 1, so val becomes 30 and the row can fire that day.
								if (val == 31)
								{
									#region "Use the last day of month for 31st day"
									if (DateTime.Now.AddDays(1).Day == 1)
									{
										val = DateTime.Now.Day;
									}
									#endregion
								}


								if (val == DateTime.Now.Day
									&& cCommonMethods.DateDiffMinutes("1900/01/01 " + DateTime.Now.ToString("HH:mm"), "1900/01/01 " + ScheduleTime) <= 0)
								{
									if (lvReports.Items[i].SubItems[RS_Column_Interface].Text.ToUpper() == "Y")
									{
										iInterface[i] = 1;
										bInterFace = true;
									}
									else
									{
										ipPrinter[i] = 1;
										bPrint = true;
									}
								}
								break;
							default:
								break;
						}
					}
				}
			}

			// Execution follows the full scan and uses the time captured before the scan as the
			// new last-run value.
			if (bInterFace)
			{
				ExecuteInterFace(iInterface, CurrentTime);
			}

			if (bPrint)
			{
				ExecutePrint(ipPrinter, CurrentTime);
			}

			timerSchedule.Enabled = true;
		}
		#endregion
	}
}
